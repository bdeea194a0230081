/*
 * Drives the final step of the tool, where a generated bidding or purchase PDF is shown beside a
 * tree of file nodes and can be signed by QR scan or by a CA key. The constructor builds the tree
 * and toolbar and chooses the loader thread method by project type. RefreshData starts that
 * loader, which generates the PDF off the UI thread, then marshals onto it to create or reuse the
 * editor held in Consts.PDFEditorForFinish, load the file, add a watermark once and lay the editor
 * out. Choosing a tree row reloads the editor for that node. The sign buttons can swap the editor
 * for one of another PDF type, and their signature callbacks save back to _pdfFile. The editor,
 * the file paths and the project settings live in Consts and shared config managers, so they
 * outlast this form's own fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using BaseModelEntity = WELRITEC.BaseModel;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;
using FrmMessageType = WELRITEC.BaseLibrary.FrmMessageType;
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Common.Enums;
using ObjectListViewEx;
using PDF.Interface;
using PDF.Helper;

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// 签章完成
    /// </summary>
    public partial class FrmFinish : Form
    {
        /// <summary>
        /// 是否展示签章按钮
        /// </summary>
        public string _isShowSign { get; set; }
        private delegate void DelSetControlVisible(Control control, bool value);
        #region Events
        /// <summary>
        /// Raised with false when work starts (in RefreshData and at the top of the bidding thread
        /// method) and with true at the end of both thread methods, so a subscriber can lock or
        /// unlock the rest of the UI.
        /// </summary>
        public event SetDoingOrDidUI SetDoingOrDidUIHandle;
        /// <summary>
        /// b is false while PDF generation is running and true once the editor has been loaded.
        /// </summary>
        public delegate void SetDoingOrDidUI(bool b);
        #endregion
        /// <summary>
        /// Filled lazily by btnSignature_Click, which fetches the words again whenever the list is
        /// null or empty.
        /// </summary>
        List<string> sensitiveWordList;
        private bool isUpload = false;
        private string fileName = string.Empty;
        private FrmCheckData frmCheckData = null;
        /// <summary>
        /// Set by InitializeComponentStyle from the toolbar settings, then read by
        /// GetPDFDefaultTypeBySignMethod to pick the editor type the loader creates.
        /// </summary>
        public SignBtnVisibleEnum currentSignBtnType = SignBtnVisibleEnum.signNull;//电子标类型

        /// <summary>
        /// Cleared by RefreshData and set to true on the loader thread only after the last
        /// synchronous Invoke has finished, so a true value means the editor has been set up.
        /// </summary>
        public bool CanLeave = false;
        /// <summary>
        /// The row the mouse was last over. MouseMove uses it so rows are repainted only when the
        /// hovered row changes.
        /// </summary>
        private OLVListItem preItem = null;
        private Dictionary<string, string> sensitiveWordDic = new Dictionary<string, string>();

        /// <summary>
        /// Order matters. InitializeComponent creates the controls that every later step touches.
        /// InitializeComponentStyle sets currentSignBtnType and toolbar visibility before anything
        /// reads them. The tree is filled last, and its first row is selected at that point.
        /// </summary>
        public FrmFinish()
        {
            InitializeComponent();
            InitializeComponentStyle();
            InitializeContext();
            InitializetlvBiddingFiles();
        }

        /// <summary>
        /// Subscribes exactly one thread method to the loader, chosen once for the life of the
        /// form, so every later Start runs that same method.
        /// </summary>
        private void InitializeContext()
        {
            // Bidding projects run the bidding generator. Every other project type runs the
            // purchase generator.
            if (Consts.TenderProjectType == TenderProjectTypeEnum.Bidding)
            {
                asynchLoaderCreateFile.OnThreadMethod += new Comm.Controls.Asynchronous.AsynchLoader.DelegateThread(asynchLoaderCreateFile_OnThreadMethod);
            }
            else
            {
                asynchLoaderCreateFile.OnThreadMethod += new Comm.Controls.Asynchronous.AsynchLoader.DelegateThread(asynchLoaderPurchaseFile_OnThreadMethod);
            }
            // btnSign is hidden by the designer. Its GotFocus handler passes focus to the parent,
            // so the button never keeps keyboard focus.
            btnSign.GotFocus += new EventHandler(button_GotFocus);
        }
        /// <summary>
        /// 界面设置
        /// </summary>
        private void InitializeComponentStyle()
        {
            // The title depends on the project type and, for bidding, on the stage.
            if (Consts.TenderProjectType == TenderProjectTypeEnum.Purchase)
            {
                this.lblTitle.Text = "采购文件内容";
            }
            else
            {
                if (Consts.StageType == "00")// 第一阶段:项目资格预审
                {
                    lblTitle.Text = "资审文件内容";
                }
                else
                {
                    lblTitle.Text = "招标文件内容";
                }
            }

            // The comparison is exact and case-sensitive. For example, "True" or an empty value
            // hides the toolbar. The toolbar is shown only when this setting is "true" and the
            // startup type is "OnLine".
            _isShowSign = SettingConfig.SystemConfigManager().GetAppSettingsIsShowSign();
            if (string.Equals(_isShowSign, "true") && Consts.StartupType == "OnLine")
            {
                pnlToolStripPart.Dock = System.Windows.Forms.DockStyle.Fill;
                pnlToolStripPart.Visible = true;
                this.pnlToolStrip.Visible = true;

                // ShowPlatOrScanSign decides which sign buttons appear. An empty value or "true"
                // in any letter case falls to the scan-only branch below.
                string ghtSignType = SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("ShowPlatOrScanSign");
                if (!string.IsNullOrEmpty(ghtSignType) && !"true".Equals(ghtSignType.ToLower().ToString()))
                {
                    // The value is trimmed before matching, so " 02 " still shows both buttons.
                    // Any other code matches no case: both buttons keep their designer visibility
                    // and currentSignBtnType stays at its initial signNull.
                    switch (ghtSignType.Trim())
                    {
                        case "00":
                            btnAddSeal.Visible = false;
                            btnCASign.Visible = true;
                            // With only the CA button shown, it takes the scan button's slot. In
                            // the designer layout it moves from x=177 to x=306 inside
                            // pnlToolStripPart.
                            btnCASign.Location = new System.Drawing.Point(btnAddSeal.Location.X, btnAddSeal.Location.Y);
                            currentSignBtnType = SignBtnVisibleEnum.onlyCASign;
                            break;
                        case "01":
                            btnAddSeal.Visible = true;
                            btnCASign.Visible = false;
                            currentSignBtnType = SignBtnVisibleEnum.onlyScanSign;
                            break;
                        case "02":
                            btnAddSeal.Visible = true;
                            btnCASign.Visible = true;
                            currentSignBtnType = SignBtnVisibleEnum.CaScanALL;
                            break;
                    }
                }
                else
                {
                    btnAddSeal.Visible = true;
                    btnCASign.Visible = false;
                    currentSignBtnType = SignBtnVisibleEnum.onlyScanSign;
                }
            }
            else
            {
                // With no toolbar the mode is signNull, for which GetPDFDefaultTypeBySignMethod
                // returns the QR code PDF type.
                this.pnlToolStrip.Visible = false;
                btnAddSeal.Visible = false;
                btnCASign.Visible = false;
                currentSignBtnType = SignBtnVisibleEnum.signNull;
                pnlToolStripPart.Visible = false;
            }
        }

        /// <summary>
        /// Applies highlight colours, expand rules and roots to the tree, then selects the first
        /// root. The builders always add at least the main file node unless they throw.
        /// </summary>
        private void InitializetlvBiddingFiles()
        {
            tlvBiddingFiles.HighlightBackgroundColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
            tlvBiddingFiles.UnfocusedHighlightBackgroundColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
            tlvBiddingFiles.UnfocusedHighlightForegroundColor = Color.White;
            tlvBiddingFiles.HideSelection = false;
            //设置是否可展开
            tlvBiddingFiles.CanExpandGetter = delegate(object x)
            {
                if (x is FileNodeData && (((FileNodeData)x).FileNodeType == FileNodeAttributes.AttatchmentFolder
                    || ((FileNodeData)x).FileNodeType == FileNodeAttributes.Bill))
                    return true;
                else
                    return false;
            };
            tlvBiddingFiles.CheckBoxes = false;
            tlvBiddingFiles.TreeColumnRenderer.IsShowLines = false;
            // Uses the same project-type split as InitializeContext, so the tree nodes match the
            // file the loader generates.
            if (Consts.TenderProjectType == TenderProjectTypeEnum.Bidding)
            {
                this.SetBiddingFiles();
            }
            else
            {
                this.SetPurchaseFiles();
            }
            tlvBiddingFiles.SelectedIndex = 0;
        }
        /// <summary>
        /// 设置招标文件树
        /// </summary>
        private void SetBiddingFiles()
        {
            // Builds the root list. When no bulletin is needed, the left panel is hidden and the
            // bidding or pre-qualification file node is the only root. Otherwise the announcement
            // node comes first. An exception is logged and leaves the tree unchanged.
            try
            {
                ArrayList objs = new ArrayList();
                FileNodeData fileNodeData = new FileNodeData();
                if (Consts.NeedBulletin == NeedBulletinEnum.noNeed)
                {
                    pnlLeft.Visible = false;
                }
                else
                {
                    pnlLeft.Visible = true;
                    //公告
                    fileNodeData.Name = "招标公告";
                    fileNodeData.FileNodeType = FileNodeAttributes.Announcement;
                    fileNodeData.FileExt = ".pdf";
                    objs.Add(fileNodeData);
                }
                //招标文件
                fileNodeData = new FileNodeData();
                // Stage "00" renames the main node, matching the title chosen in
                // InitializeComponentStyle.
                if (Consts.StageType == "00")
                    fileNodeData.Name = "资审文件";
                else
                    fileNodeData.Name = "招标文件";
                fileNodeData.FileNodeType = FileNodeAttributes.BiddingFile;
                fileNodeData.FileExt = ".pdf";
                objs.Add(fileNodeData);

                // Assigning Roots replaces the whole tree, so calling this again does not add
                // duplicate nodes.
                tlvBiddingFiles.Roots = objs;
                tlvBiddingFiles.ExpandAll();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("设置招标失败，失败原因：", ex);
            }
        }
        /// <summary>
        /// 设置采购文件树
        /// </summary>
        private void SetPurchaseFiles()
        {
            // Always shows the left panel with two roots: the inquiry node first, then the
            // purchase file node. Failures are only logged.
            ArrayList objs = new ArrayList();
            FileNodeData fileNodeData = new FileNodeData();
            try
            {
                pnlLeft.Visible = true;
                //询价函树节点
                fileNodeData.Name = "询价函";
                fileNodeData.FileNodeType = FileNodeAttributes.Inquiry;
                fileNodeData.FileExt = ".pdf";
                objs.Add(fileNodeData);

                //采购文件树节点
                fileNodeData = new FileNodeData();
                fileNodeData.Name = "采购文件";
                fileNodeData.FileNodeType = FileNodeAttributes.PurchaseFile;
                fileNodeData.FileExt = ".pdf";
                objs.Add(fileNodeData);

                tlvBiddingFiles.Roots = objs;
                tlvBiddingFiles.ExpandAll();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("设置采购文件失败，失败原因：", ex);
            }
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshData()
        {
            // Starts a regeneration. Subscribers are told work has begun, leaving is blocked until
            // the thread method sets CanLeave, and the loader overlay is started and raised above
            // the editor. An exception here is logged and the method goes on.
            try
            {
                if (SetDoingOrDidUIHandle != null)
                {
                    SetDoingOrDidUIHandle(false);
                }
                CanLeave = false;
                asynchLoaderCreateFile.Start();
                asynchLoaderCreateFile.Visible = true;
                asynchLoaderCreateFile.BringToFront();
                // Clears the manager's changed flag once regeneration has been started.
                FrmMainControl.Manager.IsDocFileChanged = false;                
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
            // Sits outside the try, so the continuous-sign banner is hidden and the button strip
            // restored even when starting the loader failed.
            SetContinueAddByPnl(false);
        }
        /// <summary>
        /// Maps a sign mode to the type id passed to PdfHelper.GetPDF. signNull and onlyScanSign
        /// give the QR code type. onlyCASign gives the service-selected id. CaScanALL gives the
        /// platform type, or the service id when that is empty. An unlisted mode or any exception
        /// gives an empty string.
        /// </summary>
        public String GetPDFDefaultTypeBySignMethod(SignBtnVisibleEnum currentSignBtnType)
        {
            string rptnamepdf = "";
            try
            {
                switch (currentSignBtnType)
                {
                    case SignBtnVisibleEnum.signNull:
                        rptnamepdf = SettingConfig.SystemConfigManager().GetQRCodePDFType();
                        break;
                    case SignBtnVisibleEnum.onlyCASign:
                        rptnamepdf = ServicesConfig.ServicesConfigManager().GetSelectedPDFId();

                        break;
                    case SignBtnVisibleEnum.onlyScanSign:
                        rptnamepdf = SettingConfig.SystemConfigManager().GetQRCodePDFType();
                        break;
                    // Example: when the platform type setting is empty, both buttons are shown and
                    // the type comes from the services config instead.
                    case SignBtnVisibleEnum.CaScanALL:
                        rptnamepdf = SettingConfig.SystemConfigManager().GetPlatformPDFType();
                        if (string.IsNullOrEmpty(rptnamepdf))
                        {
                            rptnamepdf = ServicesConfig.ServicesConfigManager().GetSelectedPDFId();
                        }
                        break;

                }
            }
            catch (Exception ex)
            {
                rptnamepdf = "";
                LogHelper.WriteLog(ex.Message, ex);
            }
            return rptnamepdf;
        }

        #region 异步加载
        /// <summary>
        /// Runs on the loader's worker thread, so it must reach controls only through Invoke. It
        /// notifies busy, generates the bidding PDF, then on the UI thread creates or reuses the
        /// editor, loads the notice or bidding file, watermarks it and lays it out, and finally
        /// notifies done and sets CanLeave.
        /// </summary>
        void asynchLoaderCreateFile_OnThreadMethod()
        {
            this.Invoke(new MethodInvoker(() =>
            {
                if (SetDoingOrDidUIHandle != null)
                {
                    SetDoingOrDidUIHandle(false);
                }
            }));

            // Generation blocks this worker thread, not the UI. Progress strings are sent back
            // through UpdateMessageHandler into the overlay text.
            FrmMainControl.Manager.GenerateBiddingPDFFile(UpdateMessageHandler);
            this.Invoke(new MethodInvoker(() =>
            {
                // The editor is created only when none exists yet. Later refreshes reuse the
                // instance kept in Consts.
                if (Consts.PDFEditorForFinish == null)
                {
                    string rptnamepdf = GetPDFDefaultTypeBySignMethod(currentSignBtnType);
                    Consts.PDFEditorForFinish = PdfHelper.GetPDF(rptnamepdf);   //加载
                }
                if (Consts.PDFEditorForFinish != null)
                {
                    // Removing before adding keeps a single subscription when the same editor is
                    // reused across refreshes, so a signature is not handled twice.
                    Consts.PDFEditorForFinish.OnAddSignature -= new ControlEventHandler(PDFEditorSign_OnAddSignature);
                    Consts.PDFEditorForFinish.OnAddSignature += new ControlEventHandler(PDFEditorSign_OnAddSignature);
                    // Kept hidden while it is attached, and shown only once a file is about to
                    // load.
                    Consts.PDFEditorForFinish.Control.Visible = false;
                    // The Contains check stops a reused editor control from being added to pnlPDF
                    // a second time.
                    if (!this.pnlPDF.Controls.Contains(Consts.PDFEditorForFinish.Control)) //判断插件位置
                    {
                        pnlPDF.Controls.Add(Consts.PDFEditorForFinish.Control);  //插件
                    }
                }
                string pdfFile = string.Empty;
                // Matches the first tree node: with a bulletin the notice PDF is shown first,
                // otherwise the bidding PDF. Both names take Consts.PurchasePDFFileNameExt inside
                // Consts.EditPath.
                if (Consts.NeedBulletin == NeedBulletinEnum.need)
                {
                    pdfFile = Path.Combine(Consts.EditPath, "NoticeFile" + Consts.PurchasePDFFileNameExt);//招标文件
                }
                else
                {
                    pdfFile = Path.Combine(Consts.EditPath, "BiddingFile" + Consts.PurchasePDFFileNameExt);//招标文件
                }

                // When PdfHelper.GetPDF produced no editor, the else branch shows the
                // install-control tip in its place.
                if (Consts.PDFEditorForFinish != null && !string.IsNullOrEmpty(pdfFile))
                {
                    Consts.PDFEditorForFinish.Control.Visible = true;
                    Consts.PDFEditorForFinish.LoadFile(pdfFile);

                    //添加水印
                    try
                    {
                        // A watermark is added only if a row is selected, the watermark type is
                        // not "00" and the row is not yet marked. "01" stamps the document Guid
                        // and "02" the configured text. Any other type adds nothing but still
                        // marks the row.
                        if (tlvBiddingFiles.SelectedItem != null)
                        {
                            FileNodeData curFileNodeData = (tlvBiddingFiles.SelectedItem.RowObject as FileNodeData);
                            BaseModelEntity.DocProps docProps = FrmMainControl.Manager.GetDocProps();
                            string watermarkType = SettingConfig.SystemConfigManager().GetAppSettingsWatermarkType();
                            if (watermarkType != "00")
                            {
                                if (curFileNodeData.IsHaveWaterMark == null || curFileNodeData.IsHaveWaterMark == "false")
                                {
                                    if (watermarkType == "01")
                                    {
                                        Consts.PDFEditorForFinish.AddWaterMark(docProps.Guid, 10, 0, 45, false, -1, -1);
                                    }
                                    else if (watermarkType == "02")
                                    {
                                        string reckonDigitalContent = SettingConfig.SystemConfigManager().GetAppSettingsWatermarkContent();
                                        Consts.PDFEditorForFinish.AddWaterMark(reckonDigitalContent, 10, 0, 45, false, -1, -1);
                                    }
                                    // Marking the node stops a later refresh or reselection from
                                    // stamping the same row again, as long as the node object
                                    // lives.
                                    curFileNodeData.IsHaveWaterMark = "true";
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A watermark failure is logged and does not stop the file from being
                        // shown.
                        LogHelper.WriteLog(ex.Message);
                    }
                    Consts.PDFEditorForFinish.Control.Dock = System.Windows.Forms.DockStyle.Fill;
                    Consts.PDFEditorForFinish.ShowDefMenu = true;
                    // The editor toolbar is hidden when automatic sign-type detection is on.
                    Consts.PDFEditorForFinish.ShowToolBar = !SettingConfig.SystemConfigManager().GetAppSettingsAutoDetectionSignType();
                    Consts.PDFEditorForFinish.ShowScrollBarButton = 1;
                    Consts.PDFEditorForFinish.ShowView = 1;

                    Size size;
                    // Example: pnlPDF at 845x748 with the 43-pixel toolbar gives an editor of
                    // 845x705 placed at y=43. The Fill docking set afterwards then keeps it sized
                    // to the space under the docked toolbar.
                    if (this.pnlToolStrip.Visible)
                    {
                        size = new System.Drawing.Size(pnlPDF.Size.Width, pnlPDF.Size.Height - pnlToolStrip.Size.Height);
                        Consts.PDFEditorForFinish.Control.Location = new System.Drawing.Point(this.pnlToolStrip.Left, this.pnlToolStrip.Size.Height);
                    }
                    else
                    {
                        size = new System.Drawing.Size(pnlPDF.Size.Width, pnlPDF.Size.Height);
                    }
                    Consts.PDFEditorForFinish.Control.Size = size;
                    Consts.PDFEditorForFinish.Control.Dock = DockStyle.Fill;
                    lblPdfTip.Visible = false;
                }
                else
                {
                    lblPdfTip.Text = "请安装PDF签章控件！";
                    lblPdfTip.Visible = true;
                }
            }));
            // Invoke is synchronous, so this done notification runs only after the editor set-up
            // above has finished.
            this.Invoke(new MethodInvoker(() =>
            {
                if (SetDoingOrDidUIHandle != null)
                {
                    SetDoingOrDidUIHandle(true);
                }
            }));
            this.CanLeave = true;
        }
        /// <summary>
        /// Same flow as the bidding method, with three differences: it sends no busy notification
        /// at the start, it calls the purchase generator, and it hides the default menu.
        /// </summary>
        void asynchLoaderPurchaseFile_OnThreadMethod()
        {
            FrmMainControl.Manager.GeneratePurchasePDFFile(UpdateMessageHandler);
            this.Invoke(new MethodInvoker(() =>
            {
                // Event wiring and attaching to pnlPDF happen only when the editor is created
                // here. A reused editor keeps whatever subscriptions and parent it already had.
                if (Consts.PDFEditorForFinish == null)
                {
                    string rptnamepdf = GetPDFDefaultTypeBySignMethod(currentSignBtnType);
                    Consts.PDFEditorForFinish = PdfHelper.GetPDF(rptnamepdf);    //加载
                    if (Consts.PDFEditorForFinish != null)
                    {
                        Consts.PDFEditorForFinish.OnAddSignature -= new ControlEventHandler(PDFEditorSign_OnAddSignature);
                        Consts.PDFEditorForFinish.OnAddSignature += new ControlEventHandler(PDFEditorSign_OnAddSignature);
                        Consts.PDFEditorForFinish.Control.Visible = false;
                        if (!this.pnlPDF.Controls.Contains(Consts.PDFEditorForFinish.Control)) //判断插件位置
                        {
                            pnlPDF.Controls.Add(Consts.PDFEditorForFinish.Control);   //插件
                        }
                    }
                }
                // Uses the same notice and bidding file names as the bidding path.
                string pdfFile = string.Empty;
                if (Consts.NeedBulletin == NeedBulletinEnum.need)
                {
                    pdfFile = Path.Combine(Consts.EditPath, "NoticeFile" + Consts.PurchasePDFFileNameExt);          //招标文件
                }
                else
                {
                    pdfFile = Path.Combine(Consts.EditPath, "BiddingFile" + Consts.PurchasePDFFileNameExt);          //招标文件
                }

                if (Consts.PDFEditorForFinish != null && !string.IsNullOrEmpty(pdfFile))
                {
                    Consts.PDFEditorForFinish.Control.Visible = true;
                    Consts.PDFEditorForFinish.LoadFile(pdfFile);                  

                    //添加水印
                    try
                    {
                        if (tlvBiddingFiles.SelectedItem != null)
                        {
                            // Here the watermark type is read before the row data, so the document
                            // properties are fetched only when a watermark may be added.
                            string watermarkType = SettingConfig.SystemConfigManager().GetAppSettingsWatermarkType();
                            if (watermarkType != "00")
                            {

                                FileNodeData curFileNodeData = (tlvBiddingFiles.SelectedItem.RowObject as FileNodeData);
                                BaseModelEntity.DocProps docProps = FrmMainControl.Manager.GetDocProps();
                                if (curFileNodeData.IsHaveWaterMark == null || curFileNodeData.IsHaveWaterMark == "false")
                                {
                                    if (watermarkType == "01")
                                    {
                                        Consts.PDFEditorForFinish.AddWaterMark(docProps.Guid, 10, 0, 45, false, -1, -1);
                                    }
                                    else if (watermarkType == "02")
                                    {
                                        string reckonDigitalContent = SettingConfig.SystemConfigManager().GetAppSettingsWatermarkContent();
                                        Consts.PDFEditorForFinish.AddWaterMark(reckonDigitalContent, 10, 0, 45, false, -1, -1);
                                    }
                                    curFileNodeData.IsHaveWaterMark = "true";
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(ex.Message);
                    }
                    Consts.PDFEditorForFinish.Control.Dock = System.Windows.Forms.DockStyle.Fill;
                    Consts.PDFEditorForFinish.ShowDefMenu = false;
                    Consts.PDFEditorForFinish.ShowToolBar = !SettingConfig.SystemConfigManager().GetAppSettingsAutoDetectionSignType();
                    Consts.PDFEditorForFinish.ShowScrollBarButton = 1;
                    Consts.PDFEditorForFinish.ShowView = 1;
                    Size size;
                    if (this.pnlToolStrip.Visible)
                    {
                        size = new System.Drawing.Size(pnlPDF.Size.Width, pnlPDF.Size.Height - pnlToolStrip.Size.Height);
                        Consts.PDFEditorForFinish.Control.Location = new System.Drawing.Point(this.pnlToolStrip.Left, this.pnlToolStrip.Size.Height);
                    }
                    else
                    {
                        size = new System.Drawing.Size(pnlPDF.Size.Width, pnlPDF.Size.Height);
                    }
                    Consts.PDFEditorForFinish.Control.Size = size;
                    Consts.PDFEditorForFinish.Control.Dock = DockStyle.Fill;
                    lblPdfTip.Visible = false;
                }
                else
                {
                    lblPdfTip.Text = "请安装PDF签章控件！";
                    lblPdfTip.Visible = true;
                }
            }));

              this.Invoke(new MethodInvoker(() =>
            {
                if (SetDoingOrDidUIHandle != null)
                {
                    SetDoingOrDidUIHandle(true);
                }
            }));

            this.CanLeave = true;
        }
        #endregion

        /// <summary>
        /// 选中项，更新PDF显示界面
        /// </summary>
        /// <date>2016-08-23</date>
        private void tlvBiddingFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the shared editor for the selected node. Bidding and purchase nodes show the
            // bidding PDF, regenerating it if it is missing. Announcement and inquiry nodes show
            // the notice PDF without a watermark. Bill-report nodes show the bill PDF only if it
            // exists. With nothing selected, the flag renderer is updated instead.
            if (tlvBiddingFiles.SelectedItem != null)
            {
                object rowObject = tlvBiddingFiles.SelectedItem.RowObject;
                // Both casts read the same row object. The direct casts in the type checks below
                // throw if a row is not a FileNodeData.
                FileNodeData curFileNodeData = (tlvBiddingFiles.SelectedItem.RowObject as FileNodeData);
                if (((FileNodeData)rowObject).FileNodeType == FileNodeAttributes.BiddingFile || ((FileNodeData)rowObject).FileNodeType == FileNodeAttributes.PurchaseFile)
                {
                    string pdfFile = Path.Combine(Consts.EditPath, "BiddingFile" + Consts.PurchasePDFFileNameExt);//招标文件
                    // A missing file is regenerated synchronously on the UI thread. If generation
                    // fails, the editor stays on whatever it showed before.
                    if (!File.Exists(pdfFile))
                    {
                        bool createResult = FrmMainControl.Manager.GenerateBiddingPDFFile(UpdateMessageHandler);
                        if (!createResult)
                        {
                            LogHelper.WriteLog("招标文件生成失败!");
                            return;
                        }
                    }
                    if (Consts.PDFEditorForFinish != null)
                    {
                        Consts.PDFEditorForFinish.Control.Visible = true;
                        Consts.PDFEditorForFinish.LoadFile(pdfFile);

                        // Unlike the thread methods, this path reads the Guid for the watermark
                        // straight from DocProps.xml in the edit folder.
                        string docPropsFile = Path.Combine(Consts.EditPath, "DocProps.xml");//招标项目
                        BaseModelEntity.DocProps curDocProps = XmlSerializerHelper.DeserializerFromFile<BaseModelEntity.DocProps>(docPropsFile);
                        string watermarkType = SettingConfig.SystemConfigManager().GetAppSettingsWatermarkType();
                        if (watermarkType != "00")
                        {
                            if (curFileNodeData.IsHaveWaterMark == null || curFileNodeData.IsHaveWaterMark == "false")
                            {
                                if (watermarkType == "01")
                                {
                                    Consts.PDFEditorForFinish.AddWaterMark(curDocProps.Guid, 10, 0, 45, false, -1, -1);
                                }
                                else if (watermarkType == "02")
                                {
                                    string reckonDigitalContent = SettingConfig.SystemConfigManager().GetAppSettingsWatermarkContent();
                                    Consts.PDFEditorForFinish.AddWaterMark(reckonDigitalContent, 10, 0, 45, false, -1, -1);

                                }
                                curFileNodeData.IsHaveWaterMark = "true";
                            }
                        }
                       
                        Consts.PDFEditorForFinish.SaveAs("");
                        // Docking is turned off here, so the explicit Location and Size below
                        // decide the bounds, and pnlPDF_SizeChanged keeps the size current
                        // afterwards.
                        Consts.PDFEditorForFinish.Control.Dock = System.Windows.Forms.DockStyle.None;

                        Consts.PDFEditorForFinish.ShowDefMenu = false;
                        Consts.PDFEditorForFinish.ShowToolBar = !SettingConfig.SystemConfigManager().GetAppSettingsAutoDetectionSignType();
                        Consts.PDFEditorForFinish.ShowScrollBarButton = 1;
                        Consts.PDFEditorForFinish.ShowView = 128;

                        Size size;
                        if (this.pnlToolStrip.Visible)
                        {
                            size = new System.Drawing.Size(pnlPDF.Size.Width, pnlPDF.Size.Height - pnlToolStrip.Size.Height);
                            Consts.PDFEditorForFinish.Control.Location = new System.Drawing.Point(this.pnlToolStrip.Left, this.pnlToolStrip.Size.Height);
                        }
                        else
                        {
                            size = new System.Drawing.Size(pnlPDF.Size.Width, pnlPDF.Size.Height);
                        }
                        Consts.PDFEditorForFinish.Control.Size = size;
                        lblPdfTip.Visible = false;
                    }
                    else
                    {
                        lblPdfTip.Text = "请安装PDF签章控件！";
                        lblPdfTip.Visible = true;
                    }
                }
                // The node types are distinct, so at most one of these three branches runs for a
                // selection.
                if (((FileNodeData)rowObject).FileNodeType == FileNodeAttributes.Announcement || ((FileNodeData)rowObject).FileNodeType == FileNodeAttributes.Inquiry)
                {
                    string pdfFile = Path.Combine(Consts.EditPath, "NoticeFile" + Consts.PurchasePDFFileNameExt);          //招标文件
                    if (Consts.PDFEditorForFinish != null)
                    {
                        Consts.PDFEditorForFinish.Control.Visible = true;
                        Consts.PDFEditorForFinish.LoadFile(pdfFile);

                        string docPropsFile = Path.Combine(Consts.EditPath, "DocProps.xml");//招标项目
                        Consts.PDFEditorForFinish.SaveAs("");
                        Consts.PDFEditorForFinish.Control.Dock = System.Windows.Forms.DockStyle.None;
                        Consts.PDFEditorForFinish.ShowDefMenu = false;
                        Consts.PDFEditorForFinish.ShowToolBar = !SettingConfig.SystemConfigManager().GetAppSettingsAutoDetectionSignType();
                        Consts.PDFEditorForFinish.ShowScrollBarButton = 1;
                        Consts.PDFEditorForFinish.ShowView = 128;
                        Size size;
                        if (this.pnlToolStrip.Visible)
                        {
                            size = new System.Drawing.Size(pnlPDF.Size.Width, pnlPDF.Size.Height - pnlToolStrip.Size.Height);
                            Consts.PDFEditorForFinish.Control.Location = new System.Drawing.Point(this.pnlToolStrip.Left, this.pnlToolStrip.Size.Height);
                        }
                        else
                        {
                            size = new System.Drawing.Size(pnlPDF.Size.Width, pnlPDF.Size.Height);
                        }
                        Consts.PDFEditorForFinish.Control.Size = size;
                        lblPdfTip.Visible = false;
                    }
                    else
                    {
                        lblPdfTip.Text = "请安装PDF签章控件！";
                        lblPdfTip.Visible = true;
                    }
                }
                // The bill path defaults to bill.pdf. When the manager returns an item it becomes
                // the item's FileID plus ".pdf", so FileID "abc" gives EditPath\abc.pdf.
                if (((FileNodeData)rowObject).FileNodeType == FileNodeAttributes.BillReport)
                {
                    BaseModelEntity.FileIndexItemInfo billReportFile = FrmMainControl.Manager.GetQingDanItem();
                    string pdfFile = Path.Combine(Consts.EditPath, "bill.pdf");
                    if (billReportFile != null)
                        pdfFile = Path.Combine(Consts.EditPath, billReportFile.FileID + ".pdf");
                    if (Consts.PDFEditorForFinish != null && File.Exists(pdfFile))
                    {
                        Consts.PDFEditorForFinish.Control.Visible = true;
                        Consts.PDFEditorForFinish.LoadFile(pdfFile);

                        string docPropsFile = Path.Combine(Consts.EditPath, "DocProps.xml");//招标项目
                        BaseModelEntity.DocProps curDocProps = XmlSerializerHelper.DeserializerFromFile<BaseModelEntity.DocProps>(docPropsFile);
                        string watermarkType = SettingConfig.SystemConfigManager().GetAppSettingsWatermarkType();
                        if (watermarkType != "00")
                        {
                            if (curFileNodeData.IsHaveWaterMark == null || curFileNodeData.IsHaveWaterMark == "false")
                            {
                                if (watermarkType == "01")
                                {
                                    Consts.PDFEditorForFinish.AddWaterMark(curDocProps.Guid, 10, 0, 45, false, -1, -1);
                                }
                                else if (watermarkType == "02")
                                {
                                    string reckonDigitalContent = SettingConfig.SystemConfigManager().GetAppSettingsWatermarkContent();
                                    Consts.PDFEditorForFinish.AddWaterMark(reckonDigitalContent, 10, 0, 45, false, -1, -1);

                                }
                                curFileNodeData.IsHaveWaterMark = "true";
                            }
                        }
                        Consts.PDFEditorForFinish.SaveAs("");
                        Consts.PDFEditorForFinish.Control.Dock = System.Windows.Forms.DockStyle.None;
                        Consts.PDFEditorForFinish.ShowDefMenu = false;
                        Consts.PDFEditorForFinish.ShowToolBar = !SettingConfig.SystemConfigManager().GetAppSettingsAutoDetectionSignType();
                        Consts.PDFEditorForFinish.ShowScrollBarButton = 1;
                        Consts.PDFEditorForFinish.ShowView = 128;
                        Size size;
                        if (this.pnlToolStrip.Visible)
                        {
                            size = new System.Drawing.Size(pnlPDF.Size.Width, pnlPDF.Size.Height - pnlToolStrip.Size.Height);
                            Consts.PDFEditorForFinish.Control.Location = new System.Drawing.Point(this.pnlToolStrip.Left, this.pnlToolStrip.Size.Height);
                        }
                        else
                        {
                            size = new System.Drawing.Size(pnlPDF.Size.Width, pnlPDF.Size.Height);
                        }
                        Consts.PDFEditorForFinish.Control.Size = size;
                        lblPdfTip.Visible = false;
                    }
                    else
                    {
                        // With an editor present but no file, the editor is hidden and the
                        // not-found tip is shown. Without an editor, the install tip is shown.
                        if (Consts.PDFEditorForFinish != null)
                        {
                            Consts.PDFEditorForFinish.Control.Visible = false;
                            lblPdfTip.Text = "没有找到清单文件！";
                        }
                        else
                        {
                            lblPdfTip.Text = "请安装PDF签章控件！";
                        }
                        lblPdfTip.Visible = true;
                    }
                }
            }
            else
            {
                // With no selection, the flag renderer gets an attachment-folder entry that uses
                // the plusGray image from imgListOption.
                frBiddingFileTreeOper.Add(FileNodeAttributes.AttatchmentFolder, "plusGray", "");//显示自己和父目录的操作方式
            }
        }
        /// <summary>
        /// 鼠标移动到列表显示提示
        /// </summary>
        /// <date>2016-08-23</date>
        private void tlvBiddingFiles_MouseMove(object sender, MouseEventArgs e)
        {
            // Hit-tests the mouse point and repaints both the old and the new row only when the
            // hovered row changes. Leaving every row clears the hover.
            OlvListViewHitTestInfo hitInfo = tlvBiddingFiles.OlvHitTest(e.X, e.Y);
            if (hitInfo.Item != null)
            {
                if (hitInfo.Item != preItem)
                {
                    if (preItem != null)
                    {
                        tlvBiddingFiles.Invalidate(preItem.Bounds);
                    }
                    tlvBiddingFiles.Invalidate(hitInfo.Item.Bounds);
                    preItem = hitInfo.Item;
                }
            }
            else
            {
                if (preItem != null)
                {
                    tlvBiddingFiles.Invalidate(preItem.Bounds);
                    preItem = null;
                }
            }
        }
        /// <summary>
        /// 鼠标离开树对应区域刷新
        /// </summary>
        /// <date>2016-08-23</date>
        private void tlvBiddingFiles_MouseLeave(object sender, EventArgs e)
        {
            // Repaints the last hovered row and forgets it, so no hover look is left behind after
            // the mouse leaves the tree.
            if (preItem != null)
            {
                tlvBiddingFiles.Invalidate(preItem.Bounds);
                preItem = null;
            }
        }
        /// <summary>
        /// 双击附件列表中的附件，打开它
        /// </summary>
        /// <date>2016-08-23</date>
        private void tlvBiddingFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Opens the first appendix whose Name equals the clicked node's name, using the
            // shell's default program for that file. When no appendix matches, nothing happens.
            OlvListViewHitTestInfo hitInfo = tlvBiddingFiles.OlvHitTest(e.X, e.Y);
            if (hitInfo.Item != null)
            {
                FileNodeData fileInfo = (FileNodeData)hitInfo.Item.RowObject;
                if (fileInfo != null)
                {
                    List<BaseModelEntity.FileIndexItemInfo> appendixList = FrmMainControl.Manager.GetAppendixIndexList();
                    for (int i = 0; i < appendixList.Count; i++)
                    {
                        if (appendixList[i].Name == fileInfo.Name)
                        {
                            string pdfFile = Path.Combine(Consts.EditPath, appendixList[i].FileNameWithExt);//招标文件
                            System.Diagnostics.Process.Start(pdfFile);
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 当鼠标移动到一个单元格而该单元格所在的行是选中状态时的处理函数
        /// </summary>
        /// <date>2016-08-23</date>
        private void tlvBiddingFiles_CellOver(object sender, CellOverEventArgs e)
        {
            // Any cell the mouse passes over turns the tree cursor into a hand.
            OlvListViewHitTestInfo hitTest = e.HitTest;
            (sender as ObjectListView).Cursor = Cursors.Hand;
        }
        /// <summary>
        /// 根据文件类型显示树右边的按钮
        /// </summary>
        /// <date>2016-08-24</date>
        private void frBiddingFileTreeOper_OnFlagRendering(object RowObject, object column, Graphics g, Rectangle r, ref bool handled)
        {
            // The renderer gives no mouse position, so the current cursor position is converted to
            // tree client coordinates and hit-tested.
            Point point = tlvBiddingFiles.PointToClient(Control.MousePosition);
            //专门处理附件列表
            if (((FileNodeData)RowObject).FileNodeType == FileNodeAttributes.Attatchment)
            {
                OlvListViewHitTestInfo hitInfo = tlvBiddingFiles.OlvHitTest(point.X, point.Y);
                if (hitInfo.Item != null)
                {
                    handled = (hitInfo.Item.RowObject != RowObject);
                }
                else
                {
                    handled = true;
                }
            }
        }

        /// <summary>
        /// 指定插件的位置，尺寸
        /// </summary>
        private void pnlPDF_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the editor at the panel size minus the toolbar when the toolbar is shown. With
            // no editor it centres the tip instead. Example: a 845x748 panel and a 220x28 label
            // give top (748-28)/2=360 and left (845-220)/2=312.
            if (Consts.PDFEditorForFinish != null)
            {
                Size size;
                if (this.pnlToolStrip.Visible)
                {
                    size = new System.Drawing.Size(pnlPDF.Size.Width, pnlPDF.Size.Height - pnlToolStrip.Size.Height);
                }
                else
                {
                    size = new System.Drawing.Size(pnlPDF.Size.Width, pnlPDF.Size.Height);
                }
                Consts.PDFEditorForFinish.Control.Size = size;
            }
            else
            {
                lblPdfTip.Top = (pnlPDF.Height - lblPdfTip.Height) / 2;
                lblPdfTip.Left = (pnlPDF.Width - lblPdfTip.Width) / 2;
            }
        }

        #region 签章功能
        /// <summary>
        /// Handler for the sensitive-word buttons. It fetches the word list if needed and warns
        /// when the list is empty. It then runs SearchText for each word in the loaded PDF, stops
        /// at the first word whose prompt the user declines, and reports completion.
        /// </summary>
        private void btnSignature_Click(object sender, EventArgs e)
        {
            try
            {
               

                /* 敏感词校验  */
                if (sensitiveWordList == null || !(sensitiveWordList.Count > 0))
                {
                    sensitiveWordList = FrmMainControl.Manager.GetSensitiveWords(Consts.UserName, Consts.AccessToken, Consts.Password);
                }
                // An empty list only brings up a notice, and the method carries on. A null list
                // reaching the foreach below throws, and the outer catch only logs it.
                if (sensitiveWordList == null || !(sensitiveWordList.Count > 0))
                {
                    FrmMessage.ShowModal("本项目无敏感词汇，请确认。");
                }


                if (Consts.PDFEditorForFinish != null)
                {
                    IPdfSearchText pdfSearchText = Consts.PDFEditorForFinish as IPdfSearchText;
                    if (pdfSearchText != null)
                    {
                        foreach (string s in sensitiveWordList)
                        {
                            bool bBreak = true;
                            bBreak = SearchText(s);
                            // Resetting after each word makes wrap-around detection in SearchText
                            // start fresh for the next word.
                            LastFindPageNo = 0;
                            if (!bBreak)
                            {
                                break;
                            }
                        }
                        // Shown both when all words were searched and when the user stopped early.
                        FrmMessage.ShowModal("敏感词检查完成！");
                    }
                }
                else
                {
                    FrmMessage.Show("签章控件加载失败！");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }


        /// <summary>
        /// Page of the previous hit for the word being searched. SearchText uses it to tell when
        /// the search has wrapped back to an earlier page.
        /// </summary>
        int LastFindPageNo = 0;

        /// <summary>
        /// Returns true to move on to the next word and false to stop the whole check. A page
        /// number of 0 means no hit, which gives true. A hit on a lower page than the last means
        /// the search wrapped, and the user is asked whether to go on to other words. Otherwise the
        /// page is recorded and, if the user agrees, the method recurses for the next hit. Example:
        /// hits on pages 3, 7, then 3 ask twice to continue, then give the wrap prompt.
        /// </summary>
        bool SearchText(string text)
        {
            bool reslut = true;
            IPdfSearchText pdfSearchText = Consts.PDFEditorForFinish as IPdfSearchText;
            if (pdfSearchText != null)
            {
                int currPageNo = pdfSearchText.SearchText(text, true);
                if (currPageNo != 0)
                {
                    if (LastFindPageNo > currPageNo)
                    {
                        DialogResult isContinue = FrmMessage.Show(string.Format("查找敏感词“{1}”完毕，是否查找其它敏感词", currPageNo, text), FrmMessageType.Message);
                        if (isContinue == DialogResult.OK)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // A hit on the same page as before counts as moving forward, not as a
                        // wrap.
                        LastFindPageNo = currPageNo;
                        DialogResult isContinue = FrmMessage.Show(string.Format("在第{0}页找到了敏感词“{1}”,是否继续查找敏感词“{1}”", currPageNo, text), FrmMessageType.Message);
                        if (isContinue == DialogResult.OK)
                        {
                            // Each accepted hit adds one level of recursion, and the result of the
                            // deepest call is passed back up.
                            reslut = SearchText(text);
                        }
                        else
                        {
                            return false;
                        }
                    }

                }
                else
                {
                    return true;
                }
            }
            return reslut;
        }
        #endregion
        /// <summary>
        /// Once a signature is added with a row selected, the editor's PDF type is recorded in
        /// Consts.Bidding_FileSignType.
        /// </summary>
        private void PDFEditorSign_OnAddSignature(object sender, ControlEventArgs e)
        {
            if (tlvBiddingFiles.SelectedItem != null)
            {
                Consts.Bidding_FileSignType = Consts.PDFEditorForFinish.PdfType();
            }
        }

        #region 控件加载电子签章
        /// <summary>
        /// Passes focus to the parent control. sender is cast with as, so it must be a Control with
        /// a parent.
        /// </summary>
        private void button_GotFocus(object sender, EventArgs e)
        {
            if (sender != null)
            {
                (sender as Control).Parent.Focus();
            }
        }
        /// <summary>
        /// 异步加载 响应函数
        /// </summary>
        public void UpdateMessageHandler(Object sender, EventArgs e)
        {
            string msg = sender as string;
            if (!string.IsNullOrEmpty(msg))
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    asynchLoaderCreateFile.LoadingInfo = msg;
                }));
            }
        }

        /// <summary>
        /// 扫码签章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddSeal_Click(object sender, System.EventArgs e)
        {
            // Scan signing. When the current editor already has the QR code type, it is only wired
            // and switched to sign view. Otherwise it is closed and replaced by a QR code editor
            // that reloads the same file. AddSeal then starts sealing, and the save happens in
            // PDFShow_OnAddSignature.
            try
            {
                string currSignPDFType = SettingConfig.SystemConfigManager().GetQRCodePDFType();
                string currSignCAPDFType = SettingConfig.SystemConfigManager().GetQRCodeCaType();

                if (Consts.PDFEditorForFinish != null)
                {
                    // Captured before any swap. It is the file the new editor reloads and the path
                    // the save handlers write back to.
                    _pdfFile = Consts.PDFEditorForFinish.PathName;
                    // Reuses the editor when its type already matches the configured QR code type,
                    // which avoids closing and reloading the document.
                    if (Consts.PDFEditorForFinish.PdfType() == currSignPDFType)
                    {
                        Consts.PDFEditorForFinish.OnAddSignature -= new ControlEventHandler(PDFShow_OnAddSignature);
                        Consts.PDFEditorForFinish.OnAddSignature += new ControlEventHandler(PDFShow_OnAddSignature);
                        Consts.PDFEditorForFinish.OnDelSignature -= new ControlEventHandler(PDFShow_OnDelSignature);
                        Consts.PDFEditorForFinish.OnDelSignature += new ControlEventHandler(PDFShow_OnDelSignature);
                        if (Consts.PDFEditorForFinish is IPdfContinuousSign)
                        {
                            IPdfContinuousSign ipdfConinuousSign = Consts.PDFEditorForFinish as IPdfContinuousSign;
                            ipdfConinuousSign.OnSetUpContinuousSign -= new ControlEventHandler(ipdfConinuousSign_OnSetUpContinuousSign);
                            ipdfConinuousSign.OnSetUpContinuousSign += new ControlEventHandler(ipdfConinuousSign_OnSetUpContinuousSign);
                            ipdfConinuousSign.OnCancleContinuousSign -= new ControlEventHandler(ipdfConinuousSign_OnCancleContinuousSign);
                            ipdfConinuousSign.OnCancleContinuousSign += new ControlEventHandler(ipdfConinuousSign_OnCancleContinuousSign);
                        }

                        Consts.PDFEditorForFinish.SetSignView();
                        // Passes the login and service details to QR code editors. Other editor
                        // types are skipped inside SetIpdfParam.
                        SetIpdfParam();
                    }
                    else
                    {
                        Consts.PDFEditorForFinish.CloseDoc(1);
                        // The old control is removed from pnlPDF before the reference is replaced,
                        // so only one editor control stays in the panel.
                        this.pnlPDF.Controls.Remove(Consts.PDFEditorForFinish.Control);
                        Consts.PDFEditorForFinish = null;
                        Consts.PDFEditorForFinish = PdfHelper.GetPDF(currSignPDFType);
                        if (Consts.PDFEditorForFinish != null)
                        {
                            Size size = new System.Drawing.Size(pnlPDF.Size.Width, pnlPDF.Size.Height);
                            if (this.pnlToolStrip.Visible)
                            {
                                size = new System.Drawing.Size(pnlPDF.Size.Width, pnlPDF.Size.Height - pnlToolStrip.Size.Height);
                                Consts.PDFEditorForFinish.Control.Location = new System.Drawing.Point(this.pnlToolStrip.Left, this.pnlToolStrip.Size.Height);
                            }
                            else
                            {
                                Consts.PDFEditorForFinish.Control.Location = new System.Drawing.Point(0, 0);
                            }
                            Consts.PDFEditorForFinish.Control.Size = size;
                            Consts.PDFEditorForFinish.Control.Dock = DockStyle.Fill;
                            // When the captured path is empty or the file is missing, the new
                            // editor is created but is neither loaded nor added to pnlPDF.
                            if (!string.IsNullOrEmpty(_pdfFile) && File.Exists(_pdfFile))
                            {
                                Consts.PDFEditorForFinish.LoadFile(_pdfFile);
                                this.pnlPDF.Controls.Add(Consts.PDFEditorForFinish.Control);

                                if (Consts.PDFEditorForFinish is IPdfContinuousSign)
                                {
                                    IPdfContinuousSign ipdfConinuousSign = Consts.PDFEditorForFinish as IPdfContinuousSign;
                                    ipdfConinuousSign.OnSetUpContinuousSign -= new ControlEventHandler(ipdfConinuousSign_OnSetUpContinuousSign);
                                    ipdfConinuousSign.OnSetUpContinuousSign += new ControlEventHandler(ipdfConinuousSign_OnSetUpContinuousSign);
                                    ipdfConinuousSign.OnCancleContinuousSign -= new ControlEventHandler(ipdfConinuousSign_OnCancleContinuousSign);
                                    ipdfConinuousSign.OnCancleContinuousSign += new ControlEventHandler(ipdfConinuousSign_OnCancleContinuousSign);
                                }
                                Consts.PDFEditorForFinish.OnAddSignature -= new ControlEventHandler(PDFShow_OnAddSignature);
                                Consts.PDFEditorForFinish.OnAddSignature += new ControlEventHandler(PDFShow_OnAddSignature);
                                Consts.PDFEditorForFinish.OnDelSignature -= new ControlEventHandler(PDFShow_OnDelSignature);
                                Consts.PDFEditorForFinish.OnDelSignature += new ControlEventHandler(PDFShow_OnDelSignature);

                                Consts.PDFEditorForFinish.SetSignView();
                                SetIpdfParam();
                            }
                        }                        
                    }
                }
                else
                {
                    // With no editor to sign with, the buttons are re-enabled and the method
                    // returns without a message.
                    SetBtnSignEnable(true);
                    return;
                }
                if (Consts.PDFEditorForFinish != null)
                {
                    bool addSignSuccess = Consts.PDFEditorForFinish.AddSeal();
                }
                else
                {
                    SetBtnSignEnable(true);
                    FrmMessage.Show("签章控件加载失败！");
                }
            }
            catch (Exception ex)
            {
                // Any failure re-enables both sign buttons so the toolbar cannot stay disabled.
                SetBtnSignEnable(true);
                LogHelper.WriteLog("btnScanSign:" + ex.Message, ex);
            }
        }
        /// <summary>
        /// CA签章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCASign_Click(object sender, System.EventArgs e)
        {
            // CA signing. With auto-detection on, the key's PDF type is resolved, the editor is
            // swapped and reloaded if its type differs, and no seal is started on this click. With
            // auto-detection off, the editor is swapped to the platform PDF type if needed and
            // AddSeal is called.
            try
            {
                if (Consts.PDFEditorForFinish != null)
                {
                    // The current file path is taken before any swap so a replacement editor can
                    // reopen the same document.
                    string tmpFile = Consts.PDFEditorForFinish.PathName;
                    if (SettingConfig.SystemConfigManager().GetAppSettingsAutoDetectionSignType())
                    {
                        // The resolved type is written back to Consts.CurrKeyPDFSignType so the
                        // next click starts from it.
                        string validKeyType = PdfHelper.GetValidKeyPdfType(Consts.CurrKeyPDFSignType);
                        Consts.CurrKeyPDFSignType = validKeyType;

                        if (validKeyType != Consts.PDFEditorForFinish.PdfType())
                        {
                            if (Consts.PDFEditorForFinish != null)
                            {
                                Consts.PDFEditorForFinish.CloseDoc(1);
                                this.pnlPDF.Controls.Remove(Consts.PDFEditorForFinish.Control);
                            }
                            Consts.PDFEditorForFinish = PdfHelper.GetPDF(validKeyType);
                            if (Consts.PDFEditorForFinish != null)
                            {
                                Consts.PDFEditorForFinish.OnAddSignature -= new ControlEventHandler(PDFEditorSign_OnAddSignature);
                                Consts.PDFEditorForFinish.OnAddSignature += new ControlEventHandler(PDFEditorSign_OnAddSignature);
                                if (!this.pnlPDF.Controls.Contains(Consts.PDFEditorForFinish.Control)) //判断插件位置
                                {
                                    pnlPDF.Controls.Add(Consts.PDFEditorForFinish.Control);  //插件
                                }
                            }
                            Consts.PDFEditorForFinish.Control.Visible = true;
                            Consts.PDFEditorForFinish.LoadFile(tmpFile);
                            // Calls the resize handler directly to size the new editor. The
                            // handler ignores its arguments, so nulls are enough.
                            pnlPDF_SizeChanged(null, null);
                        }
                    }
                    else
                    {
                        // Without auto-detection, the editor must have the platform PDF type
                        // before sealing. A matching editor is kept as it is.
                        string currSignCAPDFType = SettingConfig.SystemConfigManager().GetPlatformPDFType();
                        if (Consts.PDFEditorForFinish != null)
                        {
                            if (Consts.PDFEditorForFinish.PdfType() != currSignCAPDFType)
                            {
                                Consts.PDFEditorForFinish.CloseDoc(1);
                                this.pnlPDF.Controls.Remove(Consts.PDFEditorForFinish.Control);

                                Consts.PDFEditorForFinish = PdfHelper.GetPDF(currSignCAPDFType);
                                if (Consts.PDFEditorForFinish != null)
                                {
                                    Size size = new System.Drawing.Size(pnlPDF.Size.Width, pnlPDF.Size.Height);
                                    if (this.pnlToolStrip.Visible)
                                    {
                                        size = new System.Drawing.Size(pnlPDF.Size.Width, pnlPDF.Size.Height - pnlToolStrip.Size.Height);
                                        Consts.PDFEditorForFinish.Control.Location = new System.Drawing.Point(this.pnlToolStrip.Left, this.pnlToolStrip.Size.Height);
                                    }
                                    else
                                    {
                                        Consts.PDFEditorForFinish.Control.Location = new System.Drawing.Point(0, 0);
                                    }
                                    Consts.PDFEditorForFinish.Control.Size = size;
                                    Consts.PDFEditorForFinish.Control.Dock = DockStyle.Fill;
                                    // The editor toolbar and default menu are hidden for the
                                    // swapped-in CA editor.
                                    Consts.PDFEditorForFinish.ShowToolBar = false;
                                    Consts.PDFEditorForFinish.ShowDefMenu = false;
                                    Consts.PDFEditorForFinish.LoadFile(tmpFile);
                                    this.pnlPDF.Controls.Add(Consts.PDFEditorForFinish.Control);

                                    if (Consts.PDFEditorForFinish == null)
                                    {
                                        SetBtnSignEnable(true);
                                        return;
                                    }
                                    Consts.PDFEditorForFinish.OnAddSignature -= new ControlEventHandler(PDFShow_OnAddSignature);
                                    Consts.PDFEditorForFinish.OnAddSignature += new ControlEventHandler(PDFShow_OnAddSignature);
                                    Consts.PDFEditorForFinish.OnDelSignature -= new ControlEventHandler(PDFShow_OnDelSignature);
                                    Consts.PDFEditorForFinish.OnDelSignature += new ControlEventHandler(PDFShow_OnDelSignature);

                                    Consts.PDFEditorForFinish.SetSignView();
                                }
                            }
                        }
                        else
                        {
                            Consts.PDFEditorForFinish = PdfHelper.GetPDF(currSignCAPDFType);
                            if (Consts.PDFEditorForFinish == null)
                            {
                                SetBtnSignEnable(true);
                                return;
                            }
                            Consts.PDFEditorForFinish.OnAddSignature -= new ControlEventHandler(PDFShow_OnAddSignature);
                            Consts.PDFEditorForFinish.OnAddSignature += new ControlEventHandler(PDFShow_OnAddSignature);
                            Consts.PDFEditorForFinish.OnDelSignature -= new ControlEventHandler(PDFShow_OnDelSignature);
                            Consts.PDFEditorForFinish.OnDelSignature += new ControlEventHandler(PDFShow_OnDelSignature);

                            Consts.PDFEditorForFinish.SetSignView();
                        }

                        if (Consts.PDFEditorForFinish != null)
                        {
                            // Sealing runs on whichever editor is current after the swap check.
                            // The save handlers wired above write the result to _pdfFile.
                            bool addSignSuccess = Consts.PDFEditorForFinish.AddSeal();
                        }
                        else
                        {
                            SetBtnSignEnable(true);
                            FrmMessage.Show("签章控件加载失败！");
                        }
                    }
                }
                else
                {
                    // The click cannot proceed without an editor, so the buttons are re-enabled
                    // and the load-failure message is shown.
                    SetBtnSignEnable(true);
                    FrmMessage.Show("签章控件加载失败！");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// Target path for the save handlers. Only btnAddSeal_Click assigns it, although the CA
        /// path subscribes the same handlers.
        /// </summary>
        private string _pdfFile = "";

        /// <summary>
        /// Writes the signed document back to _pdfFile, then re-enables the sign buttons that
        /// continuous mode may have disabled.
        /// </summary>
        void PDFShow_OnAddSignature(object sender, ControlEventArgs e)
        {
            Consts.PDFEditorForFinish.SaveAs(_pdfFile);
            SetBtnSignEnable(true);
        }

        /// <summary>
        /// Saves after a signature is removed. Button state is left unchanged.
        /// </summary>
        void PDFShow_OnDelSignature(object sender, ControlEventArgs e)
        {
            Consts.PDFEditorForFinish.SaveAs(_pdfFile);
        }

        /// <summary>
        /// 开启连续扫码签章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ipdfConinuousSign_OnSetUpContinuousSign(object sender, ControlEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                this.pnlContinueSign.Visible = true;
                SetContinueAddByPnl(true);
            }));

            SetBtnSignEnable(false);
        }

        /// <summary>
        /// Switches the toolbar between the continuous-sign banner and the normal button strip. It
        /// runs through Invoke, so it can be called from any thread once the form's handle exists.
        /// Failures are logged.
        /// </summary>
        public void SetContinueAddByPnl(bool pnlContinueSignVisible)
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    if (pnlContinueSignVisible)
                    {
                        this.pnlContinueSign.Visible = true;
                        this.pnlContinueSign.BringToFront();
                        this.pnlContinueSign.Dock = System.Windows.Forms.DockStyle.Fill;
                        this.pnlToolStripPart.Visible = false;

                        // The tip is centred in the filled banner and the exit label is placed 4
                        // pixels to its right and 2 higher. Example: a 843-wide banner with a
                        // 164-wide tip puts the tip at x=339 and the exit label at x=507, y=10.
                        int left = (pnlContinueSign.Width - this.lblContinueAddTig.Width) / 2;
                        int top = 12;
                        lblContinueAddTig.Location = new Point(left, top);

                        lblContinueAddExit.Location = new Point(lblContinueAddTig.Location.X + lblContinueAddTig.Width + 4, lblContinueAddTig.Location.Y - 2);
                    }
                    else
                    {
                        this.pnlContinueSign.Visible = false;
                        this.pnlToolStripPart.Visible = true;
                        this.pnlToolStripPart.BringToFront();
                        this.pnlToolStripPart.Dock = System.Windows.Forms.DockStyle.Fill;
                    }
                }));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 关闭连续扫码签章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ipdfConinuousSign_OnCancleContinuousSign(object sender, ControlEventArgs e)
        {

            this.pnlContinueSign.Visible = false;
            SetContinueAddByPnl(false);
            SetBtnSignEnable(true);
        }
        /// <summary>
        /// Only editors whose type starts with "qrcodepdf", in any letter case, receive the user
        /// name, password, access token, service URL and an empty sign user id. If such an editor
        /// does not implement IPdfQRCodeV3, the null reference is caught and logged.
        /// </summary>
        public void SetIpdfParam()
        {
            try
            {
                if ((Consts.PDFEditorForFinish.PdfType()).ToLower().StartsWith("qrcodepdf"))
                {
                    IPdfQRCodeV3 pdf = Consts.PDFEditorForFinish as IPdfQRCodeV3;

                    Dictionary<string, string> paras = new Dictionary<string, string>();
                    paras.Add("userName", WELRITEC.BiddingFileMaker.Common.Consts.UserName);
                    paras.Add("password", WELRITEC.BiddingFileMaker.Common.Consts.Password);
                    paras.Add("accessToken", WELRITEC.BiddingFileMaker.Common.Consts.AccessToken);
                    paras.Add("serviceUrl", SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl());
                    string signUserId = "";
                    paras.Add("signUserId", signUserId);
                    pdf.SetQRCodeParas(paras);

                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }

        }
        /// <summary>
        /// Always enables the toolbar panel itself and sets only the two sign buttons. The Invoke
        /// lets editor callbacks on other threads use it.
        /// </summary>
        private void SetBtnSignEnable(bool isEnable)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                this.pnlToolStrip.Enabled = true;
                btnAddSeal.Enabled = isEnable;
                btnCASign.Enabled = isEnable;
            }));
        }

        /// <summary>
        /// Exit link on the banner. It asks a continuous-sign-capable editor to leave that mode,
        /// then restores the normal strip. If the call throws, the strip is still restored before
        /// the error is logged.
        /// </summary>
        private void lblContinueAddExit_Click(object sender, EventArgs e)
        {
            try
            {
                if (Consts.PDFEditorForFinish != null)
                {
                    if (Consts.PDFEditorForFinish is IPdfContinuousSign)
                    {
                        IPdfContinuousSign ipdfConinuousSign = Consts.PDFEditorForFinish as IPdfContinuousSign;
                        ipdfConinuousSign.CancleConinuousSignModel();

                        pnlContinueSign.Visible = false;
                        SetContinueAddByPnl(false);
                    }
                }
            }
            catch (Exception ex)
            {
                SetContinueAddByPnl(false);
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
        #endregion
    }
}
