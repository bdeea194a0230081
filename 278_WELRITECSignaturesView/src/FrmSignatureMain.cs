/*
 * Drives a bid-file signing step: it loads the bid file index into a tree list on the left, shows
 * the selected PDF in a signature control on the right, and keeps each file's signature and
 * watermark flags in step with the document. InitSignature, reached from the Shown event and from
 * InitData, rebuilds the list, installs the column and tree getters, creates the PDF control once
 * and selects a row, and the row click handler then loads the document. Add and delete events from
 * the PDF control write IsHaveSignature back through BidFileIndexHelper and refresh the counter
 * label. Which signing buttons are visible depends on configuration flags, checked in the
 * constructor, on Shown and again on child-style row clicks. LeaveCurrentStep asks about unsigned
 * files and closes the open document before the step may be left.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Comm.Controls.VCL;
using Comm.Library.Controls;
using Comm.Library.XML;
using Comm.Library.Log;
using ObjectListViewEx;

using WELRITEC.BidFileBaseData;
using WELRITEC.BidFileBaseData.Controls;
using WELRITEC.BidFileBaseData.Model;
using WELRITEC.BidFileBaseData.View.Control;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BaseLibrary;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.Membership;
using WELRITEC.BaseModel.User;
using WELRITEC.Signatures.Common;
using static WELRITEC.SetpNaviPlugins.SetpNaviPluginHelper;
using WELRITEC.SetpNaviPlugins;
using WELRITEC.FrmMessageBox;
using WELRITEC.Signatures.Properties;

namespace WELRITEC.Signatures.View
{
    /// <summary>
    /// 步骤：  投标文件制作 --> 投标文件签章
    /// </summary>
    public partial class FrmSignatureMain : Form, ISetpNaviPluginInterfaceBase
    {
        #region Private Fields
        /// <summary>
        /// Root-level index items bound to tlvBidFile. InitList replaces the whole list, and a
        /// child's parent is found by searching this list for a matching Type.
        /// </summary>
        private List<BidFileIndexItem> _listBidFileIndexItem = new List<BidFileIndexItem>(); //绑定到treelistview中进行显示
        /// <summary>
        /// Path last resolved for the selection. AddSeal checks its extension, so signing only goes
        /// ahead while it ends in .pdf; with the initial empty value AddSeal returns at once.
        /// </summary>
        private string _currentFilePath = ""; //当前选择的文件路径
        /// <summary>
        /// 放大镜根对象
        /// </summary>
        public BidFileIndexItem _selectBidFile = null;
        /// <summary>
        /// 放大镜子对象
        /// </summary>
        public BidFileIndexItem _selectChildBidFile = null;
        /// <summary>
        /// 打开文件路径
        /// </summary>
        private string _openFilePath = "";
        /// <summary>
        /// 定义Sign控件
        /// </summary>
        public CtrlPDFSignature PDFEditorSign = null;
        /// <summary>
        /// 显示行数
        /// </summary>
        private int _itemCount = 20;
        private bool isAutoSet = true;
        /// <summary>
        /// Holds the isSelectFristIndexItem argument only while InitSignature selects a row, and is
        /// set back to true afterwards. tlvBidFile_Click reads it, so the "未导入文件！" message is
        /// suppressed only when InitSignature is re-run with false to keep the current row.
        /// </summary>
        private bool IsSelectFristIndexItem = true;
        /// <summary>
        /// 是否本人扫码签
        /// </summary>
        private bool isWhoScanWhoSign = SettingConfig.SystemConfigManager().GetIsWhoScanWhoSign();
        /// <summary>
        /// 是否允许使用CA
        /// </summary>
        private bool IsShowCASign = true;
        /// <summary>
        /// Whether ctrlTips should show. ShowSelectedBidFile sets it for non-PDF files and InitTip
        /// applies it, including on panel resizes and on Shown.
        /// </summary>
        private bool tipVisible = false;
        private bool isHaveMainFunctions = false;

        #endregion

        #region Public Property

        #region ISetpNaviPluginInterfaceBase 成员

        /// <summary>
        /// The plugin is identified by the form's designer Name.
        /// </summary>
        public string PluginName
        {
            get { return this.Name; }
        }
        /// <summary>
        /// Assigned by the navigation host; no code in this class invokes it.
        /// </summary>
        public StepNaviPluginSendMessage PluginSendMessageEvent { get; set; }


        /// <summary>
        /// Broadcast messages from the navigation host are accepted and ignored.
        /// </summary>
        public void ReceiveMessageEvent(StepNaviBroadMsg stepNaviBroadMsg)
        {

        }

        #endregion

        #endregion

        #region 构造函数
        /// <summary>
        /// 设置窗体样式，双缓冲绘制窗体。未解决窗体移动窗口
        /// 时移动过程显示白色的问题。
        /// </summary>
        public FrmSignatureMain()
        {
            // These three styles together make the form paint itself into an off-screen buffer
            // without a separate background erase, which reduces flicker while it redraws.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            InitializeComponent();

            // Changes only the CA button's colours and image. A button hidden by the rules below
            // keeps the custom look if a later click handler shows it again.
            InitSignBtnColor();
            // CA signing needs a platform PDF type in the system configuration. An empty value
            // hides the button and clears IsShowCASign, which the Shown and click handlers use
            // when they show buttons again.
            if (string.IsNullOrEmpty(SettingConfig.SystemConfigManager().GetPlatformPDFType()))
            {
                IsShowCASign = false;
                btnCASign.Visible = false;
            }
            else
            {
                // Even with a type configured, CA stays hidden when Consts.IsServiceCertDec is set
                // and the setting that allows CA in that mode is off.
                if (!SettingConfig.SystemConfigManager().GetAppSettingsIsAllowUseCAOnServiceCertDec() && Consts.IsServiceCertDec)
                {
                    IsShowCASign = false;
                    btnCASign.Visible = false;
                }
                else
                {
                    IsShowCASign = true;
                    btnCASign.Visible = true;
                }
            }
            // The QR scan buttons need a configured QR code PDF type. When isWhoScanWhoSign is on,
            // only the main scan button shows, because the drop-down arrow that offers other
            // signers is hidden.
            if (string.IsNullOrEmpty(SettingConfig.SystemConfigManager().GetQRCodePDFType()))
            {
                btnScanSign.Visible = false;
                btnOtherScan.Visible = false;
            }
            else
            {
                btnScanSign.Visible = true;
                btnOtherScan.Visible = true;
                if (isWhoScanWhoSign)
                {
                    btnOtherScan.Visible = false;
                }
            }
            // Called directly so that btnCASign is laid out against btnScanSign right after the
            // visibility above is set, without waiting for a VisibleChanged event.
            btnScanSign_VisibleChanged(null, null);

            // The QYS setting hides all three signing buttons whatever was decided above. The
            // counter label and the status column also go blank under it.
            if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsQYS())
            {
                IsShowCASign = false;
                btnCASign.Visible = false;
                btnScanSign.Visible = false;
                btnOtherScan.Visible = false;
            }
            // Hiding the whole toolbar hides every signing button at once, independent of their
            // own Visible flags, and the click handlers never show it again.
            if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsHideSignatureToolbar())
            {
                panTop.Visible = false;
            }
            // NoCASignLimitType.Empty switches signing off the same way QYS does.
            // CalcSignatureCountAndLocation, the status column and LeaveCurrentStep test the same
            // value.
            if (Consts.noCASignLimitType == NoCASignLimitType.Empty)
            {
                IsShowCASign = false;
                btnCASign.Visible = false;
                btnScanSign.Visible = false;
                btnOtherScan.Visible = false;
            }
        }
        #endregion

        #region InitList
        /// <summary>
        /// 绑定到treelistview中进行显示
        /// </summary>
        public void InitList()
        {
            // Reset on every rebuild. InitSignature multiplies it by the row height to size the
            // tree, for example 20 × (35 + 1) = 720 px.
            _itemCount = 20;
            _listBidFileIndexItem = new List<BidFileIndexItem>();
            // The list returned by BidFileList becomes the binding source. The removal below edits
            // that list's child collections in place.
            _listBidFileIndexItem = BidFileIndexHelper.BidFileList();
            // 不招标是否生成投标报价函
            if (Consts.ISNoCaTender && !BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsBidPriceGeneratePDFInNoCA())
            {
                // For a no-CA tender without the bid-price PDF setting, the first child with
                // ChapterType "BidPrice" found under any root is removed and the loop stops, so at
                // most one such child is dropped per call.
                foreach (BidFileIndexItem bidConfigItem in _listBidFileIndexItem)
                {
                    BidFileIndexItem removeConfigBidItem = bidConfigItem.BidFileIndexItemList.Find(o => o.ChapterType == "BidPrice");
                    if (removeConfigBidItem != null)
                    {
                        bidConfigItem.BidFileIndexItemList.Remove(removeConfigBidItem);
                        break;
                    }
                }
            }
        }
        #endregion

        #region InitSignature
        /// <summary>
        /// Runs its whole rebuild through BaseCommonHelper.ControlInvoke on this form. With
        /// isSelectFristIndexItem true it also restores the saved left-panel width and selects row
        /// 0; with false it tries to reselect the previous row index.
        /// </summary>
        public void InitSignature(bool isSelectFristIndexItem = true)
        {
            LogHelper.WriteLog("初始化签章页面1");
            // Captured before the list is rebound, so a refresh that keeps the selection goes back
            // to the same row index, which may not hold the same object after the rebuild. It
            // stays 0 when nothing was selected.
            int currentIndex = 0;
            BaseCommonHelper.ControlInvoke(this, () =>
            {
                if (tlvBidFile.SelectedItem != null)
                {
                    currentIndex = tlvBidFile.SelectedIndex;
                }

                if (isSelectFristIndexItem)
                {
                    // Only full initialisations restore the width that splitter1_SplitterMoved
                    // stored under "SignLeftControlWidth". A stored value of 0 or less falls back
                    // to 300.
                    int width = BidFileIndexHelper.GetFactorLeftControlWidth("SignLeftControlWidth");
                    if (width > 0)
                    {
                        panLeft.Width = width;
                    }
                    else
                    {
                        panLeft.Width = 300;
                    }
                }
                LogHelper.WriteLog("初始化签章页面2");
                InitList();
                LogHelper.WriteLog("初始化签章页面3");
                // Roots are bound first; the tree renderer and getters are attached afterwards on
                // the same control.
                tlvBidFile.SetObjects(_listBidFileIndexItem);
                tlvBidFile.TreeColumnRenderer = treeRendererFactor;

                treeRendererFactor.IsShowLines = false;
                LogHelper.WriteLog("初始化签章页面4");
                #region 投标文件的显示数据准备
                // Installs the getters the tree uses to find and expand children, so it has to run
                // before ExpandAll.
                SetupBidColumn();

                tlvBidFile.ExpandAll();

                LogHelper.WriteLog("加载PDF控件-开始");
                // Creates the signature control only on the first call; later calls re-show and
                // resize the existing one.
                InitPdfCtrl();
                LogHelper.WriteLog("加载PDF控件-结束");

                #endregion

                #region 计算显示签章数量的数据准备
                // Counts root items only, after the list and its status column are ready.
                CalcSignatureCountAndLocation();
                LogHelper.WriteLog("结束签章数量-结束");
                #endregion

                // A RowHeight of -1 falls back to 17, giving 20 × 18 = 360 px.
                tlvBidFile.Height = _itemCount * ((tlvBidFile.RowHeight == -1 ? 17 : tlvBidFile.RowHeight) + 1);

                // With rows present, the click handler is invoked by hand so the selected row is
                // loaded just as a mouse click would load it.
                if (tlvBidFile.Items.Count > 0)
                {
                    IsSelectFristIndexItem = isSelectFristIndexItem;
                    if (isSelectFristIndexItem)
                    {
                        //*默认选中第一项*
                        tlvBidFile.SelectedIndex = 0;
                        // Null sender and args are fine because the handler reads only
                        // tlvBidFile.SelectedObject. It returns early when the selection is the
                        // same object as _selectBidFile or _selectChildBidFile, so reselecting an
                        // unchanged item does not reload it.
                        tlvBidFile_Click(null, null);
                    }
                    else
                    {
                        // An index past the new row count is passed to the list as is.
                        tlvBidFile.SelectedIndex = currentIndex;
                        tlvBidFile_Click(null, null);
                    }
                }
                else
                {
                    //*如果没有文件目录，就删除签章控件*
                    if (PDFEditorSign != null)
                    {
                        // With no rows the open document is closed and signing is disabled. When
                        // the control was never created, nothing here changes.
                        PDFEditorSign.ClosePDFFile();
                        pnlPdf.Visible = true;
                        //*如果没有文件目录，签章按钮禁止点击*
                        btnSignature.ButtonEnabled = false;
                    }
                }
                // From now on, user clicks on a missing file show the "未导入文件！" message again.
                IsSelectFristIndexItem = true;
                SetDisplayText();
            }, false);
        }
        #endregion

        /// <summary>
        /// Colours are read as comma-separated "R,G,B" strings, for example "255,102,0" gives
        /// Color.FromArgb(255, 102, 0). Both strings are parsed before any property is set, so a
        /// malformed value in either leaves the button completely unchanged and is only logged.
        /// </summary>
        private void InitSignBtnColor()
        {
            if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsCustomCASignBtnColor())
            {
                try
                {
                    string backcolor = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetCASignBackColor();
                    Color back = Color.FromArgb(int.Parse(backcolor.Split(',')[0]), int.Parse(backcolor.Split(',')[1]), int.Parse(backcolor.Split(',')[2]));
                    string forecolor = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetCASignForeColor();
                    Color fore = Color.FromArgb(int.Parse(forecolor.Split(',')[0]), int.Parse(forecolor.Split(',')[1]), int.Parse(forecolor.Split(',')[2]));
                    btnCASign.BackColor = back;
                    btnCASign.ForeColor = fore;
                    btnCASign.FlatAppearance.BorderColor = back;
                    btnCASign.FlatAppearance.MouseDownBackColor = back;
                    btnCASign.FlatAppearance.MouseOverBackColor = back;
                    // The white CA icon goes with the custom colours instead of the designer's
                    // default image.
                    btnCASign.Image = Resources.uCAWhite;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("自定义CA签章按钮颜色错误：" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 计算以及未签章的数量和位置
        /// </summary>
        private void CalcSignatureCountAndLocation()
        {
            // Under QYS or NoCASignLimitType.Empty the label is hidden and counting is skipped, so
            // its text stays as it was.
            if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsQYS())
            {
                lblSignatureCount.Visible = false;
                return;
            }
            if (Consts.noCASignLimitType == NoCASignLimitType.Empty)
            {
                lblSignatureCount.Visible = false;
                return;
            }
            int hasNotSignCount = 0;
            int hasSignCount = 0;
            // Only roots that are PDF files are counted: hasSignCount counts all of them, and
            // hasNotSignCount those whose IsHaveSignature is not exactly "true". For example,
            // three PDF roots with one signed give "共3个,2个未签章". Zero unsigned, including zero PDF
            // roots, gives "文件已有签章".
            foreach (BidFileIndexItem bidFileIndexItem in _listBidFileIndexItem)
            {
                if (bidFileIndexItem.IsPDFFile())
                {
                    hasSignCount++;
                    if (bidFileIndexItem.IsHaveSignature != "true")
                    {
                        hasNotSignCount++;
                    }
                }
            }
            lblSignatureCount.Text = string.Empty;
            if (hasNotSignCount == 0)
            {
                lblSignatureCount.Text = "文件已有签章";
            }
            else
            {
                lblSignatureCount.Text = "共" + hasSignCount.ToString() + "个," + hasNotSignCount.ToString() + "个未签章";
            }
            // The label is AutoSize, so its Width already fits the new text. It is right-aligned
            // 20 px from panelEx3's edge: a 375 px panel and a 120 px label give X = 235.
            int lblWidth = lblSignatureCount.Width;
            lblSignatureCount.Location = new Point(panelEx3.Width - lblWidth - 20, lblSignatureCount.Location.Y);

            hasNotSignCount = 0;
            hasSignCount = 0;
        }

        #region SetupBidColumn
        /// <summary>
        /// 投标文件的显示数据准备
        /// </summary>
        private void SetupBidColumn()
        {
            // The name column shows the item's Name; non-item rows get null.
            olvColName.AspectGetter = delegate (object x)
            {
                BidFileIndexItem bifi = x as BidFileIndexItem;
                if (bifi == null)
                {
                    return null;
                }
                else
                {
                    string ext = Path.GetExtension((string)bifi.FileName)?.ToLower();

                    return bifi.Name;
                }

            };
            // 将对应的ImageList设置个数与查找模式
            SysImageListHelper imageListHelper = new SysImageListHelper(tlvBidFile);

            // Installs the image getter for the name column and the status renderer for the second
            // column.
            SetTreeImage();

            // In folder collection mode with the multi-level tree setting, a node is expandable
            // only when it has children. Otherwise every node is expandable except the four
            // qualification and attached-table chapter types, including nodes without children.
            tlvBidFile.CanExpandGetter = delegate (Object x)
            {
                BidFileIndexItem fi = x as BidFileIndexItem;
                if (fi == null)
                {
                    return false;
                }
                else
                {
                    if (Consts.CollectFileMethod == CollectFileMethodEnum.Folder && BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseMultiLevelTree())
                    {
                        return (fi.BidFileIndexItemList.Count == 0) ? false : true;
                    }
                    else
                    {
                        return !(fi.ChapterType == Consts.EnterpriseQualificationNodeName || fi.ChapterType == Consts.TEC_EnterpriseQualificationNodeName || fi.ChapterType == Consts.Honor_EnterpriseQualificationNodeName || fi.ChapterType == Consts.BidAttacedTableNodeName);
                    }
                }
            };
            // Returns the item's live child list, so the removal made in InitList shows here. A
            // null or empty list yields a new empty ArrayList.
            tlvBidFile.ChildrenGetter = delegate (object x)
            {
                BidFileIndexItem fi = x as BidFileIndexItem;
                if (fi == null)
                {
                    return new ArrayList();
                }
                else
                {
                    if (fi.BidFileIndexItemList != null && fi.BidFileIndexItemList.Count > 0)
                    {
                        return fi.BidFileIndexItemList;
                    }
                    else
                    {
                        return new ArrayList();
                    }
                }
            };
        }
        #endregion

        /// <summary>
        /// Installs the icon getter for the name column and the signed/unsigned status getter for
        /// the second column. Both are evaluated per row by the list, so file-system checks and
        /// settings lookups happen each time a row is drawn.
        /// </summary>
        private void SetTreeImage()
        {
            #region 指定不同状态下节点展开图像
            olvColName.ImageGetter = delegate (object x)
            {
                BidFileIndexItem bifi = x as BidFileIndexItem;
                if (bifi == null)
                {
                    return null;
                }
                else
                {
                    // A root gets "Root.png" when any child has FileSize > 0 or has a file under
                    // BidEditPath named FileId plus the extension of FileName. For example, FileId
                    // "a1" with FileName "x.pdf" checks BidEditPath\a1.pdf. Otherwise the root
                    // gets "TreeCategory.png".
                    if (bifi.IsRootNode)
                    {
                        foreach (BidFileIndexItem childNode in bifi.BidFileIndexItemList)
                        {
                            if ((childNode.FileSize > 0) || (string.IsNullOrEmpty((string)childNode.FileName) == false && string.IsNullOrEmpty(childNode.FileId) == false && File.Exists(Path.Combine(Consts.BidEditPath, childNode.FileId + Path.GetExtension((string)childNode.FileName)))))
                            {
                                return imageList1.Images["Root.png"];
                            }
                        }
                        return imageList1.Images["TreeCategory.png"];
                    }
                    else if (bifi.Id == Consts.AttachmentListTypeName && bifi.Name == (CData)Consts.AttachmentListTypeName)
                    {
                        // The attachment list node is recognised by both Id and Name equalling
                        // AttachmentListTypeName.
                        return imageList1.Images["AttachmentBlue.png"];
                    }
                    else
                    {
                        // Only items with PageNumInGenerateFile 0 get an icon by file type,
                        // matched on the lowercased extension of FileNameWithExt. Items that point
                        // at a page of a generated file, and extensions not listed (.docx, for
                        // example), fall through to "Round.png".
                        if (bifi.PageNumInGenerateFile == 0)
                        {
                            string fileNameWithExt = bifi.FileNameWithExt;
                            if (!string.IsNullOrEmpty(fileNameWithExt))
                            {
                                string filePath = Path.Combine(Consts.BidEditPath, bifi.FileNameWithExt);
                                string ext = Path.GetExtension(filePath).ToLower();
                                switch (ext)
                                {
                                    case ".doc":
                                        {
                                            return imageList1.Images["doc.png"];
                                        }
                                    case ".png":
                                        {
                                            return imageList1.Images["png.png"];
                                        }
                                    case ".jpg":
                                        {
                                            return imageList1.Images["jpg.png"];
                                        }
                                    case ".pdf":
                                        {
                                            return imageList1.Images["pdf.png"];
                                        }
                                    case ".xls":
                                        {
                                            return imageList1.Images["excel.png"];
                                        }
                                    case ".xlsx":
                                        {
                                            return imageList1.Images["excel.png"];
                                        }
                                    case ".dwg":
                                        {
                                            return imageList1.Images["dwg.png"];
                                        }
                                    case ".zip":
                                    case ".rar":
                                        {
                                            return imageList1.Images["zip.png"];
                                        }
                                    case ".ppt":
                                    case ".pptx":
                                        {
                                            return imageList1.Images["ppt.png"];
                                        }
                                    case ".mp4":
                                    case ".wmv":
                                    case ".avi":
                                    case ".flv":
                                    case ".mov":
                                    case ".mpg":
                                    case ".mpeg":
                                        {
                                            return imageList1.Images["sp.png"];
                                        }
                                }
                            }
                        }
                        return imageList1.Images["Round.png"];
                    }
                }

            };
            #endregion
            // One renderer instance is shared by all rows and maps each SignedStatus value to an
            // image, a caption and a colour.
            var flagRenderForBg = new FlagRendererEx();
            flagRenderForBg.Add(SignedStatus.Signed, Resources.signed, "已签章", Color.Green);//添加状态：已签章
            flagRenderForBg.Add(SignedStatus.UnSigned, Resources.unSigned, "未签章", Color.Red);//添加状态：未签章

            olvColFileName.AspectGetter = delegate (object x)
            {
                BidFileIndexItem bifi = x as BidFileIndexItem;
                if (bifi == null)
                {
                    return null;
                }
                else
                {
                    // The status column is blank under QYS or NoCASignLimitType.Empty.
                    if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsQYS())
                    {
                        return null;
                    }
                    if (Consts.noCASignLimitType == NoCASignLimitType.Empty)
                    {
                        return null;
                    }
                    // Only root PDF items show a status. The renderer is attached from inside the
                    // getter the first time such a row is evaluated. Technology files are left
                    // blank when the tender includes a non-public part.
                    if (bifi.IsRootNode)
                    {
                        if (bifi.IsPDFFile() == true)
                        {
                            olvColFileName.Renderer = flagRenderForBg;
                            if (Consts.IsIncludeNotPublicBid && bifi.IsTechnologyFile)
                            {
                                return null;
                            }
                            if (bifi.IsHaveSignature == "true")
                            {
                                return SignedStatus.Signed;
                            }
                            else
                            {
                                return SignedStatus.UnSigned;
                            }

                        }
                    }
                    return null;//图标框
                }
            };
        }

        #region 初始化Sign控件
        /// <summary>
        /// Creates the control only when PDFEditorSign is null. If its construction throws, the
        /// field stays null, the message box shows the error, and tlvBidFile_Click later shows
        /// lblShowNoPdf instead of loading files.
        /// </summary>
        private void InitPdfCtrl()
        {
            try
            {
                if (PDFEditorSign == null)
                {
                    PDFEditorSign = new CtrlPDFSignature();
                    if (PDFEditorSign != null)
                    {
                        // Removing before adding keeps exactly one subscription of each handler on
                        // the instance.
                        PDFEditorSign.OnAddSignature -= PDFEditorSign_OnAddSignature;
                        PDFEditorSign.OnAddSignature += PDFEditorSign_OnAddSignature;

                        PDFEditorSign.OnDelSignature -= PDFEditorSign_OnDelSignature;
                        PDFEditorSign.OnDelSignature += PDFEditorSign_OnDelSignature;

                        if (Consts.ISNoCaTender)
                        {
                            // No-CA tenders open the control in preview mode.
                            PDFEditorSign.SetPreview();
                        }
                        // Adding the control to pnlPdf has to happen on the thread that owns the
                        // control's handle, so the call is marshalled when needed.
                        if (PDFEditorSign.InvokeRequired)
                        {
                            PDFEditorSign.Invoke(new Action(() =>
                            {
                                ShowEmptyPdfControl();
                            }));
                        }
                        else
                        {
                            ShowEmptyPdfControl();
                        }
                    }
                }
                else
                {
                    ShowEmptyPdfControl();
                }
                // Reapplies the rule that, in who-scans-who-signs mode, no other signer can be
                // chosen.
                if (isWhoScanWhoSign)
                {
                    btnOtherScan.Visible = false;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 关闭连续签章状态
        /// </summary>
        public void StopContinuousSign()
        {
            // Safe to call before the control exists; does nothing in that case.
            if (PDFEditorSign != null)
            {
                PDFEditorSign.StopContinuousSign();
            }
        }

        /// <summary>
        /// 加载PDF父控件
        /// </summary>
        private void ShowEmptyPdfControl()
        {
            // Adds the control to pnlPdf only once and sizes it to the panel. pnlPdf_SizeChanged
            // keeps the size in step afterwards. Failures are only logged.
            try
            {
                if (PDFEditorSign != null)
                {
                    PDFEditorSign.Visible = true;
                    if (!pnlPdf.Controls.Contains(PDFEditorSign))
                    {
                        pnlPdf.Controls.Add(PDFEditorSign);
                    }
                    PDFEditorSign.Size = pnlPdf.Size;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("设置PDF控件属性出错", ex);
            }
        } 
        #endregion

        #region 右侧显示内容
        /// <summary>
        /// 文件显示区域
        /// </summary>
        /// <param name="bii">投标文件向导中选中的文件</param>
        /// <param name="page">跳转到的目标页面</param>
        private void ShowSelectedBidFile(BidFileIndexItem bii, int page = 0)
        {
            // The file is looked for first as BidEditPath\FileName and then as BidEditPath\FileId
            // plus the FileName extension. For example, "tech.pdf" with FileId "7f" tries
            // ...\tech.pdf, then ...\7f.pdf. If neither exists, the control is hidden and the
            // method returns with _currentFilePath left at the second path.
            tipVisible = false;
            ctrlTips.Visible = false;
            if (bii != null)
            {
                string ext = Path.GetExtension((string)bii.FileName).ToLower();
                _currentFilePath = Consts.BidEditPath + "\\" + (string)bii.FileName;
                //*选中的文件不存在则返回且显示片空白*
                if (!File.Exists(_currentFilePath))
                {
                    _currentFilePath = Consts.BidEditPath + "\\" + bii.FileId + ext;
                    if (!File.Exists(_currentFilePath))
                    {
                        PDFEditorSign.Visible = false;
                    
                        return;
                    }
                }
                // Only PDFs are loaded and enable signing; other types show the tips box with the
                // path found above, used by lblOpenFileByDefaultExe_Click.
                if (ext.ToLower() == ".pdf")
                {
                    btnSignature.ButtonEnabled = true;
                    PDFEditorSign.Visible = true;
                    if (!pnlPdf.Controls.Contains(PDFEditorSign))
                    {
                        // Used only when the control is not yet in the panel, such as after an
                        // InitPdfCtrl failure. It docks the control to fill pnlPdf.
                        ControlDockUtil.DockFillTo(PDFEditorSign, pnlPdf);
                    }
                    ShowPdfFile(_currentFilePath, page);
                    // Runs after loading because it reads the watermark and signature count from
                    // the document now open in the control.
                    EditSignatureAndWaterMarkStatus(bii);
                    tlvBidFile.Focus();
                }
                else
                {
                    if (PDFEditorSign != null)
                    {
                        PDFEditorSign.Visible = false;
                    }
                    // Kept so lblOpenFileByDefaultExe_Click can open the same file in its default
                    // program.
                    _openFilePath = _currentFilePath;

                    btnSignature.ButtonEnabled = false;
                    BidFileIndexHelper.SetControlVisible(pnlPdf, false);
                    // The tips box gets the file name and its resolved path. InitTip then
                    // positions it and shows it, because tipVisible was just set.
                    ctrlTips.InitTip("", (string)bii.FileName, true, _openFilePath);
                    tipVisible = true;
                    InitTip();
                }
            }
        }
        /// <summary>
        /// Watermark and signature flags live on root items. For a child, the root is the one whose
        /// Type equals ChangeBidFileIndexItemType of the child's Type. Any failure, such as no
        /// matching root, is logged and reported to the user in a modal message.
        /// </summary>
        private void EditSignatureAndWaterMarkStatus(BidFileIndexItem bii)
        {
            try
            {
                BidFileIndexItem parentBii = bii;
                if (!bii.IsRootNode)
                {//如果当前选择的是子节点 则需要修改父节点的信息
                    parentBii = _listBidFileIndexItem.Find(x => x.Type == BidFileIndexHelper.ChangeBidFileIndexItemType(bii.Type) && x.IsRootNode);
                }
                // DocProps.xml is read on every call; its BidFileGuid is the watermark text for
                // type "01".
                string docPropPath = Path.Combine(Consts.BidEditPath, "DocProps.xml");
                DocProps docprops = XmlSerializerHelper.DeserializerFromFile<DocProps>(docPropPath);
                string watermarktype = SettingConfig.SystemConfigManager().GetAppSettingsWatermarkType();
                // Type "00" means no watermark. "01" stamps BidFileGuid and "02" stamps the
                // configured text. A root is stamped only while IsHaveWaterMark is null or
                // "false", so each root is watermarked once.
                if (watermarktype != "00")
                {
                    if (parentBii.IsHaveWaterMark == null || parentBii.IsHaveWaterMark == "false")
                    {
                        bool iswatermarked = false;
                        if (watermarktype == "01")
                        {
                            iswatermarked = PDFEditorSign.AddWaterMark(docprops.BidFileGuid);
                        }
                        else if (watermarktype == "02")
                        {
                            string watermarkcontent = SettingConfig.SystemConfigManager().GetAppSettingsWatermarkContent();
                            iswatermarked = PDFEditorSign.AddWaterMark(watermarkcontent);
                        }
                        if (iswatermarked)
                        {
                            parentBii.IsHaveWaterMark = "true";
                            ChangeIsHaveSignatureAttr(parentBii);
                        }
                    }
                }

                // This path only ever raises the flag to "true". Clearing it happens in
                // PDFEditorSign_OnDelSignature.
                int currentFileSignCount = PDFEditorSign.GetSignatureCount();
                if (currentFileSignCount > 0)
                {
                    if (parentBii.IsHaveSignature != "true")
                    {
                        parentBii.IsHaveSignature = "true";
                        BidFileIndexHelper.HasSignature = true;
                        // Order matters: the root list is saved, then the flag is copied into the
                        // tree list and its children, and only then is the row redrawn and the
                        // counter recounted.
                        BidFileIndexHelper.SaveBidFileIndexItemList();
                        ChangeIsHaveSignatureAttr(parentBii);
                        tlvBidFile.RefreshItem(tlvBidFile.SelectedItem);
                        CalcSignatureCountAndLocation();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("修改签章和水印的状态失败：", ex);
                FrmMessage.ShowModal("签章和水印的状态修改失败。");
            }
        }
        /// <summary>
        /// Copies both flags to the item in BidFileIndexHelper.BidFileIndexItemList whose Type
        /// matches the converted Type, and to each of its children. It then saves the tree list and
        /// reloads bidFileIndexItemListWithAttachmentListEnd from BidFileList. Any failure,
        /// including no match, is only logged.
        /// </summary>
        private void ChangeIsHaveSignatureAttr(BidFileIndexItem bii)
        {
            try
            {
                BidFileIndexItem parentBii = BidFileIndexHelper.BidFileIndexItemList.Find(x => BidFileIndexHelper.ChangeBidFileIndexItemType(bii.Type) == x.Type);
                parentBii.IsHaveSignature = bii.IsHaveSignature;
                parentBii.IsHaveWaterMark = bii.IsHaveWaterMark;
                foreach (BidFileIndexItem item in parentBii.BidFileIndexItemList)
                {//子节点的签章与水印的状态要与父节点的一致
                    item.IsHaveSignature = bii.IsHaveSignature;
                    item.IsHaveWaterMark = bii.IsHaveWaterMark;
                }
                BidFileIndexHelper.SaveBidFileIndexItemTreeList();
                BidFileIndexHelper.bidFileIndexItemListWithAttachmentListEnd = BidFileIndexHelper.BidFileList();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("修改签章和水印的状态失败：", ex);
            }
        }
        #endregion
        #region 显示PDF文件
        /// <summary>
        /// 显示PDF文件
        /// </summary>
        /// <param name="path">PDF文件路径</param>
        private void ShowPdfFile(string path, int page = 0)
        {
            // The page is applied only when loading succeeds and page is 0 or more. A missing path
            // closes the current document instead. On an exception, the control is re-added and
            // resized, and the exception is logged.
            try
            {

                if (File.Exists(path))
                {
                    if (PDFEditorSign.LoadPDFFile(path))
                    {
                        if (page >= 0)
                            PDFEditorSign.SetCurrentPage(page);
                    }
                }
                else
                {
                    if (PDFEditorSign != null)
                    {
                        PDFEditorSign.ClosePDFFile();
                    }
                }
            }
            catch (System.Exception ex)
            {
                ShowEmptyPdfControl();
                LogHelper.WriteLog("显示PDF文件出错", ex);
            }
        }

        #endregion

        /// <summary>
        /// 如果是从撤章界面打开的文档确保切换tab时要提醒是否保存或者另存
        /// </summary>
        public void SaveDoc()
        {
            // Called after each load in tlvBidFile_Click and first thing in LeaveCurrentStep. Does
            // nothing before the control exists.
            if (PDFEditorSign != null)
                PDFEditorSign.CheckSeal();
        }
        #region 数据操练
        /// <summary>
        /// 添加签章成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PDFEditorSign_OnAddSignature(object sender, ControlEventArgs e)
        {
            // Counts either common seals only or all signatures, depending on the setting. A count
            // of 0 records nothing. The flag is stored on _selectBidFile, which is always the root
            // item, even when a child row is selected.
            int count = 0;
            if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsSignatureByCommonSealCount())
            {
                count = PDFEditorSign.GetCommonSealCount();
            }
            else
            {
                count = PDFEditorSign.GetSignatureCount();
            }
            if (count > 0)
            {
                if (tlvBidFile.SelectedItem != null)
                {
                    if (_selectBidFile.IsHaveSignature != "true")
                    {
                        _selectBidFile.IsHaveSignature = "true";
                        BidFileIndexHelper.HasSignature = true;
                        // If saving the root list fails, the flag stays set in memory but is not
                        // copied to the tree list, and the user is asked to revoke and sign again.
                        if (BidFileIndexHelper.SaveBidFileIndexItemList())
                        {
                            ChangeIsHaveSignatureAttr(_selectBidFile);
                            tlvBidFile.RefreshObject(_selectBidFile);
                            CalcSignatureCountAndLocation();

                        }
                        else
                        {
                            LogHelper.WriteLog("签章时保存根节点列表文件失败！");
                            FrmMessage.ShowModal("签章状态保存失败，请撤章后重新签章再试！");
                        }
                    }

                    // Runs on every counted signature, even when the flag was already "true", so
                    // each new seal updates the modify time and the document property encrypt
                    // attribute.
                    _selectBidFile.FileModifyTime = DateTime.Now;
                    BidFileIndexHelper.SetDocPropEncryptAttr(true);
                }
            }
        }
        /// <summary>
        /// 撤章成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PDFEditorSign_OnDelSignature(object sender, ControlEventArgs e)
        {
            // The flag is recomputed from all signatures rather than common seals, so removing the
            // last one brings it back to "false". The lists are saved and the flag copied on every
            // delete, whether or not it changed.
            if (tlvBidFile.SelectedItem != null)
            {
                int count = PDFEditorSign.GetSignatureCount();
                if (count > 0)
                {
                    _selectBidFile.IsHaveSignature = "true";
                }
                else
                {
                    _selectBidFile.IsHaveSignature = "false";
                }

                BidFileIndexHelper.HasSignature = true;
                BidFileIndexHelper.SaveBidFileIndexItemList();
                ChangeIsHaveSignatureAttr(_selectBidFile);
                tlvBidFile.RefreshObject(_selectBidFile);
                CalcSignatureCountAndLocation();
                _selectBidFile.FileModifyTime = DateTime.Now;
                BidFileIndexHelper.SetDocPropEncryptAttr(true);
            }
        }
        #endregion

        /// <summary>
        /// Keeps the signature control the size of the panel and re-centres the tips box, then
        /// repaints both sides.
        /// </summary>
        private void pnlPdf_SizeChanged(object sender, EventArgs e)
        {
            if (null != PDFEditorSign)
            {
                PDFEditorSign.Size = pnlPdf.Size;
            }
            InitTip();
            pnlPdf.Refresh();
            tlvBidFile.Refresh();
        }


        #region 菜单操作

        /// <summary>
        /// Opens the non-PDF file from ShowSelectedBidFile with its default program through the
        /// shell. Does nothing if the file no longer exists.
        /// </summary>
        private void lblOpenFileByDefaultExe_Click(object sender, EventArgs e)
        {
            if (File.Exists(_openFilePath))
            {
                System.Diagnostics.Process.Start(_openFilePath);
            }
        }


        #endregion

        /// <summary>
        /// Loads whatever row is selected. Clicking the item that is already current returns early.
        /// Only SEHException is caught here, and it is logged.
        /// </summary>
        private void tlvBidFile_Click(object sender, EventArgs e)
        {
            try
            {
                #region 右侧显示内容
                if (tlvBidFile.SelectedObject != null)
                {
                    //如果还在初始化或初始化异常导致签章控件为空则不让点击文件
                    if (PDFEditorSign == null)
                    {
                        NoPdfControl();
                        return;
                    }
                    // The first branch handles child-style rows: leaves, the four qualification
                    // and attached-table chapter types, or any row when the multi-level tree
                    // setting is on. These show a page of their parent's generated PDF or their
                    // own file. Other rows are roots with children and show their own file.
                    BidFileIndexItem documentInfo = (BidFileIndexItem)tlvBidFile.SelectedObject;
                    //如果是放大镜子节点
                    if ((documentInfo != null && documentInfo.BidFileIndexItemList != null && documentInfo.BidFileIndexItemList.Count == 0) || (documentInfo.ChapterType == Consts.EnterpriseQualificationNodeName || documentInfo.ChapterType == Consts.TEC_EnterpriseQualificationNodeName || documentInfo.ChapterType == Consts.Honor_EnterpriseQualificationNodeName || documentInfo.ChapterType == Consts.BidAttacedTableNodeName) || BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseMultiLevelTree())
                    {
                        if (_selectChildBidFile == documentInfo)
                        {
                            return;
                        }
                        // The parent is found in the root list by the converted Type, and its file
                        // becomes the document to sign.
                        _selectChildBidFile = documentInfo;
                        //获得父节点
                        BidFileIndexItem bii = _listBidFileIndexItem.Find(m => m.Type == BidFileIndexHelper.ChangeBidFileIndexItemType(documentInfo.Type));
                        if (bii != null)
                        {
                            _currentFilePath = Consts.BidEditPath + "\\" + (string)bii.FileName;
                            _selectBidFile = bii;
                            // Comparing against the control's open file avoids reloading when
                            // moving between children of the same parent; only the page changes
                            // then.
                            if (PDFEditorSign.PdfFile != _currentFilePath)
                            {
                                //*选中的文件不存在则返回且显示片空白*
                                if (!File.Exists(_currentFilePath))
                                {
                                    // A missing parent file hides every control in pnlPdf,
                                    // lblShowNoPdf included.
                                    foreach (Control control in pnlPdf.Controls)
                                    {
                                        control.Visible = false;
                                    }
                                    if (IsSelectFristIndexItem)
                                    {
                                        FrmMessage.ShowModal("未导入文件！");
                                    }
                                    return;
                                }
                                
                                PDFEditorSign.LoadPDFFile(_currentFilePath);
                                EditSignatureAndWaterMarkStatus(documentInfo);
                                SaveDoc();
                            }
                            // Buttons are hidden for technology files when the tender includes a
                            // non-public part, under NoCASignLimitType.Empty, and under QYS.
                            // Otherwise the constructor's rules are reapplied, with the CA rules
                            // already folded into IsShowCASign. A toolbar hidden by configuration
                            // stays hidden.
                            if (!(!(Consts.IsIncludeNotPublicBid && _selectBidFile.IsTechnologyFile) && (Consts.noCASignLimitType != NoCASignLimitType.Empty)) || BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsQYS())
                            {
                                btnCASign.Visible = false;
                                btnScanSign.Visible = false;
                                btnOtherScan.Visible = false;
                            }
                            else
                            {
                                btnCASign.Visible = IsShowCASign;

                                if (string.IsNullOrEmpty(SettingConfig.SystemConfigManager().GetQRCodePDFType()))
                                {
                                    btnScanSign.Visible = false;
                                    btnOtherScan.Visible = false;
                                }
                                else
                                {
                                    btnScanSign.Visible = true;
                                    btnOtherScan.Visible = true;
                                    if (isWhoScanWhoSign)
                                    {
                                        btnOtherScan.Visible = false;
                                    }
                                }
                            }
                            // Page 0 means the child has its own file, which ShowSelectedBidFile
                            // loads. Any other value is a page in the parent's generated PDF, so
                            // that page is shown and signing is enabled.
                            if (documentInfo.PageNumInGenerateFile == 0)
                            {
                                pnlPdf.Visible = false;
                                ShowSelectedBidFile(documentInfo, 0);
                            }
                            else
                            {
                                this.pnlPdf.Visible = true;
                                //*解禁签章按钮*
                                btnSignature.ButtonEnabled = true;
                                this.PDFEditorSign.SetCurrentPage(documentInfo.PageNumInGenerateFile);
                                PDFEditorSign.Visible = true;
                                PDFEditorSign.BringToFront();
                                pnlPdf.Visible = true;
                                pnlPdf.BringToFront();
                                EditSignatureAndWaterMarkStatus(documentInfo);
                                SaveDoc();
                            }


                        }
                    }
                    else
                    {
                        // Clearing the child selection makes the next child click load again, even
                        // for a child that was current before.
                        _selectChildBidFile = null;
                        if (_selectBidFile == documentInfo)
                        {
                            return;
                        }

                        _selectBidFile = documentInfo;//点击的是父节点 所以此世首都的节点就是点击的父节点
                        // A root without a file only hides the panel; the control keeps the
                        // previous document.
                        if (documentInfo.FileName == null)
                        {
                            pnlPdf.Visible = false;
                            return;
                        }
                        else
                        {
                            pnlPdf.Visible = true;
                        }
                        // Continuous signing is stopped before switching, so it does not carry
                        // over to the next document.
                        StopContinuousSign();
                        ShowSelectedBidFile(documentInfo, 0);

                        SaveDoc();
                    }
                }
                #endregion
            }
            catch (SEHException ex)
            {
                LogHelper.WriteLog("出现程序外异常 点击节点", ex);
            }
        }

        /// <summary>
        /// Centres the "install control" label over the panel. With a 775 × 682 panel and a 212 ×
        /// 27 label, integer division gives (281, 327).
        /// </summary>
        private void NoPdfControl()
        {
            lblShowNoPdf.Visible = true;
            lblShowNoPdf.Location = new Point((pnlPdf.Width - lblShowNoPdf.Width) / 2, (pnlPdf.Height - lblShowNoPdf.Height) / 2);
            lblShowNoPdf.BringToFront();
        }

        /// <summary>
        /// Returning false vetoes the selection change. The row under the mouse (MouseMoveHitTest)
        /// is checked rather than the OlvHit argument, so attachment root nodes can be expanded but
        /// never selected. An SEHException also vetoes the change.
        /// </summary>
        private bool tlvBidFile_BeforeSelectedIndexChanged(object sender, object OlvHit)
        {
            try
            {
                BidFileIndexItem documentInfo = tlvBidFile.MouseMoveHitTest.RowObject as BidFileIndexItem;
                //附件目录节点只能作为展开用，不作为被选中处理
                if (BidFileIndexHelper.IsAttachmentRootNode(documentInfo))
                {
                    return false;
                }
                return true;
            }
            catch (SEHException ex)
            {
                LogHelper.WriteLog("出现程序外异常 切换前", ex);
                return false;
            }
        }

        /// <summary>
        /// Shows the hand cursor over selectable rows. Over an attachment root node it returns
        /// without setting the cursor, so the cursor stays as it was.
        /// </summary>
        private void tlvBidFile_CellOver(object sender, CellOverEventArgs e)
        {
            if (e.Model != null)
            {
                BidFileIndexItem documentInfo = e.Model as BidFileIndexItem;
                //附件目录节点只能作为展开用，不作为被选中处理
                if (BidFileIndexHelper.IsAttachmentRootNode(documentInfo))
                {
                    return;
                }
            }
            tlvBidFile.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Saves the new left width so the next full InitSignature restores it.
        /// </summary>
        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            int width = panLeft.Width;
            BidFileIndexHelper.SetAppSettingsKeyValue("SignLeftControlWidth", width.ToString());
        }

        /// <summary>
        /// Runs the full initialisation with the first row selected, then reapplies the button
        /// rule. The null check on _selectBidFile covers the case of no rows. InitTip runs last so
        /// the tips box matches tipVisible.
        /// </summary>
        private void FrmSignatureMain_Shown(object sender, EventArgs e)
        {
            InitSignature();
            if (!(!(Consts.IsIncludeNotPublicBid && _selectBidFile != null && _selectBidFile.IsTechnologyFile) && (Consts.noCASignLimitType != NoCASignLimitType.Empty)) || BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsQYS())
            {
                btnCASign.Visible = false;
                btnScanSign.Visible = false;
                btnOtherScan.Visible = false;
            }
            else
            {
                btnCASign.Visible = IsShowCASign;

                if (string.IsNullOrEmpty(SettingConfig.SystemConfigManager().GetQRCodePDFType()))
                {
                    btnScanSign.Visible = false;
                    btnOtherScan.Visible = false;
                }
                else
                {
                    btnScanSign.Visible = true;
                    btnOtherScan.Visible = true;
                    if (isWhoScanWhoSign)
                    {
                        btnOtherScan.Visible = false;
                    }
                }
            }
            InitTip();
        }

        /// <summary>
        /// btnScanSign and the "myself" menu item both sign by QR code, type "01".
        /// </summary>
        private void btnScanSign_Click(object sender, EventArgs e)
        {
            AddSeal("01");
        }

        /// <summary>
        /// btnCASign and the hidden btnSignature both sign with a hardware CA, type "00".
        /// </summary>
        private void btnSignature_Click(object sender, EventArgs e)
        {
            AddSeal("00");
        }
        /// <summary>
        /// When no authenticated login exists and the membership provider has no account, an
        /// account is built from the Consts values before signing. An existing provider account is
        /// left as is.
        /// </summary>
        private void AddSeal(string signType)
        {
            string ext = Path.GetExtension(_currentFilePath).ToLower();
            if (ext.ToLower() != ".pdf")
                return;

            if (PDFEditorSign != null)
            {
                try
                {
                    AuthenticationInfo loginAccount = AuthenticationHelper.GetAuthenticationInfoInfo();
                    if (loginAccount == null || !loginAccount.IsAuthenticated)
                    {
                        if (Membership.Membership.MembershipProvider.LoginAccount == null)
                        {
                            Membership.Membership.MembershipProvider.LoginAccount = new UserInfo();
                            Membership.Membership._userInfo = Membership.Membership.MembershipProvider.LoginAccount;
                            Membership.Membership.MembershipProvider.LoginAccount.UserName = Consts.UserId;
                            Membership.Membership.MembershipProvider.LoginAccount.AccessToken = Consts.AccessToken;
                            Membership.Membership.MembershipProvider.LoginAccount.OrgCode = Consts.OrgCode;
                            Membership.Membership.MembershipProvider.LoginAccount.OrganizationName = Consts.OrganizationName;
                        }
                    }
                    // The seal call's result is not used. The counter is recomputed afterwards
                    // even when the call throws, and the exception is logged.
                    if (signType == "01")
                    {
                        bool result = PDFEditorSign.AddSealByQRCode();
                    }
                    else
                    {
                        bool result = PDFEditorSign.AddSealByCA();
                    }
                }
                catch(System.Exception ex)
                {
                    LogHelper.WriteLog("签章时异常AddSeal：", ex);
                }
                CalcSignatureCountAndLocation();
            }
            else
            {
                MessageBox.Show("签章控件加载失败！");
            }
        }

        /// <summary>
        /// Signs on behalf of another person through a QR scan. Each distinct SignUserId gets one
        /// menu entry. A repeat scan of the same user only replaces the stored ScanUserInfo on the
        /// existing entry and keeps its text.
        /// </summary>
        private void tsmiOtherSign_Click(object sender, EventArgs e)
        {
            if (PDFEditorSign != null)
            {
                ScanUserInfo scanUserInfo = null;
                PDFEditorSign.AddSealByOthers(Consts.AccessToken, out scanUserInfo);
                if (scanUserInfo != null)
                {
                    foreach (System.Windows.Forms.ToolStripMenuItem item in cmsScanSignuture.Items)
                    {
                        if (item.Tag is ScanUserInfo)
                        {
                            ScanUserInfo scan = item.Tag as ScanUserInfo;
                            if (scan.SignUserId == scanUserInfo.SignUserId)
                            {
                                item.Tag = scanUserInfo;
                                return;
                            }
                        }
                    }
                    System.Windows.Forms.ToolStripMenuItem toolStrip = new System.Windows.Forms.ToolStripMenuItem();
                    toolStrip.Tag = scanUserInfo;
                    toolStrip.Text = scanUserInfo.PersonName + "-扫码签字";
                    toolStrip.Click += item_Click;
                    cmsScanSignuture.Items.Add(toolStrip);
                }
            }
        }

        /// <summary>
        /// Signs again for a signer added earlier, by passing the stored ScanUserInfo to the
        /// AddSealByOthers overload that takes it as input.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            if (PDFEditorSign != null)
            {
                System.Windows.Forms.ToolStripMenuItem toolStrip = sender as System.Windows.Forms.ToolStripMenuItem;
                if (toolStrip != null && toolStrip.Tag is ScanUserInfo)
                {
                    ScanUserInfo scanUserInfo = toolStrip.Tag as ScanUserInfo;
                    PDFEditorSign.AddSealByOthers(Consts.AccessToken, scanUserInfo);
                }
            }
        }

        /// <summary>
        /// btnScanSign's position is relative to panTop, which sits right of the left panel, so
        /// panLeft.Width is added to place the menu in form coordinates. For example, 634 + 377
        /// gives x = 1011 and 3 + 32 gives y = 35.
        /// </summary>
        private void btnOtherScan_Click(object sender, EventArgs e)
        {
            cmsScanSignuture.Show(this, btnScanSign.Left + panLeft.Width, btnScanSign.Top + btnScanSign.Height);
        }

        /// <summary>
        /// When the scan button shows, the CA button sits 6 px to its left (634 − 130 − 6 = 498).
        /// Otherwise it takes the scan button's place.
        /// </summary>
        private void btnScanSign_VisibleChanged(object sender, EventArgs e)
        {
            if (btnScanSign.Visible)
            {
                btnCASign.Location = new Point(btnScanSign.Location.X - btnCASign.Width - 6, btnCASign.Location.Y);
            }
            else
            {
                btnCASign.Location = btnScanSign.Location;
            }
        }


        /// <summary>
        /// 验证文件是否都已经签章 return:提示内容
        /// </summary>
        /// <returns></returns>
        private string IsAllSignature()
        {
            // Walks the helper's root list and skips technology files when the tender includes a
            // non-public part. Each name whose flag is not "true", compared case-insensitively, is
            // added in brackets on its own line, followed by the question. For example, unsigned
            // "A" and "B" give "[A]", "[B]" and "还未签章，是否继续?". An empty result means all files are
            // signed.
            string strNoSignArr = "";

            foreach (BidFileIndexItem item in BidFileIndexHelper.BidFileIndexItemList)
            {
                if (Consts.IsIncludeNotPublicBid && item.IsTechnologyFile)
                {
                    continue;
                }
                if (string.IsNullOrEmpty(item.IsHaveSignature) || item.IsHaveSignature.ToLower() != "true")
                {
                    strNoSignArr += ("[" + (string)item.Name + "]") + Environment.NewLine;
                }
            }
            if (!string.IsNullOrEmpty(strNoSignArr))
            {
                strNoSignArr += "还未签章，是否继续?";
            }
            return strNoSignArr;
        }

        /// <summary>
        /// Placed 16 px right of btnSignature when that button is visible, otherwise at x = 16. It
        /// is centred vertically: a 41 px bar and a 20 px label give y = 10.
        /// </summary>
        private void labTopHint_VisibleChanged(object sender, EventArgs e)
        {
            if (labTopHint.Visible)
            {
                if (btnSignature.Visible)
                {
                    labTopHint.Location = new Point(btnSignature.Location.X + btnSignature.Width + 16, (panTop.Height - labTopHint.Height) / 2);
                }
                else
                {
                    labTopHint.Location = new Point(16, (panTop.Height - labTopHint.Height) / 2);
                }
            }
        }
        /// <summary>
        /// ctrlTips belongs to the form, not to pnlPdf, so panLeft.Width is added to centre it over
        /// the PDF area. For example, (775 − 638) / 2 + 377 = 445. The vertical position uses the
        /// form's full Height.
        /// </summary>
        public void InitTip()
        {
            ctrlTips.Refresh();
            ctrlTips.Location = new Point((pnlPdf.Width - ctrlTips.Width) / 2 + panLeft.Width, (this.Height - ctrlTips.Height) / 2);
            ctrlTips.Visible = tipVisible;
            ctrlTips.BringToFront();
        }

        /// <summary>
        /// Only ever shows the hint; an empty text leaves its visibility unchanged.
        /// </summary>
        public void SetDisplayText()
        {
            if (!string.IsNullOrEmpty(labTopHint.Text))
                labTopHint.Visible = true;
        }

        #region ISetpNaviPluginInterfaceBase 成员

        /// <summary>
        /// 设置默认数据
        /// </summary>
        public bool InitData(bool isSelectFristIndexItem)
        {
            // Returns false to the host when initialisation throws, after logging the error and
            // showing it to the user.
            try
            {
                InitSignature(isSelectFristIndexItem);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化签章窗口失败！", ex);
                FrmMessage.ShowModal("初始化签章窗口失败！" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 设置默认界面
        /// </summary>
        public void InitView(bool isView = false)
        {

        }

        #endregion
        /// <summary>
        /// Order: pending document changes are checked, then unsigned files are listed (skipped
        /// under NoCASignLimitType.Empty), then continuous signing stops and the document closes.
        /// Answering anything but Yes keeps the user on the step and returns false without closing
        /// the document.
        /// </summary>
        public bool LeaveCurrentStep()
        {
            try
            {
                SaveDoc();
                if (Consts.noCASignLimitType != NoCASignLimitType.Empty)
                {
                    string strNoSignArr = IsAllSignature();
                    if (!string.IsNullOrEmpty(strNoSignArr))
                    {
                        if (DialogResult.Yes != FrmMessage.Show(strNoSignArr, "提示", WELRITEC.BaseLibrary.FrmMessageType.YesNo))
                        {
                            return false;
                        }
                    }
                }
                StopContinuousSign();
                ClosePdfDoc();//关闭文档
                return true;
            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal("验证文件是否签章时出错");
                LogHelper.WriteLog("验证文件是否签章时出错", ex);
                return false;
            }
        }

        /// <summary>
        /// Closes the document only when the control reports one open, and runs through
        /// BaseCommonHelper.ControlInvoke on this form.
        /// </summary>
        public void ClosePdfDoc()
        {
            BaseCommonHelper.ControlInvoke(this, () =>
            {
                if (PDFEditorSign != null)
                {
                    LogHelper.WriteLog("签章界面--检查文件是否关闭");
                    if (PDFEditorSign.GetPDFIsOpenning())
                    {
                        LogHelper.WriteLog("签章界面---调用关闭文件方法");
                        PDFEditorSign.ClosePDFFile();
                    }
                }
            }, false);
        }

        /// <summary>
        /// Required by the host interface; does nothing here.
        /// </summary>
        public void RestFactor()
        {
        }

        /// <summary>
        /// Required by the host interface; documents are opened by row clicks instead.
        /// </summary>
        public void OpenPdfDoc()
        {
        }

        /// <summary>
        /// Returns false, which the host can use to stop closing, only when checking the document
        /// for changes throws.
        /// </summary>
        public bool FormCloseBefore()
        {
            try
            {
                if (PDFEditorSign != null)
                {
                    PDFEditorSign.CheckSeal();
                }
            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal("验证文件是否有变化时出错");
                LogHelper.WriteLog("验证文件是否有变化时出错", ex);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Required by the host interface; this step has no context menu to hide on outside clicks.
        /// </summary>
        public void HiddenContextMenu(Point mousePosition)
        {

        }
        /// <summary>
        /// Signing state is saved as each signature event arrives, so there is nothing left to save
        /// here.
        /// </summary>
        public bool SaveData()
        {
            return true;
        }

        /// <summary>
        /// Plain flag for the host; no code in this class reads or sets it.
        /// </summary>
        public bool IsHaveMainFunctions
        {
            get { return isHaveMainFunctions; }
            set { isHaveMainFunctions = value; }
        }
    }
}
