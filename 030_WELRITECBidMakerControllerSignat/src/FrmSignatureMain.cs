/*
 * Shows the bid file's index tree on the left and a PDF signing control on the right, so the user
 * can seal PDF files by hardware CA or QR-code scan while the tree shows each file's signature
 * status. InitSignature, called from the Shown event or from InitData, loads the item list from
 * BidFileIndexHelper, installs the tree getters, creates the PDF control once, counts signatures
 * and then selects a row by calling tlvBidFile_Click directly. Clicking a child node loads its
 * root's PDF and jumps to the child's page; clicking a root shows the whole file. The fields
 * _selectBidFile and _selectChildBidFile carry the current selection into the signature event
 * handlers, which write IsHaveSignature back to the root item and its children and save the index
 * files. LeaveCurrentStep lists unsigned top-level items, asks for confirmation and closes the
 * document.
 */
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.Controls;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidFileBaseData;
using WELRITEC.BidFileBaseData.Consts;
using WELRITEC.BidFileBaseData.Controls;
using WELRITEC.BidFileBaseData.View.Control;
using WELRITEC.BidFileMakingToolController;
using WELRITEC.BidFileMakingToolController.Framework.Base;
using WELRITEC.BidFileMakingToolController.Framework.IBase;
using WELRITEC.BidMakerController.Signatures.Common;
using WELRITEC.BidMakerController.Signatures.Properties;
using WELRITEC.FrmMessageBox;
using WELRITEC.Membership;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.PDFViewerController;
using WELRITEC.SetpNaviPlugins;
using WELRITEC.UserService.Model.User;
using ObjectListViewEx;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace WELRITEC.BidMakerController.Signatures.View
{
    public partial class FrmSignatureMain : Form,ISetpNaviPluginInterfaceBase, INavControl, IPageView, IDependency
    {
        /// <summary>
        /// Items from BidFileIndexHelper.BidFileList(), bound as the tree's top-level objects. They
        /// are also used for counting signatures and for finding a child's root by type. The list
        /// is replaced on every InitList call.
        /// </summary>
        private List<BidFileIndexItem> _listBidFileIndexItem = new List<BidFileIndexItem>();

        /// <summary>
        /// Full path of the file last resolved for display. AddSeal reads only its extension, so
        /// sealing does nothing unless the last resolved path ends in ".pdf".
        /// </summary>
        string currentFilePath = "";
        /// <summary>
        /// Root item whose file is loaded in the PDF control. The add and delete signature handlers
        /// write their flags to this item.
        /// </summary>
        public WELRITEC.BaseModel.BidFileIndexItem _selectBidFile = null;
        /// <summary>
        /// Child node last shown. tlvBidFile_Click compares against it to skip a reload when the
        /// same child is clicked again, and clears it when a root is selected.
        /// </summary>
        public WELRITEC.BaseModel.BidFileIndexItem _selectChildBidFile = null;
        /// <summary>
        /// Controls whether a missing file raises the "not imported" message box. InitSignature
        /// sets it from its argument only while it selects the first row, then sets it back to
        /// true.
        /// </summary>
        private bool isAutoSet = true;

        /// <summary>
        /// Path launched by the external-program link. It is set only when a non-PDF file, or a
        /// child with no page in the generated file, is shown.
        /// </summary>
        private string openFilePath = "";

        /// <summary>
        /// Signing control, created by InitPdfCtrl. While it is null, tree clicks show the "install
        /// PDF control" label instead of a file.
        /// </summary>
        public CtrlPDFSignature PDFEditorSign = null;

        /// <summary>
        /// Read once when the form is constructed. When true, the dropdown for other people's scan
        /// signatures is kept hidden.
        /// </summary>
        bool isWhoScanWhoSign = SettingConfig.SystemConfigManager().GetIsWhoScanWhoSign();

        public FrmSignatureMain()
        {
            // Double-buffered user painting is set before InitializeComponent, so every child
            // control is created under these styles.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            // The CA button is shown only when a platform PDF type is configured. It is also
            // hidden when the service certificate flag is on and CA use is not allowed alongside
            // it.
            if (string.IsNullOrEmpty(SettingConfig.SystemConfigManager().GetPlatformPDFType()))
            {
                btnCASign.Visible = false;
            }
            else
            {
                if (!SettingConfig.SystemConfigManager().GetAppSettingsIsAllowUseCAOnServiceCertDec() && Consts.IsServiceCertDec)
                {
                    btnCASign.Visible = false;
                }
                else
                {
                    btnCASign.Visible = true;
                }
            }
            // Both scan buttons depend on a QR-code PDF type being configured. The dropdown arrow
            // is hidden again when who-scans-who-signs mode is on.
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

        #region 方法
        /// <summary>
        /// 计算签章的个数和位置信息
        /// </summary>
        private void CalcSignatureCountAndLocation()
        {
            // Only PDF items are counted: signCount is the number of PDF items and unSignCount the
            // number whose IsHaveSignature is not exactly "true" (case-sensitive here). Example:
            // three PDFs with one signed gives "共3个,2个未签章". With no PDF items, unSignCount stays 0
            // and the first message is shown.
            int unSignCount = 0;
            int signCount = 0;
            foreach (BidFileIndexItem bi in _listBidFileIndexItem)
            {
                if (bi.IsPDFFile())
                {
                    signCount++;
                    if (bi.IsHaveSignature != "true")
                    {
                        unSignCount++;
                    }
                }
            }
            lblSignatureCount.Text = string.Empty;
            if (unSignCount == 0)
            {
                lblSignatureCount.Text = "文件已有签章";
            }
            else
            {
                lblSignatureCount.Text = "共" + signCount + "个," + unSignCount + "个未签章";
            }
            // The label is AutoSize, so its width after the new Text is known and is used to
            // right-align it 20 px from panelEx3's right edge. Example: panel width 375 and label
            // width 120 give X = 235.
            int lblWidth = lblSignatureCount.Width;

            lblSignatureCount.Location = new Point(panelEx3.Width - lblWidth - 20, lblSignatureCount.Location.Y);
            unSignCount = 0;
            signCount = 0;
        }

        private void SetupBidColumn()
        {
            // The name column shows the item's Name. Rows that are not BidFileIndexItem get null.
            olvColName.AspectGetter = delegate (object x)
            {
                if (!(x is BidFileIndexItem dInfo))
                {
                    return null;
                }
                else
                {
                    string ext = Path.GetExtension(dInfo.FileName)?.ToLower();
                    return dInfo.Name;
                }
            };

            SysImageListHelper helper = new SysImageListHelper(this.tlvBidFile);
            // The icon is picked in priority order: enterprise-qualification chapter (exact node
            // name or an "EQ_" prefix), attached-table chapter, a BidPrice chapter of type
            // BidPrice, any other root node, and finally the file extension. Example: a child with
            // "a.XLSX" lowers to ".xlsx" and gets excel.png; ".docx" matches no case and gets
            // NotImportFile.png, because only ".doc" is listed.
            this.olvColName.ImageGetter = delegate (object x)
            {
                if (!(x is BidFileIndexItem dInfo))
                {
                    return null;
                }
                else
                {
                    if (dInfo.ChapterType != null && (dInfo.ChapterType == Consts.EnterpriseQualificationNodeName || dInfo.ChapterType.StartsWith("EQ_")))
                    {
                        return imageList1.Images["EnterpriseQualification.png"];
                    }
                    else if (dInfo.ChapterType != null && dInfo.ChapterType == Consts.BidAttacedTableNodeName)
                    {
                        return imageList1.Images["bidAttacedTable.png"];
                    }
                    else if (dInfo.ChapterType != null && dInfo.ChapterType == "BidPrice" && dInfo.Type == "BidPrice")
                    {
                        return imageList1.Images["price.png"];
                    }
                    else if (dInfo.IsRootNode)
                    {
                        return imageList1.Images["TreeCategory.png"];
                    }
                    else
                    {
                        string biFilePath = dInfo.FileNameWithExt;
                        if (!string.IsNullOrEmpty(biFilePath))
                        {
                            // Only the extension of this combined path is used, so prefixing
                            // BidEditPath does not change which icon is picked.
                            string bidNodePath = System.IO.Path.Combine(Consts.BidEditPath, dInfo.FileNameWithExt);
                            string ext2 = System.IO.Path.GetExtension(bidNodePath).ToLower();

                            switch (ext2)
                            {
                                case ".doc":
                                    return imageList1.Images["doc.png"];
                                case ".png":
                                    return imageList1.Images["png.png"];
                                case ".jpg":
                                    return imageList1.Images["jpg.png"];
                                case ".pdf":
                                    return imageList1.Images["pdf.png"];
                                case ".xls":
                                    return imageList1.Images["excel.png"];
                                case ".xlsx":
                                    return imageList1.Images["excel.png"];
                                default:
                                    return imageList1.Images["NotImportFile.png"];
                            }
                        }
                        else
                        {
                            return imageList1.Images["NotImportFile.png"];
                        }
                    }
                }

            };
            // Maps each SignedStatus value to an icon, a caption and a colour. The renderer is
            // attached to the status column inside the aspect getter, the first time a root PDF
            // row is evaluated.
            FlagRendererEx flagRenderForBg = new FlagRendererEx();
            flagRenderForBg.Add(SignedStatus.Signed, Resources.signed, "已签章", Color.Green);
            flagRenderForBg.Add(SignedStatus.UnSigned, Resources.unSigned, "未签章", Color.Red);
            // The status column has a value only for root nodes that are PDF files. Children and
            // non-PDF roots return null and leave the cell empty.
            this.olvColFileName.AspectGetter = delegate (object x)
            {
                if (!(x is BidFileIndexItem dInfo))
                {
                    return null;
                }
                else
                {
                    if (dInfo.IsRootNode)
                    {
                        if (dInfo.IsPDFFile())
                        {
                            this.olvColFileName.Renderer = flagRenderForBg;
                            if (dInfo.IsHaveSignature == "true")
                            {
                                return SignedStatus.Signed;
                            }
                            else
                            {
                                return SignedStatus.UnSigned;
                            }
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }

            };
            // A row can be expanded only when its child list is non-empty. ChildrenGetter returns
            // that same list, or an empty ArrayList, so the tree is never handed null.
            this.tlvBidFile.CanExpandGetter = delegate (object x)
            {
                if (!(x is BidFileIndexItem dInfo))
                {
                    return false;
                }
                else
                {
                    if (dInfo.BidFileIndexItemList != null && dInfo.BidFileIndexItemList.Count > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            };
            this.tlvBidFile.ChildrenGetter = delegate (object x)
            {
                if (!(x is BidFileIndexItem dInfo))
                {
                    return new ArrayList();
                }
                else
                {
                    if (dInfo.BidFileIndexItemList != null && dInfo.BidFileIndexItemList.Count > 0)
                    {
                        return dInfo.BidFileIndexItemList;
                    }
                    else
                    {
                        return new ArrayList();
                    }
                }
            };
        }

        #region 签章控件

        /// <summary>
        /// 初始化Pdf控件
        /// </summary>
        private void InitPdfCtrl()
        {
            // The control is created only once. Handlers are removed before being added, so the
            // events are never subscribed twice. Later calls only re-attach and resize the
            // existing control.
            try
            {
                if (this.PDFEditorSign == null)
                {
                    PDFEditorSign = new CtrlPDFSignature();
                    if (PDFEditorSign != null)
                    {
                        PDFEditorSign.OnAddSignature -= PDFEditorSign_OnAddSignature;
                        PDFEditorSign.OnAddSignature += PDFEditorSign_OnAddSignature;

                        PDFEditorSign.OnDelSignature -= PDFEditorSign_OnDelSignature;
                        PDFEditorSign.OnDelSignature += PDFEditorSign_OnDelSignature;

                        // Attaching to pnlPdf goes through Invoke when the new control reports
                        // that a different thread is required.
                        if (PDFEditorSign.InvokeRequired)
                        {
                            PDFEditorSign.Invoke((new Action(() =>
                            {
                                ShowEmptyPdfControl();

                            })));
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

                // Re-applied on every initialisation, so the dropdown stays hidden in
                // who-scans-who-signs mode.
                if (isWhoScanWhoSign)
                {
                    btnOtherScan.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // If the constructor throws, PDFEditorSign stays null. The error text is shown,
                // and later tree clicks fall through to NoPdfControl.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Called by LeaveCurrentStep before the document is closed.
        /// </summary>
        public void StopContinuousSign()
        {
            if (this.PDFEditorSign != null)
            {
                PDFEditorSign.StopContinuousSign();
            }
        }

        /// <summary>
        /// 显示空的PDF控件
        /// </summary>
        private void ShowEmptyPdfControl()
        {
            // Adds the control to pnlPdf only if it is not already there, then sizes it to the
            // panel. pnlPdf_SizeChanged keeps the size in step after that.
            try
            {
                if (this.PDFEditorSign != null)
                {
                    PDFEditorSign.Visible = true;
                    if (!pnlPdf.Controls.Contains(this.PDFEditorSign))
                    {
                        this.pnlPdf.Controls.Add(this.PDFEditorSign);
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

        /// <summary>
        /// Looks for the file under BidEditPath by FileName first, then by FileId plus FileName's
        /// extension. Example: if "Commercial.pdf" is missing and FileId is "abc", it tries
        /// BidEditPath\abc.pdf. If neither exists, the PDF control is hidden and nothing else
        /// changes.
        /// </summary>
        private void ShowSelectedBidFile(BidFileIndexItem bii, int page = 0)
        {
            if (bii != null)
            {
                string ext = System.IO.Path.GetExtension(bii.FileName).ToLower();
                currentFilePath = WELRITEC.BidFileBaseData.Consts.BidEditPath + "\\" + bii.FileName;
                if (!System.IO.File.Exists(currentFilePath))
                {
                    currentFilePath = WELRITEC.BidFileBaseData.Consts.BidEditPath + "\\" + bii.FileId + ext;
                    if (!System.IO.File.Exists(currentFilePath))
                    {
                        this.PDFEditorSign.Visible = false;
                        return;
                    }
                }

                // PDF branch: hides the image and message overlays, docks the control into pnlPdf
                // if needed, loads the file at the requested page, and updates the watermark and
                // signature flags. Focus is then moved back to the tree.
                if (ext.ToLower() == ".pdf")
                {
                    btnSignature.ButtonEnabled = true;
                    ctrlImage.Visible = false;
                    pnlImportFileMess.Visible = false;
                    this.PDFEditorSign.Visible = true;

                    if (!pnlPdf.Controls.Contains(this.PDFEditorSign))
                    {
                        ControlDockUtil.DockFillTo(this.PDFEditorSign, this.pnlPdf);
                    }

                    //加载文件至pdf控件
                    ShowPdfFile(currentFilePath, page);

                    EditSignatureAndWaterMarkStatus(bii);
                    this.tlvBidFile.Focus();
                }
                else
                {
                    // Non-PDF branch: disables signing and shows the message panel, which
                    // pnlPdf_SizeChanged keeps centred.
                    if (this.PDFEditorSign != null)
                    {
                        this.PDFEditorSign.Visible = false;
                    }

                    // For a non-PDF file, the path found above is stored so the "open with
                    // external program" link can launch it.
                    openFilePath = currentFilePath;
                    btnSignature.ButtonEnabled = false;
                    ctrlImage.Visible = false;
                    this.pnlImportFileMess.Visible = true;
                    this.pnlImportFileMess.BringToFront();
                }
            }
        }

        /// <summary>
        /// 修改签章 和水印的状态
        /// </summary>
        /// <param name="bii"></param>
        private void EditSignatureAndWaterMarkStatus(BidFileIndexItem bii)
        {
            // Flags are kept on the root node, so for a child the root is found in
            // _listBidFileIndexItem by the Type that ChangeBidFileIndexItemType maps the child's
            // Type to. The watermark is added only when the root is not yet marked. The signature
            // flag is only ever set to "true" here; clearing it is left to
            // PDFEditorSign_OnDelSignature. Exceptions are logged and not rethrown.
            try
            {
                BidFileIndexItem bidFileIndexItemResult = bii;

                //签章和水印状态都要修改根节点

                if (!bii.IsRootNode)
                {
                    bidFileIndexItemResult = _listBidFileIndexItem.Find(m => m.Type == BidFileIndexHelper.ChangeBidFileIndexItemType(bii.Type) && m.IsRootNode == true);

                }

                // DocProps.xml in the edit folder supplies the document GUID used by watermark
                // type "01".
                string docPropFilePath = Path.Combine(Consts.BidEditPath, "DocProps.xml");
                DocProps docProps = XmlSerializerHelper.DeserializerFromFile<DocProps>(docPropFilePath);

                string wmType = SettingConfig.SystemConfigManager().GetAppSettingsWatermarkType();
                // Watermark type "00" skips watermarking. "01" stamps the document GUID, "02"
                // stamps the configured text, and any other value leaves b false, so nothing is
                // marked.
                if (wmType != "00")
                {
                    //已经加了水印就不再加载
                    if (bidFileIndexItemResult.IsHaveWaterMark == null || bidFileIndexItemResult.IsHaveWaterMark == "false")
                    {
                        bool b = false;
                        if (wmType == "01")
                        {
                            b = this.PDFEditorSign.AddWaterMark(docProps.BidFileGuid);                            
                        }
                        else if (wmType == "02")
                        {
                            string wmContent = SettingConfig.SystemConfigManager().GetAppSettingsWatermarkContent();
                            b = this.PDFEditorSign.AddWaterMark(wmContent);
                        }
                        if (b)
                        {
                            bidFileIndexItemResult.IsHaveWaterMark = "true";
                            this.ChangeIsHaveSignatureAttr(bidFileIndexItemResult);
                        }
                    }
                }
                //水印加载完毕查看文档是否完成水印已经签章状态
                int signCount = this.PDFEditorSign.GetSignatureCount();
                if (signCount > 0)
                {
                    if (bidFileIndexItemResult.IsHaveSignature != "true")
                    {
                        bidFileIndexItemResult.IsHaveSignature = "true";
                        BidFileIndexHelper.HasSignature = true;
                        BidFileIndexHelper.SaveBidComposeFileIndexItemList();

                        ChangeIsHaveSignatureAttr(bidFileIndexItemResult);
                        //这里需要刷新根节点的场景
                        this.tlvBidFile.RefreshItem(tlvBidFile.SelectedItem);
                        this.CalcSignatureCountAndLocation();
                    }

                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("修改签章和水印的状态失败：", ex);

            }
        }

        /// <summary>
        /// 修改编制投标文件RootObject下所有节点  签章和水印标识
        /// </summary>
        /// <param name="bii"></param>
        private void ChangeIsHaveSignatureAttr(BidFileIndexItem bii)
        {
            // Finds the top-level entry in BidFileIndexHelper.BidFileIndexItemList whose Type
            // equals bii's mapped Type. Both flags are copied onto that entry and each of its
            // direct children. The tree list is then saved and
            // bidFileIndexItemListWithAttachmentListEnd is rebuilt from BidFileList(). Exceptions
            // are caught and ignored, so callers continue either way.
            try
            {
                //添加水印 签章和水印属性只存在根节点上

                BidFileIndexItem tempItem = BidFileIndexHelper.BidFileIndexItemList.Find(m => BidFileIndexHelper.ChangeBidFileIndexItemType(bii.Type) == m.Type);
                tempItem.IsHaveSignature = bii.IsHaveSignature;
                tempItem.IsHaveWaterMark = bii.IsHaveWaterMark;
                foreach (var item in tempItem.BidFileIndexItemList)
                {
                    item.IsHaveSignature = bii.IsHaveSignature;
                    item.IsHaveWaterMark = bii.IsHaveWaterMark;
                }
                BidFileIndexHelper.SaveBidFileIndexItemTreeList();
                BidFileIndexHelper.bidFileIndexItemListWithAttachmentListEnd = BidFileIndexHelper.BidFileList();
            }
            catch
            {

            }

        }

        /// <summary>
        /// 刷新Docpdf控件
        /// </summary>
        /// <param name="path">要刷新的文件路径</param>
        /// <param name="page">刷新的页面</param>
        private void ShowPdfFile(string path, int page = 0)
        {
            // The page is set only when the load succeeds and page is not negative. A missing path
            // closes the open document. An exception re-attaches the empty control and is logged.
            try
            {
                if (System.IO.File.Exists(path))
                {
                    if (this.PDFEditorSign.LoadPDFFile(path))
                    {
                        if (page >= 0)
                            this.PDFEditorSign.SetCurrentPage(page);
                    }
                }
                else
                {
                    if (this.PDFEditorSign != null)
                        this.PDFEditorSign.ClosePDFFile();
                }
            }
            catch (Exception ex)
            {
                ShowEmptyPdfControl();
                LogHelper.WriteLog("显示PDF文件出错", ex);
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        public void SaveDoc()
        {
            if (this.PDFEditorSign != null)
            {

            }
        }

        /// <summary>
        /// 签章操作 触发或者取消
        /// </summary>
        void PDFEditorSign_OnAddSignature(object sender, ControlEventArgs e)
        {
            // Raised by the control when a seal is added. Nothing happens if the PDF has no
            // signatures or no row is selected. The root is flagged and the compose list saved
            // only once; the flag is propagated and the tree refreshed only if that save succeeds,
            // otherwise the user is asked to remove the seal and sign again.
            int signCount = this.PDFEditorSign.GetSignatureCount();
            if (signCount > 0)
            {
                if (tlvBidFile.SelectedItem != null)
                {
                    if (_selectBidFile.IsHaveSignature != "true")
                    {
                        _selectBidFile.IsHaveSignature = "true";
                        BidFileIndexHelper.HasSignature = true;
                        if (BidFileIndexHelper.SaveBidComposeFileIndexItemList())
                        {
                            ChangeIsHaveSignatureAttr(_selectBidFile);
                            this.tlvBidFile.RefreshObject(_selectBidFile);
                            this.CalcSignatureCountAndLocation();
                        }
                        else
                        {
                            LogHelper.WriteLog("签章时保存根节点列表文件失败！");
							FrmMessageBox.FrmMessage.ShowModal("签章状态保存失败，请撤章后重新签章再试！");
                        }
                    }
				    // Runs whether or not the flag was already "true", so every added seal updates
				    // the modify time and the DocProps encryption attribute.
				    _selectBidFile.FileModifyTime = System.DateTime.Now;
                    BidFileIndexHelper.SetDocPropEncryptAttr(true);
                }
            }

        }

        /// <summary>
        /// After a seal is removed, the flag is recomputed from the signatures that remain: "true"
        /// if any are left, "false" otherwise. Unlike the add handler, the save result is not
        /// checked before the flag is propagated and the row refreshed.
        /// </summary>
        void PDFEditorSign_OnDelSignature(object sender, ControlEventArgs e)
        {
            if (tlvBidFile.SelectedItem != null)
            {
                int signCount = this.PDFEditorSign.GetSignatureCount();

                if (signCount > 0)
                {
                    _selectBidFile.IsHaveSignature = "true";
                }
                else
                {
                    _selectBidFile.IsHaveSignature = "false";
                }
                BidFileIndexHelper.HasSignature = true;

                BidFileIndexHelper.SaveBidComposeFileIndexItemList();

                ChangeIsHaveSignatureAttr(_selectBidFile);

                //这里需要刷新根节点的场景
                this.tlvBidFile.RefreshObject(_selectBidFile);
                this.CalcSignatureCountAndLocation();
				_selectBidFile.FileModifyTime = System.DateTime.Now;
                BidFileIndexHelper.SetDocPropEncryptAttr(true);
            }

        }
        #endregion

        #region 实现接口

        /// <summary>
        /// Resets the row count used for sizing the tree and reloads the item list from
        /// BidFileIndexHelper.
        /// </summary>
        public void InitList()
        {
            _itemCount = 20;
            //1.绑定tlv
            this._listBidFileIndexItem = new List<BidFileIndexItem>();
            this._listBidFileIndexItem = BidFileIndexHelper.BidFileList();
        }

        /// <summary>
        /// 初始化签章页面
        /// </summary>
        public void InitSignature(bool isAutoSet = true)
        {
            // The body runs on the UI thread through ControlInvoke. The selected index is read
            // before rebinding, so a refresh with isAutoSet false can restore it. The order
            // matters: the list is loaded before SetObjects, the getters are installed before
            // ExpandAll, and the PDF control is created before a row is selected, because
            // tlvBidFile_Click needs it.
            LogHelper.WriteLog("初始化签章页面1");
            int currentIndex = 0;
            WELRITEC.BaseModel.BidFile.BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
            {
                if (tlvBidFile.SelectedItem != null)
                {
                    currentIndex = tlvBidFile.SelectedIndex;
                }
                if (isAutoSet)
                {
                    // The left panel width comes from the "SignLeftControlWidth" setting that
                    // splitter1_SplitterMoved saves. It falls back to 300 when the saved value is
                    // not positive.
                    int leftWidth = BidFileIndexHelper.GetFactorLeftControlWidth("SignLeftControlWidth");
                    if (leftWidth > 0)
                    {
                        this.panLeft.Width = leftWidth;
                    }
                    else
                    {
                        panLeft.Width = 300;
                    }
                }
                LogHelper.WriteLog("初始化签章页面2");
                this.InitList();

                LogHelper.WriteLog("初始化签章页面3");
                this.tlvBidFile.SetObjects(_listBidFileIndexItem);
                this.tlvBidFile.TreeColumnRenderer = this.treeRendererFactor;
                this.treeRendererFactor.IsShowLines = false;

                LogHelper.WriteLog("初始化签章页面4");
                SetupBidColumn();

                this.tlvBidFile.ExpandAll();

                LogHelper.WriteLog("加载PDF控件-开始");
                InitPdfCtrl();
                LogHelper.WriteLog("加载PDF控件-结束");

                this.CalcSignatureCountAndLocation();
                LogHelper.WriteLog("结束签章数量-结束");
                // Height is _itemCount × (RowHeight + 1), with RowHeight -1 treated as 17.
                // Example: 20 × (35 + 1) = 720.
                this.tlvBidFile.Height = (_itemCount * ((this.tlvBidFile.RowHeight == -1 ? 17 : this.tlvBidFile.RowHeight) + 1));

                // isAutoSet picks either the first row or the remembered index. tlvBidFile_Click
                // is called directly because setting SelectedIndex does not raise Click.
                if (this.tlvBidFile.Items.Count > 0)
                {
                    this.isAutoSet = isAutoSet;
                    if (isAutoSet)
                    {
                        //2.绑定第一个目录下的文件名文件目录
                        this.tlvBidFile.SelectedIndex = 0;
                        this.tlvBidFile_Click(null, null);
                    }
                    else
                    {
                        this.tlvBidFile.SelectedIndex = currentIndex;
                        this.tlvBidFile_Click(null, null);
                    }
                }
                else
                {
                    // With an empty tree, any open document is closed and signing is disabled.
                    if (this.PDFEditorSign != null)
                    {
                        this.PDFEditorSign.ClosePDFFile();
                        this.pnlPdf.Visible = true;
                        this.btnSignature.ButtonEnabled = false;
                    }
                }
                // Restored so that later user clicks on a missing file show the "not imported"
                // message.
                this.isAutoSet = true;
            }), false);

        }

        #endregion

        /// <summary>
        /// Row count used only for the tree height calculation in InitSignature.
        /// </summary>
        private int _itemCount = 20;

        private bool isHaveMainFunctions = false;

        /// <summary>
        /// Keeps the PDF control filling the panel and centres the message panel. Example: a
        /// 775×682 panel and a 421×64 message panel give the location (177, 309).
        /// </summary>
        private void pnlPdf_SizeChanged(object sender, EventArgs e)
        {
            if (this.PDFEditorSign != null)
            {
                PDFEditorSign.Size = pnlPdf.Size;
            }
            pnlImportFileMess.Location = new Point((pnlPdf.Width - pnlImportFileMess.Width) / 2, (pnlPdf.Height - pnlImportFileMess.Height) / 2);

            pnlPdf.Refresh();
            tlvBidFile.Refresh();
        }

        private void lblOpenFileByDefaultExe_Click(object sender, EventArgs e)
        {
            // The file is launched through its shell association, and only if it exists.
            if (System.IO.File.Exists(openFilePath))
            {
                Process.Start(openFilePath);
            }
        }

        /// <summary>
        /// A node with an empty child list, or an enterprise-qualification or attached-table
        /// chapter node, is treated as a part of its root's generated PDF and shown by page. Any
        /// other node is treated as a root and shown through ShowSelectedBidFile. A node whose
        /// child list is null takes the root branch.
        /// </summary>
        private void tlvBidFile_Click(object sender, EventArgs e)
        {
            if (tlvBidFile.SelectedObject != null)
            {
                if (this.PDFEditorSign == null)
                {
                    NoPdfControl();
                }
                else
                {
                    BidFileIndexItem documentInfo = (BidFileIndexItem)tlvBidFile.SelectedObject;
                    if ((documentInfo != null && documentInfo.BidFileIndexItemList != null && documentInfo.BidFileIndexItemList.Count == 0) || documentInfo.ChapterType == Consts.EnterpriseQualificationNodeName || documentInfo.ChapterType == Consts.BidAttacedTableNodeName)
                    {
                        //如果选中的节点还是当前节点 不处理
                        if (_selectChildBidFile == documentInfo)
                        {
                            return;
                        }
                        _selectChildBidFile = documentInfo;
                        // Finds the root by matching the mapped Type. The PDF is reloaded only
                        // when the control holds a different file, so moving between children of
                        // the same root only changes the page.
                        BidFileIndexItem rootItem = this._listBidFileIndexItem.Find(m => (m.Type == BidFileIndexHelper.ChangeBidFileIndexItemType(documentInfo.Type)));
                        currentFilePath = WELRITEC.BidFileBaseData.Consts.BidEditPath + "\\" + rootItem?.FileName;
                        if (rootItem != null)
                        {
                            _selectBidFile = rootItem;
                            //如果当前控件显示的文件不是选中的文件就重新加载 文件  
                            if (this.PDFEditorSign.PdfFile != currentFilePath)
                            {
                                // A missing root file hides every control in pnlPdf. The message
                                // box appears only when isAutoSet is true.
                                if (!System.IO.File.Exists(currentFilePath))
                                {
                                    try
                                    {
                                        foreach (Control ctrl in pnlPdf.Controls)
                                        {
                                            ctrl.Visible = false;
                                        }
                                    }
                                    catch
                                    { }
                                    if (isAutoSet)
                                    {
                                        FrmMessageBox.FrmMessage.ShowModal("未导入文件！");
                                    }
                                    return;
                                }
                                this.PDFEditorSign.LoadPDFFile(currentFilePath);
                                EditSignatureAndWaterMarkStatus(documentInfo);
                                SaveDoc();

                            }
                            // PageNumInGenerateFile 0 means the child has no page in the generated
                            // PDF. The message panel is shown instead, and the external-program
                            // link points at BidEditPath\FileId plus FileName's extension.
                            if (documentInfo.PageNumInGenerateFile == 0)
                            {
                                if (this.PDFEditorSign != null)
                                {
                                    this.PDFEditorSign.Visible = false;
                                }

                                openFilePath = WELRITEC.BidFileBaseData.Consts.BidEditPath + "\\" + _selectChildBidFile.FileId + System.IO.Path.GetExtension(_selectChildBidFile.FileName);
                                btnSignature.ButtonEnabled = false;
                                this.ctrlImage.Visible = false;
                                this.pnlImportFileMess.Visible = true;
                                this.pnlImportFileMess.BringToFront();
                            }
                            else
                            {
                                this.btnSignature.ButtonEnabled = true;
                                this.PDFEditorSign.SetCurrentPage(documentInfo.PageNumInGenerateFile);
                                this.PDFEditorSign.Visible = true;
                                this.PDFEditorSign.BringToFront();
                                this.pnlPdf.Visible = true;
                                this.pnlPdf.BringToFront();
                                EditSignatureAndWaterMarkStatus(documentInfo);
                                SaveDoc();
                            }
                        }
                    }
                    else
                    {
                        // Root branch: clicking the root that is already selected again does
                        // nothing. A root with no FileName hides both the message panel and
                        // pnlPdf.
                        this._selectChildBidFile = null;

                        if (this._selectBidFile == documentInfo)
                        {
                            return;
                        }
                        this._selectBidFile = documentInfo;

                        if (documentInfo.FileName == null)
                        {
                            this.pnlImportFileMess.Visible = false;
                            this.pnlPdf.Visible = false;
                        }
                        else
                        {
                            this.pnlPdf.Visible = true;

                            this.ShowSelectedBidFile(documentInfo, 0);
                            SaveDoc();
                        };
                    }
                }
            };

        }

        /// <summary>
        /// Centres the "install PDF control" label in pnlPdf and brings it to the front.
        /// </summary>
        private void NoPdfControl()
        {
            lblShowNoPdf.Visible = true;
            lblShowNoPdf.Location = new Point((pnlPdf.Width - lblShowNoPdf.Width) / 2, (pnlPdf.Height - lblShowNoPdf.Height) / 2);
            lblShowNoPdf.BringToFront();
        }

        /// <summary>
        /// Both overlays are centred on pnlPdf's size, not on ctrlImage's own size.
        /// </summary>
        private void ctrlImage_SizeChanged(object sender, EventArgs e)
        {
            lblShowNoPdf.Location = new Point((pnlPdf.Width - lblShowNoPdf.Width) / 2, (pnlPdf.Height - lblShowNoPdf.Height) / 2);
            pnlImportFileMess.Location = new Point((pnlPdf.Width - pnlImportFileMess.Width) / 2, (pnlPdf.Height - pnlImportFileMess.Height) / 2);
        }



        /// <summary>
        /// 选择事件被触发 响应false就取消选择  暂时用来限制不让编辑目录节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="OlvHit"></param>
        /// <returns></returns>
        private bool tlvBidFile_BeforeSelectedIndexChanged(object sender, object OlvHit)
        {
            // Uses the row under the mouse rather than OlvHit. Returning false cancels the
            // selection, so attachment root nodes cannot be selected.
            BidFileIndexItem documentInfo = tlvBidFile.MouseMoveHitTest.RowObject as BidFileIndexItem;
            if (BidFileIndexHelper.IsAttachmentRootNode(documentInfo))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置鼠标样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvBidFile_CellOver(object sender, CellOverEventArgs e)
        {
            // Attachment root nodes leave the cursor unchanged. Every other case, including the
            // empty area, sets the hand cursor.
            if (e.Model != null)
            {
                var documentInfo = e.Model as BidFileIndexItem;
                if (BidFileIndexHelper.IsAttachmentRootNode(documentInfo))
                    return;
            }

            this.tlvBidFile.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        /// <summary>
        /// Saves the left panel width after a drag. InitSignature reads it back under the same key.
        /// </summary>
        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            int w = panLeft.Width;
            BidFileIndexHelper.SetAppSettingsKeyValue("SignLeftControlWidth", w.ToString());
        }

        /// <summary>
        /// The first full initialisation runs when the form is first shown and selects the first
        /// row.
        /// </summary>
        private void FrmSignatureMain_Shown(object sender, EventArgs e)
        {
            this.InitSignature(true);
        }

        /// <summary>
        /// Signing type "01" is the QR-code seal. The "seal or sign myself" menu item also routes
        /// here.
        /// </summary>
        private void btnScanSign_Click(object sender, EventArgs e)
        {
            AddSeal("01");
        }

        /// <summary>
        /// Signing type "00" is the CA seal. Both btnCASign and the hidden btnSignature route here.
        /// </summary>
        private void btnSignature_Click(object sender, EventArgs e)
        {
            AddSeal("00");
        }

        /// <summary>
        /// Sealing is gated on currentFilePath ending in ".pdf". The return values of the seal
        /// calls are not used. The tree flags change in PDFEditorSign_OnAddSignature when the
        /// control raises that event, and only the count label is recalculated here.
        /// </summary>
        private void AddSeal(string signType)
        {
            string ext = System.IO.Path.GetExtension(currentFilePath).ToLower();
            if (ext.ToLower() != ".pdf")
            {
                return;
            }
            else
            {
                if (this.PDFEditorSign != null)
                {
                    try
                    {
                        // When not authenticated and no login account exists, a UserInfo is built
                        // from the Consts login values. It is set both as the provider's account
                        // and as Membership._userInfo before sealing.
                        AuthenticationInfo authObj = AuthenticationHelper.GetAuthenticationInfoInfo();
                        if (authObj == null || !authObj.IsAuthenticated)
                        {
                            if (Membership.Membership.MembershipProvider.LoginAccount == null)
                            {
                                Membership.Membership.MembershipProvider.LoginAccount = new UserInfo();
                                Membership.Membership._userInfo = Membership.Membership.MembershipProvider.LoginAccount;
                                Membership.Membership.MembershipProvider.LoginAccount.UserName = Consts.UserId;// 当前登录用户的用户名         
                                Membership.Membership.MembershipProvider.LoginAccount.AccessToken = Consts.AccessToken;//当前登录用户的登录的Token
                                Membership.Membership.MembershipProvider.LoginAccount.OrgCode = Consts.OrgCode;//当前登录用户的机构代码
                                Membership.Membership.MembershipProvider.LoginAccount.OrganizationName = Consts.OrganizationName;
                            }
                        }

                        if (signType == "01")
                        {
                            bool b = this.PDFEditorSign.AddSealByQRCode();
                        }
                        else
                        {
                            bool b = this.PDFEditorSign.AddSealByCA();
                        }

                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("签章时异常AddSeal：", ex);
                    }
                    this.CalcSignatureCountAndLocation();
                }
                else
                {
                    MessageBox.Show("签章控件加载失败！");
                }
            }
        }

        /// <summary>
        /// Asks the control for another person's scan signature. If an item whose Tag has the same
        /// SignUserId already exists in the menu, its Tag is replaced. Otherwise a new item titled
        /// "&lt;name&gt;-扫码签字" is appended, so each signer appears once and can be reused through
        /// item_Click.
        /// </summary>
        private void tsmiOtherSign_Click(object sender, EventArgs e)
        {
            if (this.PDFEditorSign != null)
            {
                ScanUserInfo getOtherInfo;
                this.PDFEditorSign.AddSealByOthers(Consts.AccessToken, out getOtherInfo);
                if (getOtherInfo != null)
                {
                    foreach (ToolStripMenuItem menuItem in this.cmsScanSignuture.Items)
                    {
                        if (menuItem.Tag is ScanUserInfo)
                        {
                            var info = menuItem.Tag as ScanUserInfo;
                            if (info.SignUserId == getOtherInfo.SignUserId)
                            {
                                menuItem.Tag = getOtherInfo;
                                return;
                            }
                        }
                    }
                    ToolStripMenuItem item = new ToolStripMenuItem();
                    item.Tag = getOtherInfo;
                    item.Text = getOtherInfo.PersonName + "-扫码签字";
                    item.Click += item_Click;
                    this.cmsScanSignuture.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Reuses the stored ScanUserInfo so the same person can seal again through the overload
        /// that takes their info.
        /// </summary>
        void item_Click(object sender, EventArgs e)
        {
            if (this.PDFEditorSign != null)
            {
                var menuItem = sender as ToolStripMenuItem;
                if (menuItem.Tag is ScanUserInfo)
                {
                    var info = menuItem.Tag as ScanUserInfo;
                    this.PDFEditorSign.AddSealByOthers(Consts.AccessToken, info);
                }
            }
        }

        /// <summary>
        /// btnScanSign.Left is relative to panTop, which starts after the left panel, so
        /// panLeft.Width is added. Example: 377 + 637 = 1014 horizontally, and 3 + 32 = 35
        /// vertically.
        /// </summary>
        private void btnOtherScan_Click(object sender, EventArgs e)
        {
            cmsScanSignuture.Show(this, btnScanSign.Left + panLeft.Width, btnScanSign.Top + btnScanSign.Height);
        }

        #region ISetpNaviPluginInterfaceBase 成员
        /// <summary>
        /// 插件名称
        /// </summary>
        public string PluginName
        {
            // Returns the form's Name, which the designer sets to "FrmSignatureMain".
            get { return Name; }
        }

        /// <summary>
        /// 插件发送广播外壳处理对象
        /// </summary>
        public SetpNaviPluginHelper.StepNaviPluginSendMessage PluginSendMessageEvent { get; set; }

        /// <summary>
        /// 插件接收广播消息处理
        /// </summary>
        /// <param name="stepNaviBroadMsg">广播的消息对象</param>
        public void ReceiveMessageEvent(StepNaviBroadMsg stepNaviBroadMsg)
        {
        }

        /// <summary>
        /// 初始化表格数据
        /// </summary>
        /// <returns></returns>
        public bool InitData(bool isSelectFristIndexItem)
        {
            // Runs the same initialisation as the Shown event. A caught exception is logged, shown
            // to the user, and reported by returning false.
            try
            {
                this.InitSignature(isSelectFristIndexItem);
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
        /// 初始化序视图
        /// </summary>
        public void InitView()
        {
        }

        /// <summary>
        /// 离开当前步骤，离开时保存和判断返回true离开，false不离开
        /// </summary>
        /// <returns></returns>
        public bool LeaveCurrentStep()
        {
            // IsAllSignature returns an empty string when every top-level item is signed. Any
            // other text is shown, and leaving is refused unless the user confirms. Continuous
            // signing is stopped before the document is closed.
            string ret = this.IsAllSignature();
            if (!string.IsNullOrEmpty(ret))
            {
                if (DialogResult.Yes != FrmMessage.Show(ret, "提示", FrmMessageType.OKCancel))
                {
                    return false;
                }
            }
            this.StopContinuousSign();
            this.ClosePdfDoc();
            return true;
        }

        /// <summary>
        /// 关闭PDF文档
        /// </summary>
        public void ClosePdfDoc()
        {
            // Runs on the UI thread. The PDF is closed only if the control reports it is open, and
            // the image control is closed as well.
            WELRITEC.BaseModel.BidFile.BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
            {
                if (this.PDFEditorSign != null)
                {
                    if (this.PDFEditorSign.GetPDFIsOpenning())
                    {
                        this.PDFEditorSign.ClosePDFFile();
                    }
                }
                this.ctrlImage.CloseFile();
            }), false);
        }

        public void RestFactor()
        {
        }
        /// <summary>
        /// 打开PDf文档
        /// </summary>
        public void OpenPdfDoc()
        {
        }

        public bool FormCloseBefore()
        {
            return true;
        }

        public void HiddenContextMenu(Point mousePosition)
        {

        }

        /// <summary>
        /// 保存当前步骤数据
        /// </summary>
        /// <returns></returns>
        public bool SaveData()
        {
            return true;
        }




        #endregion
        #region INavControl 成员

        public bool IsHaveMainFunctions
        {
            get { return isHaveMainFunctions; }
            set { isHaveMainFunctions = value; }
        }

        #endregion

        /// <summary>
        /// Checks every top-level entry of BidFileIndexHelper.BidFileIndexItemList, comparing the
        /// flag case-insensitively. Non-PDF entries are included, unlike in
        /// CalcSignatureCountAndLocation. Example: unsigned items A and B give "[A]", newline,
        /// "[B]", newline, then "还未签章，是否继续?".
        /// </summary>
        private string IsAllSignature()
        {
            string message = "";
            foreach (var item in BidFileIndexHelper.BidFileIndexItemList)
            {
                if (string.IsNullOrEmpty(item.IsHaveSignature) || item.IsHaveSignature.ToLower() != "true")
                {
                    message += "[" + item.Name + "]" + Environment.NewLine;
                }
            }
            if (!string.IsNullOrEmpty(message))
                message += "还未签章，是否继续?";
            return message;
        }

        public bool IsLoaded { get; set; }

        public Action<object, SysEventArgs> RevCommand { get; set; }

        public void OnSet()
        {

        }

        public Result OnEnter()
        {
            return new Result { IsSuccess = true };
        }

        public Result OnLeave()
        {
            return new Result { IsSuccess = true };
        }

        /// <summary>
        /// components owns the image lists and the context menu created in InitializeComponent, so
        /// disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
