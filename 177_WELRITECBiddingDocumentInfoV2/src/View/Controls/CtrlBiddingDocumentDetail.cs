/*
 * Shows one bid pack of a bidding document in four parts: the pack's BiddingFile.pdf in a preview
 * pane, its attachments from BiddingAppendixIndex.xml as a one-line strip that can expand into a
 * full list, countdown rows for the pack's deadlines, and a clarification plugin in a collapsible
 * right panel. _biddingDocument must be set before Init is called with the current pack. Init
 * stores that pack in currentPackInfo, rebuilds the pack strip and then runs InitTime,
 * InitClarify, InitAttachments and InitViewer; clicking a pack label or pack menu item repeats the
 * time, clarification and attachment steps for the chosen pack. A getKey value of "00" switches to
 * a single-pack layout that shows only the opening time. The control also watches application
 * mouse messages to expand the attachment list, and the export and download-finished handlers
 * share isSaveAs and saveAsFilePath.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Diagnostics;
using System.Drawing;

using Comm.Controls.VCL;

using Comm.Library.Log;
using Comm.Library.Controls;
using Comm.Library.Graphics;

using WELRITEC.FileViewer;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.AppFrame;

using WELRITEC.ProjectService.Model;

using WELRITEC.ProjectManagerV2Models;
using WELRITEC.CommonMessage;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.BiddingDocumentsService.Model;

using WELRITEC.AttachmentModels;
using WELRITEC.Attachment;
using WELRITEC.BiddingDocumentInfoV2.Common;
using WELRITEC.BaseModel;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.BiddingDocumentInfoV2.View;
using WELRITEC.BiddingDocumentInfoV2.View.Controls;
using WELRITEC.BiddingDocumentInfoV2.Controller;
using WELRITEC.CountdownTime;
using WELRITEC.PDFAndSign;

using Comm.Library.FileTransferV3;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectManagerCommonInfo.Common;
using ObjectListViewEx;
using WELRITEC.BiddingDocumentInfoV2.Properties;
using AttachmentFile = WELRITEC.AttachmentModels.AttachmentFile;

namespace WELRITEC.BiddingDocumentInfoV2.View.Controls
{
    public partial class CtrlBiddingDocumentDetail : UserControl, IMessageFilter
    {
        #region 变量

        /// <summary>
        /// Signature of DetailBack, which takes no arguments.
        /// </summary>
        public delegate void DetailBackHandle();

        /// <summary>
        /// Raised by picBack_Click after it closes any open PDF and sends this control to the back
        /// of its parent's z-order; with no subscriber nothing is raised.
        /// </summary>
        public event DetailBackHandle DetailBack;

        /// <summary>
        /// Must be assigned before Init. InitBiddingList builds the pack strip and pack menu from
        /// PackList, and InitViewer shows nothing while this is null. In the "00" layout Init
        /// reduces PackList to the current pack alone, which changes the shared document object
        /// itself.
        /// </summary>
        public BiddingDocument _biddingDocument = null;
        /// <summary>
        /// Copied from Common.Consts in Init and handed to each plugin's Init, both for
        /// clarification and for asking questions.
        /// </summary>
        private TenderProjectPacks _tenderProjectPacks;

        /// <summary>
        /// The pack whose BiddingDocumentPath folder feeds the viewer, the attachment index and the
        /// export check. Init sets it, and lblFirst_Click and lblSecond_Click replace it with the
        /// clicked label's Tag.
        /// </summary>
        private PackInfo currentPackInfo = null;
        public string stageTypeText = "";
        /// <summary>
        /// InitClarify returns before loading any plugin while this is false.
        /// </summary>
        private bool isInitClarify=true;
        /// <summary>
        /// The current PDF preview in pnlShow. InitPdf closes, removes and disposes the old one
        /// before creating a new one; picBack_Click and CloseFile only close its file.
        /// </summary>
        private CtrlPDFPreview PDFShow = null;

        /// <summary>
        /// The question-submission view that lblBack_Click takes from pnlRight before restoring the
        /// normal panels, so InitClarifyQuestion can put it back instead of loading the plugin
        /// again.
        /// </summary>
        private Control _submitControl = null;

        /// <summary>
        /// Set to true by ExportAttachmentFile just before a download so that FileTransOver copies
        /// the finished file to saveAsFilePath instead of opening it. Both the copy path and the
        /// failure path set it back to false.
        /// </summary>
        private bool isSaveAs = false;
        private string saveAsFilePath = "";

        //判断是否需要滚动
        private bool olvStatus = false;

        /// <summary>
        /// Attachment-style configuration value read once in Init. "00" selects the compact layout
        /// in Init, makes InitTime show only OpenBidStartTime and makes InitClarify keep
        /// pnlAttachments inside pnlClarify.
        /// </summary>
        string getKey;

        /// <summary>
        /// Rebuilt by InitAttachments only when the pack's index lists at least one file. It is
        /// used for the list view rows and for CalculatedCapacity, which does nothing while it is
        /// null or empty.
        /// </summary>
        private List<AttachmentFile> attachmentFiles = null;

        /// <summary>
        /// Cache of file-type icons keyed by extension, filled by GetSystemIcon so each extension
        /// is asked for only once.
        /// </summary>
        private Dictionary<string, Image> systemIcons = new Dictionary<string, Image>();
        #endregion

        /// <summary>
        /// Builds only the designer layout; nothing is loaded until Init runs.
        /// </summary>
        public CtrlBiddingDocumentDetail()
        {
            InitializeComponent();
        }

        public void Init(PackInfo pk)
        {

            // Registers this control in the application's message loop so PreFilterMessage sees
            // mouse moves aimed at any window of this thread, not just this control.
            System.Windows.Forms.Application.AddMessageFilter(this);
            // Collapses the bottom area to the height of the one-line attachment strip (36 in the
            // designer). PreFilterMessage grows it to 260 and picClose_Click shrinks it back to
            // this.
            pnlShowAttachments.Height = pnlAttachments.Height;

            _tenderProjectPacks = Common.Consts.TenderProjectPacks;

            // Assigned before anything below, because InitAttachments and InitViewer read
            // currentPackInfo rather than taking pk as a parameter.
            currentPackInfo = pk;
            try
            {
                //获取配置文件是否用eordc配置
                getKey = SettingConfig.SystemConfigManager().GetBidAttachmentStyleUrl();

                // Compact layout. The attachment strip moves into the clarification area and fills
                // it, its "..." panel is removed, the title docks on top with a white background,
                // files flow top to bottom, and the pack strip is removed from pnlTime.
                if (getKey == "00")
                {
                    TBorderRenderStyle borderinfo = new TBorderRenderStyle();
                    borderinfo.LineColor = Color.White;
                    borderinfo.ShowBottomLine = false;
                    borderinfo.ShowTopLine = false;
                    borderinfo.ShowLeftLine = false;
                    borderinfo.ShowRightLine = false;

                    //隐藏附件列表
                    pnlAttachments.Visible = false;

                    //隐藏附件显示
                    this.pnlAttachments.Parent = this.pnlClarify;
                    // InitClarify clears pnlClarify on each call and adds pnlAttachments back
                    // while getKey is "00", so this move survives later pack and clarification
                    // reloads.
                    this.pnlAttachments.Dock = DockStyle.Fill;
                    //隐藏附件更多按钮
                    pnlAttachments.Controls.Remove(pnlAttachmentsMore);
                    pnlAttachmentsMore.Visible = false;
                    this.pnlAttachmentsMore.SendToBack();

                    //附件文件名左侧对齐
                    this.pnlAttachmentTitle.Dock = DockStyle.Top;
                    pnlAttachmentTitle.BackColor = Color.White;
                    flpAttachments.FlowDirection = FlowDirection.TopDown;
                    //隐藏标段信息条
                    pnlTime.Controls.Remove(pnlBiddingList);
                    pnlBiddingList.Visible = false;
                    this.pnlBiddingList.SendToBack();
                    lblAttachmentTitle.Font = new Font(lblAttachmentTitle.Font.FontFamily, 14, FontStyle.Bold, GraphicsUnit.Pixel);
                    lblAttachmentTitle.ForeColor = Color.FromArgb(18, 67, 133);

                    //隐藏顶部边框
                    this.pnlClarify.Padding = new Padding(0, 10, 0, 0);

                    // Only the current pack is kept, so InitBiddingList takes its one-pack path
                    // and InitTime sizes pnlTime without adding the pack strip's height. An empty
                    // or missing PackList is left as it is.
                    if (_biddingDocument != null && _biddingDocument.PackList != null && _biddingDocument.PackList.Count > 0)
                    {
                        _biddingDocument.PackList.Clear();
                        _biddingDocument.PackList.Add(currentPackInfo);
                    }
                }

                // When this setting is false the whole right panel is hidden, but the countdown
                // and clarification setup below still runs.
                if (Controller.BiddingDocumentController.Instance.GetAppSettingsOnlinName() == false)
                {

                    //隐藏标题栏的右侧信息
                    pnlRight.Visible = false;
                }

                // Empties the preview, countdowns, attachment strip and both menus so content from
                // an earlier Init does not remain.
                ResetForm();

                // The pack strip is built before the countdowns, because InitTime reads
                // PackList.Count to decide whether pnlTime must also hold the strip's height.
                FormController.Instance.ControlInvoke(this, () =>
                {
                    InitBiddingList();
                });

                FormController.Instance.ControlInvoke(this, () =>
                {
                    // The time and clarification steps receive pk directly, while InitAttachments
                    // and InitViewer depend on currentPackInfo having been set above.
                    InitTime(pk);

                    InitClarify(pk);
                    InitAttachments();
                    InitViewer();


                });

            }
            catch (Exception ex)
            {
                // Any failure in these steps is only logged, so the control can stay partly
                // filled, for example with the strip built but no preview.
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 清空内容
        /// </summary>
        private void ResetForm()
        {
            // This also removes pnlLoading, which the designer placed inside pnlShow. pnlClarify
            // and the attachment list view are rebuilt elsewhere, by InitClarify and olvInit.
            pnlShow.Controls.Clear();

            cmsAttachmentstMore.Items.Clear();

            pnlTimeItem.Controls.Clear();

            flpAttachments.Controls.Clear();

            cmsPackInfoListMore.Items.Clear();
        }

        /// <summary>
        /// 初始化标段信息
        /// </summary>
        private void InitBiddingList()
        {
            // With no document or no packs, only the no-data panel is shown. The strip and menu
            // stay as ResetForm left them.
            if (_biddingDocument != null && _biddingDocument.PackList != null && _biddingDocument.PackList.Count > 0)
            {
                if (_biddingDocument.PackList.Count > 1)
                {
                    pnlBiddingList.Visible = true;
                }
                else
                {
                    pnlBiddingList.Visible = false;
                }

                // Each pack menu item is named by its position ("0", "1", "2" for three packs).
                // cmsPackInfoListMore_ItemClicked compares against the last position's name to
                // wrap back to the first pack.
                int controlIndex = 0;
                FormController.Instance.ControlInvoke(this, () =>
                {
                    foreach (PackInfo item in _biddingDocument.PackList)
                    {
                        ToolStripMenuItem menuItem = new ToolStripMenuItem();
                        menuItem.Name = controlIndex.ToString();
                        menuItem.Tag = item;
                        menuItem.Text = item.PackName;
                        cmsPackInfoListMore.Items.Add(menuItem);
                        controlIndex++;
                    }
                });

                //只有一个的情况就直接填充
                if (_biddingDocument.PackList.Count == 1)
                {
                    // One pack: the second slot and the "..." button are hidden, and the first
                    // label may borrow the hidden second slot's width.
                    pnlSecond.Visible = false;
                    pnlBiddingListMore.Visible = false;

                    pnlFirst.Visible = true;
                    lblFirst.Text = _biddingDocument.PackList[0].PackName;

                    // AutoSize first measures the full pack name. If that measured width exceeds
                    // 156 - 36 = 120, for example 150, the label is fixed at 156 + 156 - 36 = 276
                    // by 20 and long text ends in an ellipsis.
                    lblFirst.AutoSize = true;
                    if (lblFirst.Width > pnlFirst.Width - 36)
                    {
                        lblFirst.AutoSize = false;
                        lblFirst.Size = new Size(pnlFirst.Width + pnlSecond.Width - 36, 20);
                        lblFirst.AutoEllipsis = true;
                    }

                    // The 2-pixel underline under the first slot is made as wide as its label.
                    pnlExB1.Size = new Size(lblFirst.Width, 2);
                }

                // Several packs: the slot pair shows the current pack followed by the next one in
                // PackList order.
                if (_biddingDocument.PackList.Count > 1)//多个标段的
                {
                    for (int i = 0; i < _biddingDocument.PackList.Count; i++)
                    {
                        // Packs are matched by StageId. With packs A, B, C and C current, the
                        // first slot shows C and the second wraps round to A. If no StageId
                        // matches, both labels keep their earlier text and Tag.
                        if (currentPackInfo.StageId == _biddingDocument.PackList[i].StageId)
                        {
                            pnlFirst.Visible = true;
                            pnlFirst.Size = new Size(156, 40);
                            lblFirst.Text = _biddingDocument.PackList[i].PackName;
                            lblFirst.Tag = _biddingDocument.PackList[i];
                            lblFirst.AutoEllipsis = true;
                            pnlExB1.Size = new Size(lblFirst.Width, 2);

                            // When the current pack is the last one in PackList, the second slot
                            // wraps round to the first pack.
                            if (i == _biddingDocument.PackList.Count - 1)
                            {
                                pnlSecond.Visible = true;
                                lblSecond.Text = _biddingDocument.PackList[0].PackName;
                                lblSecond.Tag = _biddingDocument.PackList[0];
                                lblSecond.AutoEllipsis = true;
                                pnlExB2.Size = new Size(lblSecond.Width, 2);
                            }
                            else
                            {
                                pnlSecond.Visible = true;
                                lblSecond.Text = _biddingDocument.PackList[i + 1].PackName;
                                lblSecond.Tag = _biddingDocument.PackList[i + 1];
                                lblSecond.AutoEllipsis = true;
                                pnlExB2.Size = new Size(lblSecond.Width, 2);
                            }
                        }
                    }
                }

                // The first slot always starts out as the selected one: bold text and a visible
                // underline, with the second slot regular and not underlined.
                lblSecond.Font = new Font(lblSecond.Font.FontFamily, 14, FontStyle.Regular, GraphicsUnit.Pixel);
                lblFirst.Font = new Font(lblFirst.Font.FontFamily, 14, FontStyle.Bold, GraphicsUnit.Pixel);
                pnlExB1.Visible = true;
                pnlExB2.Visible = false;

                // These handlers run after the designer-wired lblFirst_Click and lblSecond_Click,
                // which were subscribed first. Each call to InitBiddingList removes the previous
                // subscription before adding it again.
                lblFirst.Click -= PackNameClick;
                // Removing before adding keeps exactly one PackNameClick subscription per label
                // however often Init runs. Removing a handler that was never added does nothing.
                lblSecond.Click -= PackNameClick;
                lblFirst.Click += PackNameClick;
                lblSecond.Click += PackNameClick;
            }
            else
            {
                // Shown in the middle of pnlMain; pnlMain_SizeChanged keeps it centred.
                pnlNoData.Visible = true;
                pnlNoData.BringToFront();
            }
        }

        /// <summary>
        /// 显示文件
        /// </summary>
        public void InitViewer()
        {
            // Clears the preview first, so a pack without a bidding PDF shows an empty pane plus
            // the warning rather than the previous pack's file.
            pnlShow.Controls.Clear();

            if (_biddingDocument != null)
            {
                // The main document is always BiddingFile.pdf directly inside the current pack's
                // folder.
                string BiddingFileIndexPath = Path.Combine(currentPackInfo.BiddingDocumentPath, "BiddingFile.pdf");
                if (File.Exists(BiddingFileIndexPath))
                {
                    ShowFile(BiddingFileIndexPath);
                }
                else
                {
                    MessageInfo messageInfo = new MessageInfo();
                    messageInfo.MessageDesc = "还未制作招标文件！";
                    // Refresh here is this class's override, so if the warning calls it back,
                    // InitViewer runs again and looks for the PDF again.
                    CtrlNetWarn.NewInstance(this, messageInfo, Refresh);
                    LogHelper.WriteLog("招标文件-未找到招标文件PDF:" + BiddingFileIndexPath);
                }
            }
        }

        /// <summary>
        /// Mono's Control.OnEnabledChanged repaints through Refresh(), which this control overrides to reload:
        /// while the enabled state changes (a modal box opens or closes anywhere) Refresh only repaints, as
        /// .NET does there.
        /// </summary>
        private bool enabledChanging = false;
        protected override void OnEnabledChanged(EventArgs e)
        {
            enabledChanging = true;
            // The finally clears the flag even if an EnabledChanged handler throws; if it stayed
            // set, every later Refresh would only repaint.
            try
            {
                base.OnEnabledChanged(e);
            }
            finally
            {
                enabledChanging = false;
            }
        }

        /// <summary>
        /// This override replaces the normal repaint with a full reload of the preview, so any
        /// caller of Refresh reloads the PDF, except while the enabled state changes (a repaint then).
        /// </summary>
        public override void Refresh()
        {
            // LookAttachmentFile, ExportAttachmentFile and the transfer callbacks all toggle
            // Enabled, so their repaints take this branch instead of reloading the PDF.
            if (enabledChanging)
            {
                base.Refresh();
                return;
            }
            // Any other Refresh call clears pnlShow and reloads BiddingFile.pdf from the current
            // pack's folder, dropping whatever attachment is being previewed.
            InitViewer();
        }

        /// <summary>
        /// 初始化附件列表
        /// </summary>
        private void InitAttachments()
        {
            try
            {
                // When the pack has no BiddingAppendixIndex.xml nothing here changes, so the
                // strip, list and attachmentFiles keep whatever an earlier pack put there.
                string packFileForder = currentPackInfo.BiddingDocumentPath;
                string indexFileName = Path.Combine(packFileForder, "BiddingAppendixIndex.xml");
                if (File.Exists(indexFileName))
                {
                    List<FileIndexItemInfo> fileInfos = ProjectManagerCommonInfo.Controller.BiddingDocumentDownloadController.Instance.ReadAppendixIndexList(indexFileName);
                    if (fileInfos != null && fileInfos.Count > 0)
                    {
                        pnlAttachments.Visible = true;
                        // The title shows the count of index entries, for example "附件(3个)" for
                        // three files.
                        lblAttachmentTitle.Text = string.Format("附件({0}个)", fileInfos.Count);
                        attachmentFiles = new List<AttachmentFile>();
                        flpAttachments.Controls.Clear();
                        cmsAttachmentstMore.Items.Clear();
                        int sumWidth = 0;
                        foreach (FileIndexItemInfo item in fileInfos)
                        {
                            AttachmentFile attachmentFile = new AttachmentFile();
                            // The display name comes from FileName, the path on disk from
                            // FileNameWithExt in the index file's folder, and Ext from FileName.
                            // The icon, the save filter and the cached download name therefore all
                            // depend on FileName carrying the extension.
                            attachmentFile.Name = (string)item.FileName;
                            string fileFolder = Path.GetDirectoryName(indexFileName);
                            attachmentFile.FullFileName = Path.Combine(fileFolder, item.FileNameWithExt);
                            attachmentFile.Id = item.FileID;
                            attachmentFile.Ext = Path.GetExtension((string)item.FileName);
                            attachmentFiles.Add(attachmentFile);
                            // Each file becomes a strip item, and its width is added to sumWidth
                            // to decide below whether the strip overflows.
                            CtrlAttachmentItem control = new CtrlAttachmentItem();
                            control.Init(attachmentFile);
                            flpAttachments.Controls.Add(control);
                            sumWidth = sumWidth + control.Width;
                            ToolStripMenuItem menuItem = new ToolStripMenuItem();
                            // The menu item's Name is the pack folder joined with FileID plus Ext.
                            // cmsAttachmentstMore_ItemClicked uses it both as the path it previews
                            // and to find the strip item with the same Name.
                            menuItem.Name = Path.Combine(packFileForder, item.FileID + attachmentFile.Ext);
                            menuItem.Text = (string)item.FileName;
                            cmsAttachmentstMore.Items.Add(menuItem);
                        }

                        //显示列表
                        CalculatedCapacity();
                        // The list view gets the same files that make up the strip; it only
                        // becomes visible when PreFilterMessage expands it.
                        olvInit(attachmentFiles);

                        // The room for items is the strip width minus the "..." panel (54) and the
                        // title (100). With the strip at 673 that leaves 519, so four 150-pixel
                        // items (600) overflow and the "..." label shows. The "..." panel is made
                        // visible either way, so its 54 pixels stay reserved.
                        if (sumWidth >= pnlAttachments.Width - pnlAttachmentsMore.Width - pnlAttachmentTitle.Width)
                        {
                            pnlAttachmentsMore.Visible = true;
                            lblAttachmentMore.Visible = true;
                        }
                        else
                        {
                            pnlAttachmentsMore.Visible = true;
                            lblAttachmentMore.Visible = false;
                        }

                        pnlAttachments.Visible = true;
                    }
                    else
                    {
                        // An index with no entries hides the strip entirely.
                        pnlAttachments.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures while reading the index or building items are only logged; items added
                // before the failure stay in the strip and menu.
                LogHelper.WriteLog("招标文件-初始化招标文件时间失败", ex);
            }
        }

        #region 添加olv附件显示
        /// <summary>
        /// 初始化list附件显示
        /// </summary>
        /// <param name="attachmentFiles"></param>
        private void olvInit(List<AttachmentFile> attachmentFiles)
        {
            // The getters are assigned again on each call, replacing the previous ones. The icon
            // column looks up the file type, while the view and export columns show the same text
            // and image on every row; CellClick tells them apart by column index.
            this.olvPicture.ImageGetter = delegate (object model)
            {
                AttachmentFile m = (AttachmentFile)model;
                return GetSystemIcon(m.Ext);
            };
            this.olvName.AspectGetter = delegate (object model)
            {
                AttachmentFile m = (AttachmentFile)model;
                return m.Name;
            };
            this.olvLook.ImageGetter = delegate (object model)
            {
                return Resources.look;
            };
            this.olvLook.AspectGetter = delegate (object model)
            {
                return "立即查看";
            };
            this.olvExport.ImageGetter = delegate (object model)
            {
                return Resources.export;
            };
            this.olvExport.AspectGetter = delegate (object model)
            {
                return "导出";
            };
            // Replaces all rows with the given list.
            olvAttachmentList.SetObjects(attachmentFiles);
        }

        private Image GetSystemIcon(string ext)
        {
            // A null extension is cached under the empty-string key, while the icon lookup still
            // receives the original value.
            string key = ext ?? string.Empty;
            Image image;
            if (!systemIcons.TryGetValue(key, out image))
            {
                // The using disposes the icon once ToBitmap has copied it into a new bitmap; that
                // bitmap is what gets cached and reused.
                using (var icon = FileIconUtil.GetIconForFileExtension(ext, false, false))
                {
                    image = icon.ToBitmap();
                }
                systemIcons[key] = image;
            }
            return image;
        }

        #endregion

        /// <summary>
        /// Runs after the designer-wired label handlers and rebuilds the countdowns for the label's
        /// Tag a second time.
        /// </summary>
        private void PackNameClick(object sender, EventArgs e)
        {
            // The sender must be a Label whose Tag is a PackInfo or null; any other Tag type
            // throws an InvalidCastException.
            InitTime((PackInfo)((Label)sender).Tag);
        }

        /// <summary>
        /// 初始化时间控件
        /// </summary>
        private void InitTime(PackInfo packInfo)
        {
            // A null pack becomes an empty PackInfo, so no countdown rows are added and only the
            // clear below takes effect.
            if (packInfo == null)
            {
                packInfo = new PackInfo();
            }
            FormController.Instance.ControlInvoke(this, () =>
            {
                // Old rows are removed before new ones are added, so switching packs never stacks
                // two packs' countdowns.
                pnlTimeItem.Controls.Clear();
            });


            // A row is added only for a non-empty time string; the strings are passed on unparsed
            // as DeadTime.
            if (getKey == "00")//从eordc接口传过来的文件隐藏其它时间
            {
                if (!string.IsNullOrEmpty(packInfo.OpenBidStartTime))
                {
                    AddNormalTimeToCountDown("开标时间：",  "距开标剩余：", packInfo.OpenBidStartTime, false);
                }

            }
            else
            {
                //异议提出截止时间
                if (!string.IsNullOrEmpty(packInfo.ObjectionEndTime))
                {
                    AddNormalTimeToCountDown("提出异议截止时间：",  "距提出异议剩余：", packInfo.ObjectionEndTime);
                }

                //投标截止时间
                if (!string.IsNullOrEmpty(packInfo.SubmitEndTime))
                {
                    AddNormalTimeToCountDown("投标截止时间：",  "距投标截止剩余：", packInfo.SubmitEndTime);
                }

                // "01" marks a pack opened in two stages, which shows separate business-technical
                // and economic opening times instead of a single opening time.
                if (packInfo.IsTwoBidOpening == "01")
                {
                    //商务技术标的时间
                    if (!string.IsNullOrEmpty(packInfo.TechnicalOpeningTime))
                    {
                        AddNormalTimeToCountDown("商务技术标开标时间：",  "距商务技术开标剩余：", packInfo.TechnicalOpeningTime);
                    }

                    //经济标开标时间
                    if (!string.IsNullOrEmpty(packInfo.OpeningTime))
                    {
                        AddNormalTimeToCountDown("经济标开标时间：",  "距经济开标剩余：", packInfo.OpeningTime, false);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(packInfo.OpeningTime))
                    {
                        AddNormalTimeToCountDown("开标时间：",  "距开标剩余：", packInfo.OpeningTime, false);
                    }
                }
            }
            // pnlTime grows to the row count times the first row's height, plus the 40-pixel pack
            // strip when there are several packs. With three rows of 75 pixels that is 225, or 265
            // with the strip. With no rows, pnlTime keeps its previous height.
            if (pnlTimeItem.Controls.Count > 0)
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    if (_biddingDocument != null)
                    {
                        if (_biddingDocument.PackList != null)
                        {
                            if (_biddingDocument.PackList.Count > 1)
                            {
                                pnlTime.Height = pnlTimeItem.Controls.Count * pnlTimeItem.Controls[0].Height + pnlBiddingList.Height;

                            }
                            else
                            {
                                pnlTime.Height = pnlTimeItem.Controls.Count * pnlTimeItem.Controls[0].Height;
                            }
                        }

                    }
                });

            }

            // The designer never gives pnlTimeItem a parent; its rows only appear once it is
            // placed inside pnlShowTime here.
            pnlShowTime.Controls.Add(pnlTimeItem);

        }

        /// <summary>
        /// 添加普通类型的倒计时 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="descName"></param>
        /// <param name="time"></param>
        /// <param name="showLine"></param>
        private void AddNormalTimeToCountDown(string name, string descName, string time, bool showLine = true)
        {
            try
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    // Each row is a CtrlTimeItem wrapped in a PanelEx docked to the top, with a
                    // one-pixel bottom padding under a light border colour.
                    PanelEx itemPanel = new PanelEx();
                    itemPanel.Padding = new Padding(0, 0, 0, 1);
                    itemPanel.BorderRenderStyle.LineColor = Color.FromArgb(228, 234, 241);
                    itemPanel.Dock = DockStyle.Top;




                    CtrlTimeItem control = new CtrlTimeItem();
                    CountdownTimeItem timeItem = new CountdownTimeItem();
                    // The row control takes the container's width at the time the row is built; it
                    // is not resized again here.
                    control.Width = pnlTimeItem.Width;
                    timeItem.Name = name;
                    timeItem.DeadTime = time;
                    timeItem.Desc = descName;
                    // The wrapper's height is taken from the control before control.Init runs,
                    // plus one pixel for the bottom padding set above.
                    itemPanel.Height = control.Height + 1;
                    control.Init(timeItem, false);
                    itemPanel.Controls.Add(control);

                    pnlTimeItem.Controls.Add(itemPanel);
                });
            }
            catch (Exception ex)
            {
                // A failure while building a row is logged, and the remaining rows are still
                // attempted by the caller.
                LogHelper.WriteLog("投标响应-添加倒计时失败", ex);
            }
        }


        /// <summary>
        /// 初始化澄清与疑问
        /// </summary>
        private void InitClarify(PackInfo pkInfo)
        {
            try
            {
                // Clearing also removes the plugin loaded for the previous pack and the designer's
                // panelNo. Each call that gets past the checks below creates a new plugin
                // instance.
                pnlClarify.Controls.Clear();
                if (getKey == "00")
                {
                    pnlClarify.Controls.Add(pnlAttachments);
                }

                // Read on every call, so the configuration can hide clarification without
                // restarting.
                string IfShowPTRC = SettingConfig.SystemConfigManager().GetClarificationForBidUrl();
                // This check comes after the clear, so this configuration leaves no plugin in the
                // clarification area.
                if (IfShowPTRC == "00")
                {
                    return;
                }

                if (!isInitClarify)
                {
                    return;
                }
                // Looks up the plugin registered under this name; a null result throws in the next
                // step and ends in the catch.
                ProjectDetailInfoNavi pi = PluginsController.Instance.GetPlugin("ClarifyForBiddingDoc");
                // otherPlugins.xml names the plugin's path from the program folder (as the module host
                // reads it). If no plugin is registered under that name, pi is null; the exception
                // lands in the catch and shows panelNo.
                string pluginPath = Path.Combine(System.Windows.Forms.Application.StartupPath, pi.Path);
                // A null result from CreateOperation means the plugin could not be created;
                // panelNo is then made visible.
                IProjectDetails ipd = Controller.ClarifyController.CreateOperation(pluginPath, pi.ClassType);

                if (ipd != null)
                {
                    // The plugin's message switches the right panel into the question view through
                    // ipd_SubmitReceviceMessage.
                    ipd.ReceviceMessage += new ReceviceMessageHandle(ipd_SubmitReceviceMessage);//提交站内信回调处理
                    ipd.Init(_tenderProjectPacks);
                    // The plugin learns which pack to show through this message: Extras carries
                    // the pack's StageId and Data is "bidClarify". A null pkInfo throws here and
                    // ends in the catch.
                    BroadcastMsgForPM model = new BroadcastMsgForPM();
                    model.Action = BroadcastMsgForPM.BroadcaseActionType.InitComWithTask;
                    model.Extras = pkInfo.StageId;
                    model.Data = "bidClarify";
                    ipd.SendMessage(model);
                    // Only a plugin that is a Control is displayed; it fills pnlClarify and is
                    // brought to the front of pnlClarify's children.
                    Control c = ipd as Control;
                    if (c != null)
                    {
                        c.Dock = DockStyle.Fill;
                        c.Parent = pnlClarify;
                        c.Visible = true;
                        c.BringToFront();
                    }
                }
                else
                {
                    //没有找到澄清疑问
                    panelNo.Visible = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("加载澄清疑问失败", ex);
                panelNo.Visible = true;
            }
        }

        private void InitClarifyQuestion()
        {
            try
            {
                // Shows the header bar with the back button and empties pnlRight. pnlClarify and
                // pnlTime are only removed from it, not disposed, so the back handlers can add
                // them again.
                panelSubmitQuestion.Visible = true;
                pnlRight.Controls.Clear();

                if (_submitControl == null)
                {
                    ProjectDetailInfoNavi pi = PluginsController.Instance.GetPlugin("AskQuestionForBiddingDoc");
                    // The plugin root is two folders above this assembly's folder: for
                    // X\A\B\module.dll that is X, which is then joined with pi.Path. InitClarify
                    // instead uses the application's startup folder.
                    string rootPath = Directory.GetParent(Directory.GetParent(
                        Path.GetDirectoryName(this.GetType().Assembly.Location)).FullName).FullName;
                    rootPath = Path.Combine(rootPath, pi.Path);
                    // A null result leaves pnlRight empty apart from the header bar that was just
                    // shown.
                    IProjectDetails ipd = Controller.ClarifyController.CreateOperation(rootPath, pi.ClassType);

                    if (ipd != null)
                    {
                        // When the plugin reports completion, ipd_SubmitReceviceOverMessage
                        // restores the normal right panel.
                        ipd.ReceviceMessage += new ReceviceMessageHandle(ipd_SubmitReceviceOverMessage);//提交站内信回调处理

                        ipd.Init(_tenderProjectPacks);
                        // Only a plugin that is a Form is displayed. TopLevel must be false before
                        // the form can be given pnlRight as its parent, because WinForms refuses
                        // to place a top-level form inside another control.
                        Form c = ipd as Form;
                        if (c != null)
                        {
                            c.TopLevel = false;
                            c.Dock = DockStyle.Fill;
                            c.Parent = pnlRight;
                            c.Visible = true;
                            c.BringToFront();
                        }
                    }
                }
                else
                {
                    // Reuses the view saved by lblBack_Click, so text typed earlier is still
                    // there.
                    pnlRight.Controls.Add(_submitControl);
                }



            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("加载澄清疑问失败", ex);
            }
        }

        /// <summary>
        /// The message's content is not used; any message from the clarification plugin opens the
        /// question view.
        /// </summary>
        private void ipd_SubmitReceviceMessage(BroadcastMsgForPM msg)
        {
            InitClarifyQuestion();
        }

        private void ipd_SubmitReceviceOverMessage(BroadcastMsgForPM msg)
        {
            // Adds pnlClarify and then pnlTime, in the designer's order, so pnlTime docks at the
            // top and pnlClarify fills the rest. _submitControl is not changed here.
            panelSubmitQuestion.Visible = false;
            pnlRight.Controls.Clear();
            pnlRight.Controls.Add(pnlClarify);
            pnlRight.Controls.Add(pnlTime);
            InitClarify(currentPackInfo);
            InitTime(currentPackInfo);
        }

        private void lblBack_Click(object sender, EventArgs e)
        {
            panelSubmitQuestion.Visible = false;
            // Keeps the question view (pnlRight's first child) for the next InitClarifyQuestion.
            // This relies on pnlRight holding at least one control when the back label is clicked.
            _submitControl = pnlRight.Controls[0];
            pnlRight.Controls.Clear();

            pnlRight.Controls.Add(pnlClarify);
            pnlRight.Controls.Add(pnlTime);
            InitTime(currentPackInfo);
            InitClarify(currentPackInfo);
        }

        private void picBack_Click(object sender, EventArgs e)
        {
            try
            {
                // The PDF is closed before DetailBack is raised, so the file is released before
                // the parent switches views.
                if (PDFShow != null)
                {
                    PDFShow.ClosePDFFile();
                }
                // Sends this control behind its siblings; the subscriber to DetailBack decides
                // what is shown next.
                SendToBack();
                if (DetailBack != null)
                {
                    DetailBack();
                }
            }
            catch (Exception ex)
            {
                // A failure from closing the PDF or from the subscriber is only logged.
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        private void lblExport_Click(object sender, EventArgs e)
        {
            // The export menu pops up only when BiddingFileIndex.xml exists in the current pack's
            // folder; otherwise the click does nothing.
            string packFileForder = currentPackInfo.BiddingDocumentPath;
            Dictionary<string, string> dicFiles = new Dictionary<string, string>();

            string xmlfile = Path.Combine(packFileForder, "BiddingFileIndex.xml");
            if (File.Exists(xmlfile))
            {
                ContextMenuDecorate.PopContextMenu(sender as Control, cmsExport);
            }
        }

        /// <summary>
        /// 查看附件的更多
        /// </summary>
        private void lblAttachmentMore_Click(object sender, EventArgs e)
        {

            // The "..." menu lists every attachment, including those that do not fit in the strip.
            ContextMenuDecorate.PopContextMenu(sender as Control, cmsAttachmentstMore);
        }

        private void cmsAttachmentstMore_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem toolStrip = e.ClickedItem;
            if (toolStrip != null)
            {
                // Moving the matching item to child index 0 puts it first in the flow layout, so
                // the chosen file becomes visible in the one-line strip.
                foreach (Control control in flpAttachments.Controls)
                {
                    if (control.Name == toolStrip.Name)
                    {
                        flpAttachments.Controls.SetChildIndex(control, 0);
                    }
                }
                // The menu item's Name is the file path that InitAttachments built, so it is
                // previewed directly.
                string fPath = toolStrip.Name;
                ShowFile(fPath);
            }
        }

        /// <summary>
        /// 展示文件
        /// </summary>
        /// <param name="fPath"></param>
        private void ShowFile(string fPath)
        {
            // Nothing happens for an empty path or a file that does not exist. The extension is
            // compared in lower case, so ".PDF" is treated like ".pdf".
            if (!string.IsNullOrEmpty(fPath))
            {
                if (File.Exists(fPath))
                {
                    switch (Path.GetExtension(fPath).ToLower())
                    {
                        // Only .jpg and .png go to the image viewer; other image types such as
                        // .jpeg fall to the default branch.
                        case ".jpg":
                        case ".png":
                            FileViewer.FileViewer viewer = FileViewer.FileViewer.Instance;
                            Control control = viewer.GetControl(Path.GetExtension(fPath).ToLower(), fPath);
                            pnlShow.Controls.Clear();
                            control.Dock = DockStyle.Fill;
                            control.Parent = pnlShow;
                            pnlShow.Controls.Add(control);
                            break;
                        case ".pdf":
                            // InitPdf runs first so each PDF gets a new preview control, and the
                            // old one is closed and disposed.
                            InitPdf();
                            PDFShow.LoadPDFFile(fPath);
                            break;
                        default:
                            // Any other file type opens in its system program, but only after the
                            // user confirms.
                            if (DialogResult.OK == MessageBox.Show("使用系统默认程序打开此文件？", "提示", MessageBoxButtons.OKCancel))
                            {
                                Process.Start(fPath);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 设置PDF。
        /// </summary>
        /// <returns></returns>
        public bool InitPdf()
        {
            // The old preview is closed, removed and disposed in that order, releasing its file
            // before a new one is loaded. The method always returns true.
            if (PDFShow != null)
            {
                PDFShow.ClosePDFFile();
                pnlShow.Controls.Remove(PDFShow);
                PDFShow.Dispose();
            }
            PDFShow = new CtrlPDFPreview();
            PDFShow.Dock = DockStyle.Fill;
            pnlShow.Controls.Add(PDFShow);
            return true;
        }


        private void pnlShow_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the first child of pnlShow, normally the current preview, the same size as the
            // panel.
            if (pnlShow.Controls.Count > 0)
            {
                pnlShow.Controls[0].Size = pnlShow.Size;
            }
        }


        private void lblBiddingListMore_Click(object sender, EventArgs e)
        {

            // The pack menu holds every pack, including those not shown in the two slots.
            ContextMenuDecorate.PopContextMenu(sender as Control, cmsPackInfoListMore);
        }

        private void cmsPackInfoListMore_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem toolStrip = e.ClickedItem;
            if (toolStrip != null)
            {
                for (int i = 0; i < cmsPackInfoListMore.Items.Count; i++)
                {
                    // Items are matched by Name, which is the pack's position in the list.
                    if (cmsPackInfoListMore.Items[i].Name == toolStrip.Name)
                    {
                        this.lblFirst.Text = cmsPackInfoListMore.Items[i].Text;
                        this.lblFirst.Tag = cmsPackInfoListMore.Items[i].Tag;
                        // Calling lblFirst_Click directly selects the first slot and loads time,
                        // clarification and attachments for the chosen pack. PackNameClick is
                        // subscribed to the Click event, so it does not run on this path.
                        lblFirst_Click(lblFirst, new EventArgs());
                        //定义第二个标段名称
                        if (cmsPackInfoListMore.Items.Count > 1)
                        {
                            // The second slot shows the next pack and wraps round after the last
                            // one. With three packs, choosing "2" puts item 0 there and choosing
                            // "0" puts item 1. This happens after lblFirst_Click has already run.
                            if (cmsPackInfoListMore.Items[i].Name == (cmsPackInfoListMore.Items.Count - 1).ToString())
                            {
                                this.lblSecond.Text = cmsPackInfoListMore.Items[0].Text;
                                this.lblSecond.Tag = cmsPackInfoListMore.Items[0].Tag;
                            }
                            else
                            {
                                this.lblSecond.Text = cmsPackInfoListMore.Items[i + 1].Text;
                                this.lblSecond.Tag = cmsPackInfoListMore.Items[i + 1].Tag;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 切换标段第一个标段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblFirst_Click(object sender, EventArgs e)
        {
            // Selects the first slot. InitTime runs before currentPackInfo changes because it
            // takes the pack as an argument, while InitAttachments reads currentPackInfo and so
            // must come after the assignment. The preview is not reloaded, so it keeps showing the
            // previous file.
            lblSecond.Font = new Font(lblSecond.Font.FontFamily, 14, FontStyle.Regular, GraphicsUnit.Pixel);
            lblFirst.Font = new Font(lblFirst.Font.FontFamily, 14, FontStyle.Bold, GraphicsUnit.Pixel);
            pnlExB1.Visible = true;
            pnlExB2.Visible = false;
            InitTime((PackInfo)((Label)sender).Tag);
            currentPackInfo = (PackInfo)((Label)sender).Tag;

            InitClarify((PackInfo)((Label)sender).Tag);
            InitAttachments();
        }

        /// <summary>
        /// 切换标段第二个标段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSecond_Click(object sender, EventArgs e)
        {
            // Selects the second slot in the same way as lblFirst_Click; the two labels keep their
            // positions and only the bold text and the underline move.
            lblFirst.Font = new Font(lblFirst.Font.FontFamily, 14, FontStyle.Regular, GraphicsUnit.Pixel);
            lblSecond.Font = new Font(lblSecond.Font.FontFamily, 14, FontStyle.Bold, GraphicsUnit.Pixel);
            pnlExB2.Visible = true;
            pnlExB1.Visible = false;
            // currentPackInfo is set to this pack. InitAttachments reads it, so the attachments
            // follow the pack in the second slot.
            InitTime((PackInfo)((Label)sender).Tag);
            // The second slot's Tag becomes the current pack.
            currentPackInfo = (PackInfo)((Label)sender).Tag;
            InitClarify((PackInfo)((Label)sender).Tag);

            InitAttachments();
        }



        private void pnlMain_SizeChanged(object sender, EventArgs e)
        {
            // Centres the no-data panel. A 674 by 690 pnlMain and a 200 by 100 panel give (237,
            // 295), the designer's position.
            this.pnlNoData.Location = new Point((this.pnlMain.Width - this.pnlNoData.Width) / 2, (this.pnlMain.Height - this.pnlNoData.Height) / 2);
        }

        internal void CloseFile()
        {
            // Releases the open PDF but keeps the preview control in place.
            if (PDFShow != null)
            {
                PDFShow.ClosePDFFile();
            }
        }

        private void lblShowHide_Click(object sender, EventArgs e)
        {
            // "Collapsed" means a width of 1, not 0, and the width > 1 test below and in
            // MouseEnter relies on that. Expanding restores the designer width of 340.
            if (pnlRight.Width > 1)
            {
                pnlRight.Width = 1;
                lblShowHide.Image = Resources.backsecond2;
            }
            else
            {
                pnlRight.Width = 340;
                lblShowHide.Image = Resources.zhedie;
            }
            // Places the tab 1 pixel left of pnlRight and centred vertically. Expanded at X 674
            // with a height of 690, a 27 by 50 tab lands at (646, 320); collapsed, pnlRight docks
            // at 1013 and the tab moves to 985.
            pnlShowHide.Location = new Point(pnlRight.Location.X - pnlShowHide.Width -1, (pnlRight.Height - pnlShowHide.Height) / 2);
        }

        private void lblShowHide_MouseEnter(object sender, EventArgs e)
        {
            // On hover the tab shows the action it will perform, collapse or expand, with the
            // matching image.
            if (pnlRight.Width > 1)
            {
                lblShowHide.Image = Resources.zhedie;
                lblShowHide.Text = "收起 ";
            }
            else
            {
                lblShowHide.Image = Resources.backsecond2;
                lblShowHide.Text = "展开 ";
            }
            // Widening the tab fires pnlShowHide_SizeChanged, which moves it left so its right
            // edge stays beside pnlRight: with pnlRight at 674, X becomes 674 - 57 - 1 = 616.
            pnlShowHide.Width = 57;
        }

        private void lblShowHide_MouseLeave(object sender, EventArgs e)
        {
            lblShowHide.Text = "";
            // Back to the icon-only width; the size handler moves the tab right again.
            pnlShowHide.Width = 27;
        }

        private void pnlShowHide_SizeChanged(object sender, EventArgs e)
        {
            // The same placement is used for any change of the tab's size, so its right edge
            // always stays 1 pixel left of pnlRight.
            pnlShowHide.Location = new Point(pnlRight.Location.X - pnlShowHide.Width-1, (pnlRight.Height - pnlShowHide.Height) / 2);
        }

        /// <summary>
        /// Empty; all loading happens in Init.
        /// </summary>
        private void CtrlBiddingDocumentDetail_Load(object sender, EventArgs e)
        {

        }

        private void pnlRight_SizeChanged(object sender, EventArgs e)
        {
            // Re-centres the tab whenever the right panel is collapsed, expanded or resized.
            pnlShowHide.Location = new Point(pnlRight.Location.X - pnlShowHide.Width-1, (pnlRight.Height - pnlShowHide.Height) / 2);
        }

        private void olvAttachmentList_FormatCell(object sender, FormatCellEventArgs e)
        {
            // The view and export columns use a 12-pixel regular font instead of the list's
            // 18-pixel bold font.
            if (e.ColumnIndex == this.olvLook.Index)
            {
                e.SubItem.Font = new Font(olvAttachmentList.Font.FontFamily, 12, FontStyle.Regular, GraphicsUnit.Pixel);
            }
            if (e.ColumnIndex == this.olvExport.Index)
            {
                e.SubItem.Font = new Font(olvAttachmentList.Font.FontFamily, 12, FontStyle.Regular, GraphicsUnit.Pixel);
            }
        }

        private void olvAttachmentList_CellOver(object sender, CellOverEventArgs e)
        {
            // The hand cursor marks the two clickable action columns. The check avoids assigning
            // the same cursor on every cell the mouse crosses.
            if (e.Column == this.olvExport)
            {
                if (olvAttachmentList.Cursor != Cursors.Hand)
                {
                    olvAttachmentList.Cursor = Cursors.Hand;
                }
            }
            else if (e.Column == this.olvLook)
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

        //滚动之后显示
        public bool PreFilterMessage(ref Message m)
        {

            // This filter never consumes a message (it always returns false). 0x200 is
            // WM_MOUSEMOVE, and the check only matters while olvStatus says the strip holds more
            // files than fit.
            if (olvStatus)
            {
                if (m.Msg == 0x200)
                {
                    // Both rectangles are in screen coordinates, because Control.MousePosition is
                    // a screen position; a move anywhere over the visible strip counts.
                    if (flpAttachments.RectangleToScreen(flpAttachments.DisplayRectangle).Contains(Control.MousePosition))
                    {

                        // When the list is already open there is nothing to change.
                        if (pnlAttachmentList.Visible)
                        {
                            return false;
                        }
                        // Swaps the one-line strip for the full list, 260 pixels tall, and sends
                        // the show/hide tab behind it so it does not cover the list.
                        pnlShowAttachments.Height = 260;
                        pnlAttachmentList.Visible = true;
                        pnlShowHide.SendToBack();
                        pnlAttachments.Visible = false;
                    }
                }
                return false;
            }
                return false;
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            // Reverses PreFilterMessage's expansion and brings the show/hide tab back in front.
            pnlAttachmentList.Visible = false;
            pnlShowAttachments.Height = pnlAttachments.Height;
            pnlAttachments.Visible = true;
            pnlShowHide.BringToFront();
        }

        private void olvAttachmentList_CellClick(object sender, CellClickEventArgs e)
        {
            // Rows that are not AttachmentFile objects are ignored; the column index decides
            // between viewing and exporting.
            AttachmentFile attachmentFile = e.Item.RowObject as AttachmentFile;
            if (attachmentFile == null) return;
            if (e.ColumnIndex == this.olvLook.Index)
            {
                //查看文件
                LookAttachmentFile(attachmentFile);
            }
            if (e.ColumnIndex == this.olvExport.Index)
            {
                //导出文件
                ExportAttachmentFile(attachmentFile);
            }
        }

        /// <summary>
        /// 查看附件
        /// </summary>
        /// <param name="attachmentFile"></param>
        private void LookAttachmentFile(AttachmentFile attachmentFile)
        {
            // Checks sources in this order: an earlier download in AttachmentFilePath named Id
            // plus Ext, then the file beside the index, then a new download. PDFs open in a modal
            // window; other files go to the system program.
            string tempFile = Path.Combine(ProjectManagerCommonInfo.Common.Consts.AttachmentFilePath, attachmentFile.Id + attachmentFile.Ext);
            if (!File.Exists(tempFile))
            {
                if (File.Exists(attachmentFile.FullFileName))
                {
                    // From the local folder, other file types open only after the user confirms.
                    if (Path.GetExtension(attachmentFile.FullFileName).ToLower() == ".pdf")
                    {
                        FrmShowPDF frm = new FrmShowPDF(attachmentFile.FullFileName, attachmentFile.Name);
                        frm.ShowDialog(this);
                    }
                    else
                    {
                        if (DialogResult.OK == MessageBox.Show(this, "使用系统默认程序打开此文件？", "提示", MessageBoxButtons.OKCancel))
                        {
                            Process.Start(attachmentFile.FullFileName);
                        }
                    }
                }
                else
                {
                    // The control stays disabled until FileTransOver or FileTransException runs,
                    // or until the catch below; with enabledChanging set, the repaints this causes
                    // do not reload the PDF.
                    this.Enabled = false;
                    try
                    {
                        IDownloadFile df = DownloadFileController.Instance.GetDownloadFileInf
                            (
                            attachmentFile.DownloadUrl,
                            tempFile,
                            BiddingDocumentInfoV2.Common.Consts.MeberShip.LoginAccount.AccessToken
                            );
                        LogHelper.WriteLog("附件下载地址：" + attachmentFile.DownloadUrl);
                        // Removing the handlers before adding them keeps one subscription of each
                        // even if the same download object is handed out again.
                        df.FileTranOver -= new FileTranOver(FileTransOver);
                        df.FileTransferException -= new FileTransferException(FileTransException);
                        df.FileTranOver += new FileTranOver(FileTransOver);
                        df.FileTransferException += new FileTransferException(FileTransException);
                        // The file is downloaded to tempFile, and isSaveAs is false here, so
                        // FileTransOver treats it as a view request.
                        df.DownFile();
                    }
                    catch
                    {
                        // A failure while starting the download re-enables the control and deletes
                        // any partial temp file; the exception is neither shown nor logged.
                        this.Enabled = true;
                        if (File.Exists(tempFile))
                        {
                            File.Delete(tempFile);
                        }
                    }
                }
            }
            else
            {
                // A cached file of any type other than PDF opens in its system program without
                // asking, and a failure to open it is reported to the user.
                if (Path.GetExtension(tempFile).ToLower() == ".pdf")
                {
                    FrmShowPDF frm = new FrmShowPDF(tempFile, attachmentFile.Name);
                    frm.ShowDialog(this);
                }
                else
                {
                    try
                    {
                        Process.Start(tempFile);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, "打开附件失败!");
                        LogHelper.WriteLog("招标公告-下载附件后打开失败", ex);
                    }
                }
            }
        }

        private void FileTransException(object sender, Exception exception, ref bool abort)
        {
            // Re-enables the control through ControlInvoke, as the other UI changes in this class
            // do, and ends any pending save-as.
            FormController.Instance.ControlInvoke(this, () =>
            {
                this.Enabled = true;
            });
            isSaveAs = false;
            MessageBox.Show(this, "文件下载失败，请重试！");
            LogHelper.WriteLog("公告附件下载失败", exception);
            // Sets the ref abort flag for the transfer object before returning.
            abort = true;
        }

        private void FileTransOver(object sender, string fileName, string url, ref object responseData)
        {
            // Runs when the download has finished; the control is re-enabled before the file is
            // used.
            FormController.Instance.ControlInvoke(this, () =>
            {
                this.Enabled = true;
            });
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
                    // A downloaded file that is not a PDF opens in its system program without
                    // asking.
                    Process.Start(fileName);
                }
            }
            else
            {
                try
                {
                    // For an export, the downloaded file is copied over saveAsFilePath, replacing
                    // any existing file. The downloaded copy stays in the temp folder, so later
                    // views and exports skip the download.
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

                // Reset whether or not the copy succeeded, so the next download is treated as a
                // view request.
                isSaveAs = false;
            }
        }


        /// <summary>
        /// 导出附件
        /// </summary>
        /// <param name="attachmentFile"></param>
        private void ExportAttachmentFile(AttachmentFile attachmentFile)
        {
            SaveFileDialog dialg = new SaveFileDialog();
            dialg.FileName = attachmentFile.Name;
            // The filter allows only the attachment's own extension: ".docx" gives "文件|*.docx",
            // and an empty extension gives "文件|*".
            dialg.Filter = "文件|*" + attachmentFile.Ext;
            dialg.RestoreDirectory = true;
            dialg.FilterIndex = 1;
            if (dialg.ShowDialog(this) == DialogResult.OK)
            {
                // Stored before any download starts, because FileTransOver reads it when the
                // transfer finishes.
                saveAsFilePath = dialg.FileName;
                //导出附件先验证是否下载
                string tempFile = Path.Combine(ProjectManagerCommonInfo.Common.Consts.AttachmentFilePath, attachmentFile.Id + attachmentFile.Ext);
                //如果没有本地文件夹下载
                if (!File.Exists(attachmentFile.FullFileName) && !File.Exists(tempFile))
                {
                    // The download starts only when neither a local copy nor a cached download
                    // exists.
                    this.Enabled = false;
                    try
                    {
                        // Must be set before DownFile so FileTransOver copies the file rather than
                        // opening it.
                        isSaveAs = true;
                        IDownloadFile df = DownloadFileController.Instance.GetDownloadFileInf
                        (
                            attachmentFile.DownloadUrl,
                            tempFile,
                            BiddingDocumentInfoV2.Common.Consts.MeberShip.LoginAccount.AccessToken
                        );
                        df.FileTranOver -= new FileTranOver(FileTransOver);
                        df.FileTransferException -= new FileTransferException(FileTransException);
                        df.FileTranOver += new FileTranOver(FileTransOver);
                        df.FileTransferException += new FileTransferException(FileTransException);
                        df.DownFile();
                    }
                    catch
                    {
                        this.Enabled = true;
                        // A failure while starting the download clears the save-as state and
                        // deletes any partial temp file.
                        isSaveAs = false;
                        if (File.Exists(tempFile))
                        {
                            File.Delete(tempFile);
                        }
                    }
                }
                else
                {

                    try
                    {
                        // Unlike viewing, export prefers the file beside the index and falls back
                        // to the cached download.
                        if (!File.Exists(attachmentFile.FullFileName))
                        {
                            File.Copy(tempFile, saveAsFilePath, true);
                        }
                        else
                            File.Copy(attachmentFile.FullFileName, saveAsFilePath, true);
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

        private void flpAttachments_SizeChanged(object sender, EventArgs e)
        {
            // Recomputes whether the strip overflows each time its width changes, so
            // PreFilterMessage reacts to the new size.
            CalculatedCapacity();
        }

        /// <summary>
        /// 计算当前容量
        /// </summary>
        private void CalculatedCapacity()
        {
            // Each strip item is assumed to take 200 pixels: a 519-pixel strip holds 519 / 200 =
            // 2, so three files set olvStatus. With no files, olvStatus keeps its previous value.
            if (attachmentFiles != null && attachmentFiles.Count > 0)
            {
                int number = flpAttachments.Width / 200;
                if (attachmentFiles.Count > number)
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
}
