/*
 * Runs the bid-file editing workspace: a tree of bid documents, plus a viewer in pnlMain chosen
 * for the selected row. The constructor wires the tree's getters and renderer and obtains the
 * shared PDF editors in Consts. InitiaContext then sorts the document index into the Consts
 * category lists and builds the root rows. SelectedIndexChanged sends each selection to one of
 * these: the PDF editor on a temp copy, the fill form, the qualification form, the evaluation-link
 * form, the type-reference form or an info panel. Operation-column clicks either import on a
 * worker thread, with UI work marshalled through Invoke, or delete. Factor bindings become
 * RespItemInfo records built from Consts.CurrentFileName and the viewer's page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;

using ObjectListViewEx;

using Comm.Library;
using Comm.Library.XML;
using Comm.Library.SystemUtils; 
using Comm.Library.AsposeHelper;
using PDF.Interface;
using PDF.Helper;
using Base.HtmlToPdf;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.Bid.Struct.View;
using WELRITEC.BidFileMaker.Common;
using WELRITEC.BidFileMaker.Controls;
using WELRITEC.BidFileMaker.Properties;
using WELRITEC.FillBidFile.View;

using WELRITEC.Res;
using WELRITEC.BillProject;
using WELRITEC.BillProject.RALVOBEX;
using WELRITEC.BillProject.BQZB;
using WELRITEC.SweepCodeService.Model;
using WELRITEC.SweepCodeSignService;

namespace WELRITEC.BidFileMaker
{
    public partial class FrmEdit : Form
    {
        /// <summary>
        /// Row object of the last selection, set by SelectedIndexChanged and SeletedEQItem.
        /// Binding, page location, RefreshData, CloseTenderLetterPdf and the right-click handler
        /// read it to know which document is active. It stays null until the first selection, and
        /// it can hold a sort or link root as well as a real file.
        /// </summary>
        public BidFileIndexItem currentBidIndexItem = null;

        /// <summary>
        /// Used by InitiaContext to call RemoveSysStructure on the freshly read index before the
        /// items are classified.
        /// </summary>
        private BidIndexFileControl bidIndexFileControl = new BidIndexFileControl();
        /// <summary>
        /// Does the file work for this form. Its calls here read the document index, open the file
        /// dialog, check size limits, import, delete and save the index with SaveBidFile. The
        /// import and delete paths call SaveBidFile after they change Consts.BidFileInfoList, so
        /// the stored index follows the list.
        /// </summary>
        private FrmMainControl frmBidMakerControl = new FrmMainControl();
        /// <summary>
        /// Shared helper for evaluation factors and response items. CanBind, savePageNum and
        /// AutoAddRespItem query it, and the qualification compose handler saves the merged
        /// response list through it.
        /// </summary>
        private EvalFactorHelper evalFactorHelper = EvalFactorHelper.Instance();
        /// <summary>
        /// Original location, inside Consts.BidEditPath, of the file last copied by
        /// CopyEditDocToTempPath. SaveUIDocument copies the edited temp file back over this path,
        /// so it must still name the previously shown file when SaveUIDocument runs.
        /// </summary>
        private string sourFileName;

        /// <summary>
        /// True only after the embedded PDF editor reported a successful LoadFile for the selected
        /// row. AddRespItem then takes the page number from Consts.PDFEditor, and LocationRespItem
        /// jumps pages there. Every other viewer sets it back to false, so a PDF page from an
        /// earlier view is not used for binding.
        /// </summary>
        private bool isPdfOpened = false;

        /// <summary>
        /// Path of whatever the right panel shows. It is a temp copy for PDFs, the file in
        /// BidEditPath for other formats, the composite qualification file, or the fill form's
        /// '&lt;FileId&gt;.pdf'; it is empty for root and link rows. It is copied to
        /// Consts.CurrentFileName, from which response items take their FileId and FileName.
        /// </summary>
        private string _currentFilePath = "";
        /// <summary>
        /// Synthetic business root, used when no predefined root exists. In InitiaContext it first
        /// holds the evaluation-link node and is reassigned only when a business root is built, so
        /// afterwards it can still point at the link node. The delete paths check that an item is
        /// in its list before removing it.
        /// </summary>
        private BidFileIndexItem _bItem = null;
        /// <summary>
        /// Synthetic technology root. Its BidFileIndexItemList is the same list object as
        /// Consts.TechnologyFileInfoList, so a removal through one is seen through the other.
        /// </summary>
        private BidFileIndexItem _tItem = null;
        /// <summary>
        /// Single mixed root, used when business and technology are not separated. Its child list
        /// is Consts.BusinessTechnologyFileInfoList itself.
        /// </summary>
        private BidFileIndexItem _btItem = null;
        /// <summary>
        /// Top-level rows handed to the tree in InitiaContext. Their order here is the order in
        /// which they are displayed.
        /// </summary>
        private List<BidFileIndexItem> _parentList = null;

        /// <summary>
        /// Response items produced automatically by the qualification form's AutoAddRespItem event.
        /// At most one entry per factor is kept. The list is merged with ctrlEvalFactor's items,
        /// saved and emptied when ComposeEQFileEvent fires.
        /// </summary>
        private List<RespItemInfo> AutoRespItem = new List<RespItemInfo>();

        /// <summary>
        /// Source of the signature picture fetched by GetAndSetSweepCodeSignImage.
        /// </summary>
        private ISWeepCodeSignService _sweepCodeSignService = SweepCodeSignServiceFactory.GetSweepCodeSignService();

        /// <summary>
        /// Child forms created on first use and docked into pnlMain. Each selection handler hides
        /// the ones it does not show.
        /// </summary>
        public FrmEvalFactorsLinkMain _frmEvalFactorsLinkMain = null;
        public FrmEditTypeReference _frmEditTypeReference = null;
        public FrmEnterpriseQualification _frmEnterpriseQualification = null;
        /// <summary>
        /// Tree row index of the qualification node, recorded by SeletedEQItem; it is -1 until that
        /// node is first selected. SelectedIndexChanged and the compose handler use it to put the
        /// selection back, and CellOver keeps the default cursor on that row.
        /// </summary>
        private int eqIndex = -1;

        /// <summary>
        /// Raised by an import of a technology file when IsIncludeNotPublicBid is "01". It is
        /// consumed by the next SelectedIndexChanged that loads a signed PDF: that pass shows the
        /// signature warning once and clears the flag in its finally block.
        /// </summary>
        private bool isAddNotPublicBid = false;

        /// <summary>
        /// Set when leaving a changed qualification node forces recomposition. The compose handler
        /// then shows a notice and reselects the node; the compose-exception handler clears the
        /// flag without a notice.
        /// </summary>
        public bool isSwitchComposite = false;

        /// <summary>
        /// Fill form for documents that have a FilePath. OpenFillBidFile creates it once and reuses
        /// it; AddRespItem and LocationRespItem read and move its current page.
        /// </summary>
        public FrmFillBidFile frmfill = null;

        /// <summary>
        /// Write-only title for the file list. With language support the value gets " List"
        /// appended. Otherwise "文件列表" is appended, or only "列表" when the value already ends with
        /// "文件", so "投标" and "投标文件" both give "投标文件列表". A null value throws on EndsWith in the
        /// second mode.
        /// </summary>
        public string TitleName
        {
            set
            {
                if (Consts.isSupportLanguage)
                {
                    this.lblEditFileListTitle.Text = value + " List";
                }
                else
                {
                    if (!value.EndsWith("文件"))
                    {
                        this.lblEditFileListTitle.Text = value + "文件列表";
                    }
                    else 
                    {
                        this.lblEditFileListTitle.Text = value + "列表";
                    }
                }                
            }
        }

        /// <summary>
        /// 初始化投标文件列表及评审指标
        /// </summary>
        public void InitiaContext()
        {
            // Called once, from the constructor, after the PDF editors exist. The shared PDF
            // control is added to pnlMain hidden here, so later selections only toggle its
            // visibility; SelectedIndexChanged adds it again if it is missing.
            if (Consts.PDFEditor != null && Consts.PDFEditor.Control != null)
            {
                Consts.PDFEditor.Control.Visible = false;
                pnlMain.Controls.Add(Consts.PDFEditor.Control);
            }

            // Every Consts category list is replaced with a new empty list, so classification
            // starts fresh from the index just read. The root rows built below hold references to
            // these exact list objects.
            Consts.BidFileInfoList = frmBidMakerControl.ReadDocs(false);
            Consts.BidPriceFileInfoList = new List<BidFileIndexItem>();
            Consts.BusinessFileInfoList = new List<BidFileIndexItem>();
            Consts.TechnologyFileInfoList = new List<BidFileIndexItem>();
            Consts.BusinessTechnologyFileInfoList = new List<BidFileIndexItem>();
            Consts.BillFileInfoList = new List<BidFileIndexItem>();
            Consts.EQ_BidFileIndexItemList = new List<BidFileIndexItem>();
            bidIndexFileControl.RemoveSysStructure(Consts.BidFileInfoList);

            // First pass: remember the Id of the first item whose ChapterType is
            // EnterpriseQualification. The second pass files that item's direct children (PId
            // equal to this Id) under EQ_BidFileIndexItemList. With no such item the Id stays
            // empty and that branch never matches.
            string eqItemId = "";
            foreach (BidFileIndexItem item in Consts.BidFileInfoList)
            {
                if (item.ChapterType == "EnterpriseQualification")
                {
                    eqItemId = item.Id;
                    break;
                }
            }

            // Second pass. The else-if order decides ownership, so each item enters at most one
            // category, tested in this order: price file, price attachment, bill or bill
            // attachment, qualification child, then business or technology. An item flagged IsBill
            // that is also a qualification child therefore goes to the bill list. In separated
            // mode, an item that is neither a technology file, nor a business file, nor of Type
            // "None" lands in no list and gets no row.
            foreach (BidFileIndexItem item in Consts.BidFileInfoList)
            {
                if (item.IsBidPriceFile)
                {
                    // When price table info exists, the price item takes its identity from it:
                    // FileId becomes PriceTableBaseFileName and FileName is the table name plus
                    // ".pdf", so the name "报价表" gives "报价表.pdf". If several items are price files,
                    // the last one ends up in Consts.BidPriceFileItem.
                    if (Consts.BidPriceTableItemInfo != null)
                    {
                        item.FileId = Consts.BidPriceTableItemInfo.PriceTableBaseFileName;
                        item.FileName = Consts.BidPriceTableItemInfo.Name + ".pdf";
                        item.Name = Consts.BidPriceTableItemInfo.Name;
                    }
                    Consts.BidPriceFileItem = item;
                    Consts.BidPriceFileInfoList.Add(item);
                }
                else if (item.IsBidPriceFileAttachment)
                {
                    Consts.BidPriceFileInfoList.Add(item);
                }
                else if (item.IsBill || item.IsBillAttachment)
                {
                    Consts.BillFileInfoList.Add(item);
                }
                else if (!string.IsNullOrEmpty(item.PId) && !string.IsNullOrEmpty(eqItemId) && item.PId == eqItemId)
                {
                    Consts.EQ_BidFileIndexItemList.Add(item);
                }
                else if (SettingConfig.SystemConfigManager().GetAppSettingsIsSeparateBT() || Consts.IsIncludeNotPublicBid == "01" || Consts.IsNeedBidFileStruct)
                {
                    if (item.IsTechnologyFile)
                    {
                        Consts.TechnologyFileInfoList.Add(item);
                    }
                    else if (item.IsBusinessFile || item.Type == "None")
                    {
                        Consts.BusinessFileInfoList.Add(item);
                    }
                }
                else
                {
                    Consts.BusinessTechnologyFileInfoList.Add(item);
                }
            }

            // Root rows are added in display order: the evaluation-link node first when the
            // setting enables it, then either the business and technology roots or the single
            // mixed root.
            _parentList = new List<BidFileIndexItem>();
            if (SettingConfig.SystemConfigManager().GetAppSettingsIsShowEvalFactorsLink())
            {
                _bItem = new BidFileIndexItem();
                _bItem.Name = Consts.EvalFactorsLink;
                _bItem.Type = "EvalFactorsLink";
                _parentList.Add(_bItem);
                lblShowXYYLB.Visible = false;
            }
            else
            {
                lblShowXYYLB.Visible = false;
            }

            // Without predefined roots in Consts, synthetic "sort" roots are built whose child
            // lists are the Consts list objects themselves. With predefined roots, those roots get
            // the lists attached instead. Either way, later additions to the Consts lists appear
            // under the roots once the tree is refreshed.
            if (Consts.TechnologyRootItem == null && Consts.BusinessRootItem == null)
            {
                if (SettingConfig.SystemConfigManager().GetAppSettingsIsSeparateBT() || Consts.IsIncludeNotPublicBid == "01" || Consts.IsNeedBidFileStruct)
                {
                    _bItem = new BidFileIndexItem();
                    _bItem.Name = Consts.BusinessName;
                    _bItem.Type = "sort";
                    _bItem.BidFileIndexItemList = Consts.BusinessFileInfoList;
                    _parentList.Add(_bItem);

                    _tItem = new BidFileIndexItem();
                    _tItem.Name = Consts.TechnicalName;
                    _tItem.Type = "sort";
                    _tItem.BidFileIndexItemList = Consts.TechnologyFileInfoList;
                    _parentList.Add(_tItem);
                }
                else
                {
                    _btItem = new BidFileIndexItem();
                    _btItem.Name = Consts.BTName;
                    _btItem.Type = "sort";
                    _btItem.BidFileIndexItemList = Consts.BusinessTechnologyFileInfoList;
                    _parentList.Add(_btItem);
                }
            }
            else
            {
                if (Consts.BusinessRootItem != null)
                {
                    Consts.BusinessRootItem.BidFileIndexItemList = Consts.BusinessFileInfoList;
                    _parentList.Add(Consts.BusinessRootItem);
                }
                if (Consts.TechnologyRootItem != null)
                {
                    Consts.TechnologyRootItem.BidFileIndexItemList = Consts.TechnologyFileInfoList;
                    _parentList.Add(Consts.TechnologyRootItem);
                }
            }

            // Price files and their attachments leave the master list after classification but
            // stay in Consts.BidPriceFileInfoList.
            foreach (BidFileIndexItem item in Consts.BidPriceFileInfoList)
            {
                Consts.BidFileInfoList.Remove(item);
            }

            // Bill items leave the master list when HasBill is the string "true". The loop runs
            // backwards so a removal never shifts an element not yet visited. With [bill, bill,
            // doc], a forward index would step past the second bill once the first was removed.
            if (Consts.HasBill == "true")
            {
                for (int i = Consts.BidFileInfoList.Count - 1; i >= 0; i--)
                {
                    if (Consts.BidFileInfoList[i].IsBill || Consts.BidFileInfoList[i].IsBillAttachment)
                    {
                        Consts.BidFileInfoList.Remove(Consts.BidFileInfoList[i]);
                    }
                }
            }

            // No index item was the price file but price table info exists, so a standalone item
            // of Type "BidPrice" is created. Its extension comes from PriceTableDocFileName: name
            // "报价表" with "table.xlsx" gives "报价表.xlsx". It is added to no list and gets no tree
            // row.
            if (Consts.BidPriceFileItem == null && Consts.BidPriceTableItemInfo != null)
            {
                Consts.BidPriceFileItem = new BidFileIndexItem();
                Consts.BidPriceFileItem.FileId = Consts.BidPriceTableItemInfo.PriceTableBaseFileName;
                Consts.BidPriceFileItem.FileName = Consts.BidPriceTableItemInfo.Name + Path.GetExtension(Consts.BidPriceTableItemInfo.PriceTableDocFileName);
                Consts.BidPriceFileItem.Name = Consts.BidPriceTableItemInfo.Name;
                Consts.BidPriceFileItem.Type = "BidPrice";
            }

            // Multiple rounds keep one side only. With bidDocumentType "02", a mixed root is
            // swapped for a business root filled with the mixed items flagged IsBusinessFile; in
            // separated mode, the technology items leave the master list and the technology root
            // is dropped instead. "01" is the mirror image for technology.
            if (Consts.IsMultipleRounds)
            {
                if (Consts.bidDocumentType == "02")
                {
                    if (_btItem != null && _parentList.Contains(_btItem))
                    {
                        _parentList.Remove(_btItem);
                        _bItem = new BidFileIndexItem();
                        _bItem.Name = Consts.BusinessName;
                        _bItem.Type = "sort";
                        _bItem.BidFileIndexItemList = Consts.BusinessFileInfoList;
                        _parentList.Add(_bItem);
                        foreach (BidFileIndexItem item in Consts.BusinessTechnologyFileInfoList)
                        {
                            if (item.IsBusinessFile)
                            {
                                Consts.BusinessFileInfoList.Add(item);
                            }
                        }
                    }
                    else if (_tItem != null && _parentList.Contains(_tItem))
                    {
                        if (Consts.TechnologyFileInfoList != null)
                        {
                            // Walks the technology list backwards, removing each entry from the
                            // master list before the category list is cleared.
                            for (int i = Consts.TechnologyFileInfoList.Count - 1; i >= 0; i--)
                            {
                                Consts.BidFileInfoList.Remove(Consts.TechnologyFileInfoList[i]);
                            }
                            Consts.TechnologyFileInfoList.Clear();
                        }
                        _parentList.Remove(_tItem);
                    }
                }
                else if (Consts.bidDocumentType == "01")
                {
                    if (_btItem != null && _parentList.Contains(_btItem))
                    {
                        _parentList.Remove(_btItem);
                        _tItem = new BidFileIndexItem();
                        _tItem.Name = Consts.TechnicalName;
                        _tItem.Type = "sort";
                        _tItem.BidFileIndexItemList = Consts.TechnologyFileInfoList;
                        _parentList.Add(_tItem);
                        foreach (BidFileIndexItem item in Consts.BusinessTechnologyFileInfoList)
                        {
                            if (item.IsTechnologyFile)
                            {
                                Consts.TechnologyFileInfoList.Add(item);
                            }
                        }
                    }
                    else if (_bItem != null && _parentList.Contains(_bItem))
                    {
                        if (Consts.BusinessFileInfoList != null)
                        {
                            for (int i = Consts.BusinessFileInfoList.Count - 1; i >= 0; i--)
                            {
                                Consts.BidFileInfoList.Remove(Consts.BusinessFileInfoList[i]);
                            }
                            Consts.BusinessFileInfoList.Clear();
                        }
                        _parentList.Remove(_bItem);
                    }
                }
            }

            // The tree asks CanExpandGetter and ChildrenGetter about each root, and ExpandAll
            // opens every root that has children, so child rows are visible from the start.
            this.BidFileObjListView.AddObjects(_parentList);
            this.BidFileObjListView.ExpandAll();

            // Items counts visible rows, so zero means there are no root rows at all. The empty
            // panel is centred with integer division: pnlMain 640x610 and panelEmpty 620x164 give
            // Top (610-164)/2 = 223 and Left (640-620)/2 = 10.
            if (this.BidFileObjListView.Items.Count == 0)
            {
                panelEmpty.Visible = true;
                panelEmpty.Top = (pnlMain.Height - panelEmpty.Height) / 2;
                panelEmpty.Left = (pnlMain.Width - panelEmpty.Width) / 2;
            }

            // The factor-control handlers are attached once, here, before InitData loads the
            // control.
            ctrlEvalFactor.DelRespItem += new CtrlFactor.RespItemEvent(ctrlFactor1_DelRespItem);
            ctrlEvalFactor.AddRespItem += new CtrlFactor.AddRespItemEvent(ctrlFactor1_AddRespItem);
            ctrlEvalFactor.LocationRespItem += new CtrlFactor.RespItemEvent(ctrlFactor1_LocationRespItem);
            ctrlEvalFactor.InitData();

            this.picExpandAll.Image = Resources.square_dec;
        }

        /// <summary>
        /// 定位到响应项所在的文档页
        /// </summary>
        private void ctrlFactor1_LocationRespItem(RespItemInfo respItemInfo)
        {
            // When the response item belongs to another file, the visible rows are searched for a
            // matching FileId and that row is selected. Selecting it runs SelectedIndexChanged,
            // which opens the file before the page jump below. FileId is compared with the current
            // file name without its extension, so "C:\e\ab12.pdf" gives "ab12". Rows under
            // collapsed roots are not in Items, and with no match the selection stays where it
            // was.
            if (respItemInfo.FileId != Path.GetFileNameWithoutExtension(Consts.CurrentFileName))
            {
                for (int i = 0; i < this.BidFileObjListView.Items.Count; i++)
                {
                    BidFileIndexItem item = (BidFileIndexItem)((OLVListItem)this.BidFileObjListView.Items[i]).RowObject;
                    if (item.FileId == respItemInfo.FileId)
                    {
                        this.BidFileObjListView.SelectedIndex = i;
                        break;
                    }
                }
            }

            // For the qualification node with EQEditorType "00", a changed qualification set needs
            // recomposition first. The user is asked, and the method returns without jumping
            // whatever the answer. Otherwise the composite view is shown and the qualification PDF
            // editor moves to the stored page; int.Parse throws if PageNumber is not an integer.
            if (!string.IsNullOrEmpty(currentBidIndexItem.ChapterType)
                && currentBidIndexItem.ChapterType == WELRITEC.BidLibrary.ChapterTypeConst.EnterpriseQualification)
            {
                if (Consts.EQEditorType == "00")
                {
                    if (_frmEnterpriseQualification.IsChange())
                    {
                        if (FrmMessage.Show("资质文件已发送变化，需要重新合成资质文件,重新绑定资质相关的评审指标。是否立即合成？", FrmMessageType.Ask) == DialogResult.Yes)
                        {
                            _frmEnterpriseQualification.SwitchToCompositeUI();
                        }
                        return;
                    }
                }
                _frmEnterpriseQualification.SwitchToCompositeUI();
                Consts.EQPDFEditor.CurrPage = int.Parse(respItemInfo.PageNumber);
            }
            else if (!string.IsNullOrEmpty(currentBidIndexItem.FilePath))
            {
                frmfill.Visible = true;
                frmfill.ShowPageNum(int.Parse(respItemInfo.PageNumber));
            }
            else if (isPdfOpened && Consts.PDFEditor != null)
            {
                Consts.PDFEditor.CurrPage = int.Parse(respItemInfo.PageNumber);
            }
        }

        /// <summary>
        /// 判断指标能否绑定到当前文档（明标、暗标区分）
        /// </summary>
        private bool CanBind(Factor factor)
        {
            // The check applies only when IsIncludeNotPublicBid is "01". The kind string of the
            // factor's parent (factor.PId) is looked up among the leaf factors. Matching kinds may
            // bind: "暗标" to a file with IsNotPublicBid, "明标" to one without. A mismatch shows a
            // modal message and returns false. An empty kind, any other kind string, or any other
            // mode allows binding.
            if (Consts.IsIncludeNotPublicBid == "01")
            {
                List<Factor> leafFactors = evalFactorHelper.GetLeafNodeList();
                string bidKind = "";
                evalFactorHelper.GetFactorIsLightOrDarkBid(leafFactors, factor.PId, out bidKind);
                if (!string.IsNullOrEmpty(bidKind))
                {
                    if (currentBidIndexItem.IsNotPublicBid && bidKind == "暗标")
                    {
                        return true;
                    }
                    if (!currentBidIndexItem.IsNotPublicBid && bidKind == "明标")
                    {
                        return true;
                    }
                    if (currentBidIndexItem.IsNotPublicBid && bidKind == "明标")
                    {
                        FrmMessage.ShowModal("明标的指标不能绑定暗标文件！");
                        return false;
                    }
                    if (!currentBidIndexItem.IsNotPublicBid && bidKind == "暗标")
                    {
                        FrmMessage.ShowModal("暗标的指标不能绑定明标文件！");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Handler for CtrlFactor.AddRespItem. It returns the new item when binding is allowed, and
        /// null when CanBind refused it.
        /// </summary>
        private RespItemInfo ctrlFactor1_AddRespItem(Factor factor)
        {
            if (CanBind(factor))
            {
                return AddRespItem(factor);
            }
            else
            {
                return null;
            }
        }

        private void ctrlFactor1_DelRespItem(RespItemInfo respItemInfo)
        {
        }

        /// <summary>
        /// Paint styles are set before the components exist. The order below matters. The tree is
        /// configured first, then the shared PDF editors are obtained if no earlier instance
        /// created them. Only then does InitiaContext run, because it places
        /// Consts.PDFEditor.Control into pnlMain.
        /// </summary>
        public FrmEdit()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true); 
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // Only COMException is caught during component setup. It is logged and thrown again,
            // so a failing component still stops construction.
            try
            {
                InitializeComponent();

                // Maps each OperTypes value to an icon, caption and colour for the operation
                // column. The column's AspectGetter below picks which value each row shows.
                FlagRendererEx flagRendererEx = new FlagRendererEx();
                flagRendererEx.Add(OperTypes.Delete, Resources.bidFileDelete, Consts.deleteStr, Color.OrangeRed);
                flagRendererEx.Add(OperTypes.Add, Resources.addFiles, Consts.ImportResponseStr, Color.FromArgb(50, 50, 50));
                flagRendererEx.Add(OperTypes.Import, Resources.addFiles, Consts.ImportStr, Color.FromArgb(50, 50, 50));

                this.olvOperation.Renderer = flagRendererEx;

                // Chooses the operation shown for a row, checked in this order. Roots ("sort")
                // offer Add. The link node and null show nothing. A row with a FilePath is judged
                // by its fill document. The fixed business chapters show nothing when import is
                // disabled. Other chapter rows offer Import, except the qualification node. Rows
                // without a ChapterType offer Delete. This runs whenever the tree needs the cell
                // value, so the fill document is read each time.
                olvOperation.AspectGetter = delegate(object x)
                {
                    BidFileIndexItem item = (BidFileIndexItem)x;
                    if (item == null)
                    {
                        return null;
                    }

                    if (item.Type == "sort")
                    {
                        return OperTypes.Add;
                    }
                    if (item.Type == "EvalFactorsLink")
                    {
                        return null;
                    }
                    if (!string.IsNullOrEmpty(item.FilePath))
                    {
                        // The fill document lives at BidEditPath plus FilePath. If it is missing,
                        // wordFileName stays empty, File.Exists("") is false, and Import is
                        // offered. If it is present, its document variables decide: a non-empty
                        // DataItemList hides the action, an empty one offers Import, and no
                        // DataItemList variable hides it.
                        string wordFileName = "";
                        string wordFilePath = Path.Combine(Consts.BidEditPath, item.FilePath);
                        if (File.Exists(wordFilePath))
                        {
                            wordFileName = wordFilePath;
                        }
                        if (File.Exists(wordFileName))
                        {
                            Dictionary<string, string> dcWordData = AsposeHelper.GetWordVars(wordFileName);
                            if (dcWordData.ContainsKey("DataItemList"))
                            {
                                if (!string.IsNullOrEmpty(dcWordData["DataItemList"].ToString()))
                                {
                                    return null;
                                }
                                else
                                    return OperTypes.Import;
                            }
                            else
                                return null;
                        }
                        else
                            return OperTypes.Import;
                    }
                    else if (item.Type == "Business" && (item.ChapterType == "TenderLetter" || item.ChapterType == "TenderLetter"
                    || item.ChapterType == "LegalRepresentative" || item.ChapterType == "Deposit" || item.ChapterType == "BTDeviationTable")
                        && !SettingConfig.SystemConfigManager().GetAppSettingsIsUseImport())    //是否启用导入，默认启用导入
                    {
                        return null;
                    }
                    else if (!string.IsNullOrEmpty(item.ChapterType))
                    {
                        if (item.ChapterType != WELRITEC.BidLibrary.ChapterTypeConst.EnterpriseQualification)
                            return OperTypes.Import;
                        else
                            return null;
                    }
                    else
                    {
                        return OperTypes.Delete;
                    }
                };


                // Selection colours come from GlobalColors and replace the values set in the
                // designer.
                this.BidFileObjListView.HighlightBackgroundColor = GlobalColors.NaviActiveBackColor;
                this.BidFileObjListView.UnfocusedHighlightBackgroundColor = GlobalColors.NaviActiveBackColor;
                this.BidFileObjListView.UnfocusedHighlightForegroundColor = GlobalColors.NaviActiveForeColor;

                this.BidFileObjListView.HideSelection = false;

                this.BidFileObjListView.CheckBoxes = false;
                this.BidFileObjListView.TreeColumnRenderer.IsShowLines = false;

                // Icons: the qualification node has its own image. A FileName with no name or no
                // extension gets the empty image, for example "报价表". Any other file gets the
                // system icon index for its extension through SysImageListHelper.
                SysImageListHelper helper = new SysImageListHelper(this.BidFileObjListView as ListView);
                olvDocumentName.ImageGetter = delegate(object x)
                {
                    if (x != null)
                    {
                        BidFileIndexItem item = (BidFileIndexItem)x;
                        if (item.ChapterType == WELRITEC.BidLibrary.ChapterTypeConst.EnterpriseQualification)
                        {
                            return Resources.EnterpriseQualification;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty((string)item.FileName) || string.IsNullOrEmpty(Path.GetExtension((string)item.FileName)))
                            {
                                return Resources.empty;
                            }
                            else
                                return helper.GetImageIndex(item.FileNameWithExt);
                        }
                    }
                    return null;
                };

                // Removing before adding leaves exactly one subscription even if this runs twice,
                // because removing a handler that is not attached does nothing. The same pair is
                // used for CellClick elsewhere in this form.
                this.BidFileObjListView.ChildrenGetter -= new TreeListView.ChildrenGetterDelegate(ChildrenGetter);
                this.BidFileObjListView.ChildrenGetter += new TreeListView.ChildrenGetterDelegate(ChildrenGetter);

                // A row is expandable only when its child list is non-empty, so a root with an
                // empty list shows no expander.
                this.BidFileObjListView.CanExpandGetter = delegate(object x)
                {
                    bool isExpand = false;
                    BidFileIndexItem item = x as BidFileIndexItem;
                    if (item != null && item.BidFileIndexItemList != null && item.BidFileIndexItemList.Count > 0)
                    {
                        isExpand = true;
                    }
                    return isExpand;
                };
            }
            catch (COMException ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }

            // The PDF editors live in Consts, so they are created once per process and reused by
            // later instances of this form. The preview editor gets SetPreview when it is created.
            // The signing editor gets its parameters and sign view only when
            // UnifiedTransactionCode is non-empty.
            if (Consts.PDFEditor == null)
            {
                string pdfEditorId = ServicesConfig.ServicesConfigManager().GetPreviewPdfId();

                Consts.PDFEditor = PdfHelper.GetPDF(pdfEditorId);
                if (Consts.PDFEditor != null)
                {
                    Consts.PDFEditor.SetPreview();
                }
            }

            if (Consts.PDFEditorSign == null)
            {
                Consts.PDFEditorSign = PdfHelper.GetPDF(ServicesConfig.ServicesConfigManager().GetSelectedPDFId());
                if (Consts.PDFEditorSign != null && !string.IsNullOrEmpty(Consts.UnifiedTransactionCode))
                {
                    frmBidMakerControl.SetIpdfParam();
                    Consts.PDFEditorSign.SetSignView();
                }               
            }

            // Missing editors only produce a warning and construction continues. When
            // Consts.PDFEditor is null, the selection code shows the install tip instead of a PDF.
            if (Consts.PDFEditor == null || Consts.PDFEditorSign == null)
            {
                FrmMessage.Show("请安装PDF签章控件！");
            }
            InitiaContext();

            // Multiple rounds hide the evaluation section: its title, its splitter and its panel.
            // pnlLeft_SizeChanged then lets the file list take the freed height.
            if (Consts.IsMultipleRounds)
                InitializeMultipleRoundsUI(false);

            this.KeyPreview = true;
        }

        private void InitializeMultipleRoundsUI(bool isMRs)
        {
            // Passing true shows the three evaluation-section controls together; passing false
            // hides them together.
            this.pnlBidEvalTitle.Visible = isMRs;
            this.splitter2.Visible = isMRs;
            this.panel1.Visible = isMRs;
        }

        private void GetAndSetSweepCodeSignImage()
        {
            // Fetches the signature picture as a base64 string using Consts.UserId, AccessToken
            // and Password, and hands it to the signing editor through IPdfQRCode. The failure
            // message goes through Invoke, so the method can be called from a worker thread.
            Consts.SignPicBase64Str = _sweepCodeSignService.GetSignaturePicInfo(Consts.UserId, Consts.AccessToken, Consts.Password, out string message);

            if (!String.IsNullOrEmpty(Consts.SignPicBase64Str))
            {
                IPdfQRCode _iPdfQRCode = Consts.PDFEditorSign as IPdfQRCode;
                _iPdfQRCode.SetSignImageByStr(Consts.SignPicBase64Str);
            }
            else
            {
                MethodInvoker method = new MethodInvoker(() => {
                    FrmMessage.Show("获取签章图片失败!");
                });

                this.Invoke(method);
            }
        }

        private IEnumerable ChildrenGetter(object o)
        {
            // Returns the item's child list as it is. The tree asks only about rows that
            // CanExpandGetter accepted, so the list is non-empty there.
            BidFileIndexItem bidFileIndexItem = o as BidFileIndexItem;
            return bidFileIndexItem.BidFileIndexItemList;
        }

        private void BidFileObjListView_CellOver(object sender, CellOverEventArgs e)
        {
            // The hand cursor shows over the operation column (index 2) and anywhere on row 0,
            // except on the qualification row. Hovering there re-attaches CellClick, which several
            // selection branches detach. While eqIndex is still -1, a hit on column 2 that reports
            // RowIndex -1 also gets the default cursor.
            if (e.HitTest.ColumnIndex == 2 || e.HitTest.RowIndex == 0)
            {
                if (e.HitTest.RowIndex == eqIndex)
                {
                    ((ObjectListView)sender).Cursor = Cursors.Default;
                }
                else
                {
                    ((ObjectListView)sender).Cursor = Cursors.Hand;
                    this.BidFileObjListView.CellClick -= new EventHandler<CellClickEventArgs>(BidFileObjListView_CellClick);
                    this.BidFileObjListView.CellClick += new EventHandler<CellClickEventArgs>(BidFileObjListView_CellClick);
                }

            }
            else
            {
                ((ObjectListView)sender).Cursor = Cursors.Arrow;
            }
        }


        /// <summary>
        /// base.OnPaint is not called, so the form's own Paint event is not raised; child controls
        /// still paint themselves. On each paint, a new bitmap the size of the client area is drawn
        /// at the origin.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (Bitmap buffer = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height))
            using (Graphics g2 = Graphics.FromImage(buffer))
            {
                g.DrawImage(buffer, 0, 0);
            }
        }

        /// <summary>
        /// Writes edits made in the embedded PDF back to the bid folder. This happens only when the
        /// PDF control is visible with an open path: SaveAs("") then CloseDoc(1). If closing fails,
        /// the user is told and nothing is copied. SelectedIndexChanged calls this before
        /// CopyEditDocToTempPath changes sourFileName, so the copy still targets the file that was
        /// on screen.
        /// </summary>
        private void SaveUIDocument()
        {
            string tempEditFilePath = String.Empty;

            if (Consts.PDFEditor != null && Consts.PDFEditor.Control.Visible && !String.IsNullOrEmpty(Consts.PDFEditor.PathName))
            {
                tempEditFilePath = Consts.PDFEditor.PathName;
                Consts.PDFEditor.SaveAs(""); //保存不带签章的文件
                bool isSave = Consts.PDFEditor.CloseDoc(1);
                if (!isSave)
                {
                    FrmMessage.ShowModal(String.Format("[{0}]文档保存失败,请重试", currentBidIndexItem.Name));
                    return;
                }
                Consts.PDFEditor.Control.Visible = false;
            }

            //把其重新读入到标书制作的文档目录下
            if (File.Exists(tempEditFilePath))
            {
                try
                {
                    // Both paths normally share one file name from CopyEditDocToTempPath, so their
                    // extensions match; a different extension skips the copy. Copy errors are
                    // logged and reported, not thrown.
                    if (Path.GetExtension(tempEditFilePath).Equals(Path.GetExtension(sourFileName)))
                    {
                        File.Copy(tempEditFilePath, sourFileName, true);
                    }
                }
                catch (Exception exc)
                {
                    LogHelper.WriteLog(exc.Message, exc);
                    FrmMessage.ShowModal("文档保存失败,请重试");
                }
            }
        }

        /// <summary>
        /// 保存响应项目的页码
        /// </summary>
        private void savePageNum()
        {
            // Stores page numbers again for the response items of the current file. Items whose
            // FileName equals the current file's name (for example "ab12.pdf") are updated by the
            // helper, then the whole list, not only that subset, is saved. Returns early when
            // there are no items at all.
            List<RespItemInfo> alllist = evalFactorHelper.ReadRespItemList();
            if (alllist == null || alllist.Count == 0)
            {
                return;
            }

            List<RespItemInfo> curFilelist = new List<RespItemInfo>();
            if (alllist != null)
            {
                foreach (RespItemInfo respInfo in alllist)
                {
                    if (respInfo.FileName == Path.GetFileName(Consts.CurrentFileName))
                    {
                        curFilelist.Add(respInfo);
                    }
                }
            }
            
            if (curFilelist.Count > 0)
            {
                evalFactorHelper.UpdateRespItemPageNumber(curFilelist);
                evalFactorHelper.SaveRespItemList(alllist);
            }
        }

        //拷贝到临时路径
        private string CopyEditDocToTempPath(string fileName)
        {
            // Each call makes a fresh GUID folder ("N" format, 32 hex digits) under the project
            // data path and BidEditTempDirectory, so copies never collide: "ab12.pdf" becomes
            // "<data>\<temp dir>\<32 hex>\ab12.pdf". sourFileName is set as a side effect for
            // SaveUIDocument. Old folders remain until ClearTempPath runs, and File.Copy throws if
            // the source is missing.
            string bidEditDir = Consts.BidEditPath;
            sourFileName = Path.Combine(Consts.BidEditPath, fileName);
            string tempPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationProjectDataPath(),
                Consts.BidEditTempDirectory + "\\" + Guid.NewGuid().ToString("N"));
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }

            string editTempFile = Path.Combine(tempPath, fileName);
            if (File.Exists(editTempFile))
            {
                File.Delete(editTempFile);
            }
            File.Copy(sourFileName, editTempFile);

            return editTempFile;
        }

        public void RefreshData()
        {
            // Reloads the current view. The signing editor's document is closed first. For the
            // qualification node, an existing PDF at _currentFilePath reopens the composite view.
            // Otherwise, for an existing PDF whose document was imported, there are two cases. A
            // row without a FilePath gets a new temp copy loaded into the PDF editor. A fill row
            // gets the fill form, with CellClick detached. The tree's SelectedItem is read, so a
            // row must be selected.
            if (Consts.PDFEditorSign != null)
            {
                Consts.PDFEditorSign.CloseDoc(1);
            }
            if (currentBidIndexItem != null
                && !string.IsNullOrEmpty(currentBidIndexItem.ChapterType)
                && currentBidIndexItem.ChapterType == WELRITEC.BidLibrary.ChapterTypeConst.EnterpriseQualification)
            {
                if (File.Exists(_currentFilePath))
                {
                    if (Path.GetExtension(_currentFilePath).ToLower() == ".pdf")
                    {
                        _frmEnterpriseQualification.SwitchToCompositeUI();
                    }
                }
            }
            else
            {
                if (File.Exists(_currentFilePath))
                {
                    if (Path.GetExtension(_currentFilePath).ToLower() == ".pdf")
                    {
                        BidFileIndexItem bidInfo = (BidFileIndexItem)this.BidFileObjListView.SelectedItem.RowObject;
                        if (BidIndexFileControl.IsHasImportDoc(bidInfo.DocFileName, ""))
                        {
                            if (string.IsNullOrEmpty(bidInfo.FilePath))
                            {
                                string editTempFile = CopyEditDocToTempPath(bidInfo.DocFileName);
                                _currentFilePath = editTempFile;

                                Consts.PDFEditor.LoadFile(_currentFilePath);
                                Consts.PDFEditor.Control.Visible = true;
                            }
                            else
                            {
                                string wordFileName = "";
                                string wordFilePath = Path.Combine(Consts.BidEditPath, bidInfo.FilePath);
                                this.BidFileObjListView.CellClick -= new EventHandler<CellClickEventArgs>(BidFileObjListView_CellClick);
                                if (File.Exists(wordFilePath))
                                {
                                    wordFileName = wordFilePath;
                                }
                                if (File.Exists(wordFileName))
                                {
                                    //读取响应项
                                    OpenFillBidFile(wordFileName, bidInfo);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void picExpandAll_Click(object sender, EventArgs e)
        {
        }

        public void RefreshDataNext()
        {
            // RefreshDataNext and SaveBidFileAndDoc both end in SaveUIDocument.
            SaveBidFileAndDoc();
        }
        public void SaveBidFileAndDoc()
        {
            SaveUIDocument();
        }

        public void CloseDoc()
        {
        }

        public bool IsWritePrice()
        {
            // Returns true only when BidPrice.xml exists in BidEditPath and its first entry has a
            // non-empty PriceItem.Value. A missing file, an empty list, or an empty first value
            // gives false, even if later entries hold prices. The folder is created if it is
            // missing. The XmlDocument load runs with external resolution turned off and throws on
            // malformed XML before deserialisation starts.
            string bidEditDir = Consts.BidEditPath;
            if (!System.IO.Directory.Exists(bidEditDir))
            {
                System.IO.Directory.CreateDirectory(bidEditDir);
            }

            bidEditDir = bidEditDir + Path.DirectorySeparatorChar + "BidPrice.xml";
            if (!File.Exists(bidEditDir))
            {
                return false;
            }
            else
            {
                var xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(bidEditDir);

                List<BidPriceInfo> bidPriceList = XmlSerializerHelper.DeserializerFromFile<List<BidPriceInfo>>(bidEditDir, "bidPriceList");
                if (bidPriceList != null && bidPriceList.Count > 0)
                {
                    string value = (string)bidPriceList[0].PriceItem.Value;
                    if (!String.IsNullOrEmpty(value))
                        return true;
                }

                return false;
            }
        }

        //增加响应项目
        private RespItemInfo AddRespItem(Factor factor)
        {
            // Builds a binding for the current file and page. EvalFactorId is the factor's Code,
            // or its Id when Code is empty. BookMark is the fixed prefix plus an 18-digit
            // timestamp running from year down to ten-thousandths of a second. FileId is the
            // current file name without its extension, and .doc/.docx names are stored as the PDF
            // name: "C:\e\ab12.docx" gives FileId "ab12" and FileName "ab12.pdf".
            RespItemInfo respItemInfo = new RespItemInfo();
            respItemInfo.Id = Guid.NewGuid().ToString("N");
            if (string.IsNullOrEmpty(factor.Code))
                respItemInfo.EvalFactorId = factor.Id; //兼容
            else
                respItemInfo.EvalFactorId = factor.Code;

            respItemInfo.BookMark = "gxebd_ri_" + DateTime.Now.ToString("yyyyMMddHHmmssffff");
            respItemInfo.FileId = Path.GetFileNameWithoutExtension(Consts.CurrentFileName);
            string fileName = Path.GetFileName(Consts.CurrentFileName);

            //Word 存的是PDF文件名
            if (fileName.EndsWith(".doc", StringComparison.CurrentCultureIgnoreCase)
                || fileName.EndsWith(".docx", StringComparison.CurrentCultureIgnoreCase))
                respItemInfo.FileName = Path.GetFileNameWithoutExtension(fileName) + ".pdf";
            else
                respItemInfo.FileName = fileName;

            // Page and name are set only for .pdf, .doc, .docx and .wps; other extensions return
            // an item with no PageNumber or Name. Later sources override earlier ones, in this
            // order: the qualification editor (EQEditorType "01"), then the fill form, then the
            // embedded PDF when isPdfOpened is true.
            string fileExtName = Path.GetExtension(Consts.CurrentFileName).ToLower();
            if (fileExtName == ".pdf" || fileExtName == ".doc" || fileExtName == ".docx" || fileExtName == ".wps")
            {
                string achPageNumber;
                if (!string.IsNullOrEmpty(currentBidIndexItem.ChapterType)
                && currentBidIndexItem.ChapterType == WELRITEC.BidLibrary.ChapterTypeConst.EnterpriseQualification)
                {
                    if (Consts.EQEditorType == "01")
                    {
                        achPageNumber = Consts.EQPDFEditor.CurrPage.ToString();
                        respItemInfo.PageNumber = achPageNumber;
                    }
                }
                if (!string.IsNullOrEmpty(currentBidIndexItem.FilePath))
                {
                    // Math.Max maps a negative page to 0, and 0 means the fill form has no
                    // document. A page of -1 becomes "0", the user is told binding failed, and
                    // null is returned.
                    achPageNumber = Math.Max(0, frmfill.GetCurrentPage()).ToString();
                    if (achPageNumber == "0")
                    {
                        FrmMessage.ShowModal("绑定失败，未找到当前文档");
                        return null;
                    }
                    respItemInfo.PageNumber = achPageNumber;
                }
                if (isPdfOpened)
                {
                    achPageNumber = Consts.PDFEditor.CurrPage.ToString();
                    respItemInfo.PageNumber = achPageNumber;
                }

                // The name reads like "《商务文件》（已绑定第3页）". If building it throws, the name falls back
                // to the page part only and the error is logged.
                try
                {
                    respItemInfo.Name = MakerRespItemName(factor, respItemInfo.PageNumber, (string)currentBidIndexItem.Name);
                }
                catch(Exception ex)
                {
                    respItemInfo.Name = string.Format("（已绑定第{0}页）", respItemInfo.PageNumber);
                    LogHelper.WriteLog("绑定指标错误：", ex);
                }
            }
            return respItemInfo;
        }

        /// <summary>
        /// 重载增加响应项目，启动自动获取绑定指标
        /// </summary>
        private void AutoAddRespItem(string relChapterType,string respName, int pageNo)
        {
            // Collects automatic bindings for every final factor whose RelChapterType matches.
            // Each item carries the given name and page, plus the current file's FileId and
            // FileName built as in AddRespItem. An existing entry for the same factor, matched by
            // Id or Code, is replaced, so two events for one factor with pages 3 and 5 leave only
            // page 5. Nothing is saved here; ComposeEQFileEvent saves the list.
            List<Factor> allFactor = evalFactorHelper.GetAllFinalFactor();
            List<Factor> lstFactors = evalFactorHelper.GetFactorByRelChapterType(relChapterType, allFactor);
            foreach (Factor factor in lstFactors)
            {
                if (factor != null)
                {
                    RespItemInfo respItemInfo = new RespItemInfo();
                    respItemInfo.Id = Guid.NewGuid().ToString("N");
                    if (string.IsNullOrEmpty(factor.Code))
                    {
                        respItemInfo.EvalFactorId = factor.Id;//兼容
                    }
                    else
                    {
                        respItemInfo.EvalFactorId = factor.Code;
                    }

                    respItemInfo.Name = respName;

                    respItemInfo.BookMark = "gxebd_ri_" + DateTime.Now.ToString("yyyyMMddHHmmssffff");
                    respItemInfo.FileId = Path.GetFileNameWithoutExtension(Consts.CurrentFileName);
                    string fileName = Path.GetFileName(Consts.CurrentFileName);

                    //Word 存的是PDF文件名
                    if (fileName.EndsWith(".doc", StringComparison.CurrentCultureIgnoreCase)
                        || fileName.EndsWith(".docx", StringComparison.CurrentCultureIgnoreCase))
                        respItemInfo.FileName = Path.GetFileNameWithoutExtension(fileName) + ".pdf";
                    else
                        respItemInfo.FileName = fileName;

                    respItemInfo.PageNumber = pageNo.ToString();
                    
                    RespItemInfo add = AutoRespItem.Find(o => o.EvalFactorId == factor.Id || o.EvalFactorId == factor.Code);
                    if (add != null)
                    {
                        AutoRespItem.Remove(add);
                    }
                    AutoRespItem.Add(respItemInfo);
                }
            }
        }

        //获取指标的已绑定响应项数量
        private List<RespItemInfo> GetRespItemListOfFactor(Factor factor)
        {
            // Returns the items bound in ctrlEvalFactor whose EvalFactorId equals the factor's Id
            // or its Code, matching either form that AddRespItem may have stored.
            List<RespItemInfo> allRespItem = this.ctrlEvalFactor.RespItemList;
            List<RespItemInfo> list = new List<RespItemInfo>();
            for (int i = 0; i < allRespItem.Count; i++)
            {
                if (allRespItem[i].EvalFactorId == factor.Id || allRespItem[i].EvalFactorId == factor.Code)
                {
                    list.Add(allRespItem[i]);
                }
            }
            return list;
        }

        /// <summary>
        /// 如果评审指标中存在必须绑定指标，提交前需提示用户完成绑定
        /// </summary>
        public string GetBandFactorTips()
        {
            try
            {
                // Returns a warning to show before submission, or null when there is none. The
                // flag and BandFactorName on ctrlEvalFactor are reset before each query because
                // the control fills them in. Mandatory factors with nothing bound give the generic
                // text. Otherwise, the names of unbound factors are wrapped in the two localised
                // fragments. Exceptions are logged and yield null.
                ctrlEvalFactor._IsHaveMustBandFactor = false;
                ctrlEvalFactor.IsHaveMustBandFactor(ctrlEvalFactor.EvalFactorList);

                if (ctrlEvalFactor._IsHaveMustBandFactor && !ctrlEvalFactor.IsHaveBandFactor())
                {
                    return Consts.GetLangHelperInstance().GetValueByKey("FrmEdit_BandFactorTips", "请先完成评审指标绑定。");
                }

                ctrlEvalFactor.BandFactorName = string.Empty;
                ctrlEvalFactor.GetNoBandFactorName(ctrlEvalFactor.EvalFactorList);
                if (!string.IsNullOrEmpty(ctrlEvalFactor.BandFactorName))
                {
                    return Consts.GetLangHelperInstance().GetValueByKey("FrmEdit_EvaluationTips", "评审指标为“") 
                        + ctrlEvalFactor.BandFactorName 
                        + Consts.GetLangHelperInstance().GetValueByKey("FrmEdit_ResponseTips", "”的指标未响应，请先完成绑定。");
                }

                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(">>>获取是否绑定提示信息", ex);
                return null;
            }
            
        }

        //生成响应项名称：形式、商务标、技术标、报价文件三处地方的响应项目命名要统一
        private string MakerRespItemName(Factor factor, string pageNum, string fileName)
        {
            // Same pattern as used by AddRespItem: the file name in 《》 and the page, so "商务文件" and
            // "3" give "《商务文件》（已绑定第3页）".
            return string.Format("《{0}》（已绑定第{1}页）", fileName, pageNum);
        }

        private void DrawText(string drawString, PointF drawPoint, PaintEventArgs e)
        {
            // Draws one line, without wrapping, in bold 宋体 9 pt black at the given point; empty or
            // null text draws nothing. The font, brush and format are created and disposed on each
            // call.
            if (string.IsNullOrEmpty(drawString))
            {
                return;
            }

            using (StringFormat strformat = new StringFormat())
            {
                strformat.FormatFlags = StringFormatFlags.NoWrap;
                using (Font ft = new Font("宋体", 9, FontStyle.Bold, GraphicsUnit.Point, (byte)134))
                using (Brush bush = new SolidBrush(Color.Black))
                {
                    //实现指定字符串、字体、颜色、位置的呈现
                    e.Graphics.DrawString(drawString, ft, bush, drawPoint, strformat);
                }
            }
        }

        private void DrawString(string drawString, PointF drawPoint, Font drawFont, PaintEventArgs e)
        {
            // Like DrawText, but with the caller's font, which the caller keeps and disposes.
            if (string.IsNullOrEmpty(drawString))
            {
                return;
            }

            using (StringFormat strformat = new StringFormat())
            {
                strformat.FormatFlags = StringFormatFlags.NoWrap;
                using (Brush bush = new SolidBrush(Color.Black))
                {
                    //实现指定字符串、字体、颜色、位置的呈现
                    e.Graphics.DrawString(drawString, drawFont, bush, drawPoint, strformat);
                }
            }
            
        }

        private void picbox_MouseEnter(object sender, EventArgs e)
        {
            // The cursor change applies to the whole form, not only to the picture box.
            this.Cursor = Cursors.Hand;
        }

        private void picbox_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void FrmEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the form first writes the embedded PDF's edits back through SaveUIDocument.
            SaveUIDocument();
        }

        /// <summary>
        /// 清空为投标编辑
        /// </summary>
        public void ClearTempPath()
        {
            // Closes the preview document with CloseDoc(0), unlike the CloseDoc(1) used when
            // saving, then deletes the folders under the temp root one by one. A folder that
            // cannot be deleted, for example because a file in it is open, is logged and the loop
            // continues. Files sitting directly in the temp root are left in place.
            if (Consts.PDFEditor != null)
            {
                Consts.PDFEditor.CloseDoc(0);
            }

            string tempPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationProjectDataPath(), Consts.BidEditTempDirectory);

            if (Directory.Exists(tempPath))
            {
                var directoryList = Directory.GetDirectories(tempPath);
                for (var i = directoryList.Length - 1; i >= 0; --i)
                {
                    try
                    {
                        Directory.Delete(directoryList[i], true);
                    }
                    catch (Exception exc)
                    {
                        LogHelper.WriteLog(exc.Message, exc);
                    }
                }
            }
        }

        private void pnlMain_Paint(object sender, PaintEventArgs e)
        {
        }

        private void lblImportBidFile_Click(object sender, EventArgs e)
        {
            // Importing into the current row runs on a new thread, and AddStruItem marshals its UI
            // work back.
            Thread handlefiles = new Thread(new ParameterizedThreadStart(AddStruItem));
            handlefiles.Start(currentBidIndexItem);
        }

        /// <summary>
        /// 导入投标文件
        /// </summary>
        /// <param name="obj"></param>
        private void AddStruItem(object obj)
        {
            // Replaces the file behind an existing chapter row, running on a worker thread. Invoke
            // is synchronous, so fileFullName is set before the worker reads it, and the dialog
            // belongs to the UI thread. Steps: choose a file, reject the reserved name, confirm
            // conversion for .doc/.docx/.wps, check per-file then total size, delete the old file
            // and its bindings, assign a new FileId, convert or copy, save the index and refresh.
            // The finally block hides the loading panel on every exit, early returns included.
            try
            {
                var fileFullName = "";
                MethodInvoker method = new MethodInvoker(() => {
                    const string title = "请选择您的文件";
                    fileFullName = this.frmBidMakerControl.OpenDiaLog(title);
                    this.panelEmpty.Visible = false;
                    this.panelLoading.Visible = true;
                    this.panelLoading.BringToFront();
                    this.panelLoading.Top = (this.pnlMain.Height - this.panelLoading.Height) / 2;
                    this.panelLoading.Left = (this.pnlMain.Width - this.panelLoading.Width) / 2 + this.pnlLeft.Width;
                });

                this.Invoke(method);

                // An empty or blank path skips all work; the loading panel shown above is hidden
                // again in finally.
                if (fileFullName.Trim().Length > 0)
                {
                    FileInfo fileInfo = new FileInfo(fileFullName);
                    var oExtName = fileInfo.Extension.ToLower();
                    // Gives the name without its extension, with "&" turned into spaces:
                    // "方案&说明.docx" gives extension ".docx" and name "方案 说明". The lowercased
                    // extension has the same length as the original, so the cut is exact.
                    var oFileName = fileInfo.Name.Substring(0, fileInfo.Name.Length - oExtName.Length);
                    var orignFileName = fileInfo.Name;
                    oFileName = oFileName.Replace('&', ' ');

                    string curFileName = Path.GetFileNameWithoutExtension(fileFullName);

                    // "标书结构" is reserved. The comparison is exact and ignores the extension, so
                    // "标书结构.pdf" and "标书结构.docx" are both refused.
                    if (curFileName == "标书结构")
                    {
                        this.Invoke(new MethodInvoker(() => {
                            FrmMessage.Show("文件名已被系统使用，请修改文件名称后再上传");
                        }));
                        return;
                    }

                    // 增加word导入提示
                    string tempFilenameExtName = Path.GetExtension(fileFullName).ToLower();
                    if (tempFilenameExtName == ".doc" || tempFilenameExtName == ".docx" || tempFilenameExtName == ".wps")
                    {
                        // Set inside the UI-thread lambda and read after Invoke returns; answering
                        // No ends the import with nothing changed.
                        bool isImpWord = false;
                        this.Invoke(new MethodInvoker(() =>
                        {
                            if (FrmMessage.Show("Word文档将会转成PDF格式，请仔细核对转换后内容是否与原件一致，以免影响评审。是否继续导入？", "",
                                FrmMessageType.Ask, ImageType.Ask) == DialogResult.Yes)
                            {
                                isImpWord = true;
                            }
                        }));
                        if (!isImpWord)
                        {
                            return;
                        }
                    }

                    int oFileSizeLimit;
                    // The per-file limit is checked first, then the total of the documents from
                    // ReadDocsBarringSystem plus this file. Each failure hides the loading panel
                    // and reports the limit in MB.
                    if (frmBidMakerControl.CheckFileSizeIsLimited(fileInfo, out oFileSizeLimit))
                    {
                        this.Invoke(new MethodInvoker(() => {
                            this.panelLoading.Visible = false;
                            FrmMessage.ShowModal(string.Format("单个文件尺寸超过{0}M最大限制！", oFileSizeLimit));
                        }));
                        return;
                    }

                    var docStruList = frmBidMakerControl.ReadDocsBarringSystem();
                    int totalLimit;
                    if (frmBidMakerControl.CheckTotalSizeLimited(docStruList, fileInfo, out totalLimit))
                    {
                        this.Invoke(new MethodInvoker(() => {
                            this.panelLoading.Visible = false;
                            FrmMessage.ShowModal(string.Format("投标文件总大小超过{0}M最大限制！", totalLimit));
                        }));
                        return;
                    }

                    // The row object is changed in place, so RefreshObject at the end redraws the
                    // same row with the new file.
                    BidFileIndexItem docStru = obj as BidFileIndexItem;

                    // Marked as changed before anything is deleted, so a failure later in the
                    // import still leaves the document flagged as changed.
                    Consts.IsChangedDoc = true;

                    //删除原先的文件及其绑定的响应项
                    if (!string.IsNullOrEmpty(docStru.DocFileName))
                    {
                        // An existing file is being replaced. On the UI thread, the PDF document
                        // is closed and the old FileId is passed to DeleteRespItemByFileID before
                        // the file itself is deleted. With the retain setting "true" and an old
                        // .pdf, one more entry is deleted too: the last-listed one whose FileId
                        // starts with the old FileId, such as the "<FileId>_word" companion from
                        // an earlier import.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            if (Consts.PDFEditor != null)
                            {
                                Consts.PDFEditor.CloseDoc(0);
                            }
                            ctrlEvalFactor.DeleteRespItemByFileID(docStru.FileId);

                        }));

                        frmBidMakerControl.DeleteDoc(docStru.DocFileName);
                        string aPIIRWF = SettingConfig.SystemConfigManager().GetAppSettingsIsRetainWordFile();
                        if (aPIIRWF.ToLower() == "true" && docStru.FileExtName.ToLower() == ".pdf")
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                for (int i = (Consts.BidFileInfoList.Count - 1); i >= 0; i--)
                                {
                                    if (!string.IsNullOrEmpty(Consts.BidFileInfoList[i].FileId) && Consts.BidFileInfoList[i].FileId.StartsWith(docStru.FileId))
                                    {
                                        frmBidMakerControl.DeleteDoc(Consts.BidFileInfoList[i].DocFileName);
                                        Consts.BidFileInfoList.RemoveAt(i);
                                        break;
                                    }
                                }
                            }));
                        }
                    }

                    //再替换
                    docStru.FileId = Guid.NewGuid().ToString("N");
                    docStru.IsHaveSignature = "false";
                    docStru.IsHaveWaterMark = "false";

                    BidFileIndexItem docStruWord = null;

                    #region 增加支持导入Word

                    // For .doc/.docx/.wps with the retain setting "true", the original is copied
                    // to "<FileId>_word<ext>" in BidEditPath and a "system" companion item is
                    // prepared. Either way the row's FileName becomes the name plus ".pdf". A file
                    // that is open elsewhere ends the import. Conversion writes "<FileId>.pdf",
                    // and success is judged by that file existing, not by the returned flag;
                    // FileSize is then the PDF's size.
                    if (oExtName == ".doc" || oExtName == ".docx" || oExtName == ".wps")
                    {
                        //判断是否要留存Word文件
                        string aPIIRWF = SettingConfig.SystemConfigManager().GetAppSettingsIsRetainWordFile();
                        if (aPIIRWF.ToLower() == "true")
                        {
                            //注释留存的名称是原文件名称
                            string keepWordFile = Consts.BidEditPath + "\\" + docStru.FileId + "_word" + oExtName;
                            File.Copy(fileFullName, keepWordFile);

                            docStruWord = new BidFileIndexItem();
                            docStruWord.Name = oFileName;
                            docStruWord.FileId = docStru.FileId + "_word";
                            docStruWord.Type = "system";
                            docStruWord.FileName = orignFileName;
                        }

                        docStru.FileName = oFileName + ".pdf";

                        this.Invoke(new MethodInvoker(() => {
                            label9.Text = "正在转换pdf文件...";
                        }));
                        //检查Word文件是否正在编辑中
                        if (HtmlToPdfReflection.FileIsUsed(fileFullName))
                        {
                            this.Invoke(new MethodInvoker(() => {
                                this.panelLoading.Visible = false;
                                FrmMessage.ShowModal(fileFullName + "文件已打开，请先关闭该文件后再试");
                                docStru.FileName = "";
                            }));
                            return;
                        }

                        IHtmlToPdf htmlToPdfInterface = HtmlToPdfReflection.GetHtmlToPdfInterface();

                        string message;
                        string pdfFilePath = Consts.BidEditPath + "\\" + docStru.FileId + ".pdf";
                        try
                        {
                            bool result = htmlToPdfInterface.ToPdf(fileFullName, out message, pdfFilePath);
                        }
                        finally
                        {
                            // The converter is disposed even when ToPdf throws.
                            htmlToPdfInterface.Dispose();
                        }

                        if (!File.Exists(pdfFilePath))
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                this.panelLoading.Visible = false;
                                FrmMessage.Show("导入文件失败，建议您先将文件中的图片压缩变小，然后用Word转换为PDF文件后再上传");
                                docStru.FileName = "";
                            }));

                            LogHelper.WriteLog("导入文件失败:"+ message);
                            return;
                        }
                        FileInfo pdfFileInfo = new FileInfo(pdfFilePath);
                        docStru.FileSize = pdfFileInfo.Length;
                    }
                    #endregion
                    else
                    {
                        // Other formats are imported as they are, under "<FileId><ext>", keeping
                        // the original name and size.
                        docStru.FileSize = fileInfo.Length;
                        docStru.FileName = orignFileName;
                        this.frmBidMakerControl.ImportDoc(fileFullName, docStru.FileId + oExtName);
                    }

                    // Technology files in mode "01" are marked not public, and isAddNotPublicBid
                    // makes the next load warn if the PDF carries a signature.
                    if (Consts.IsIncludeNotPublicBid == "01" && docStru.Type == WELRITEC.BidLibrary.TypeConst.Technology)
                    {
                        //考虑到导入暗标文件可能存在电子签章，导入后提示用户判断是否删除文件或继续导入
                        docStru.IsNotPublicBid = true;
                        isAddNotPublicBid = true;
                    }

                    // Final UI step: the companion item joins the master list and the index is
                    // saved. SelectedIndexChanged is then called directly with the tree as sender,
                    // so the current row reloads its new file before the row is redrawn.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        if (docStruWord != null)
                        {
                            WELRITEC.BidFileMaker.Common.Consts.BidFileInfoList.Add(docStruWord);
                        }

                        this.frmBidMakerControl.SaveBidFile();
                        Consts.IsChangedDoc = true;
                        this.BidFileObjListView_SelectedIndexChanged(this.BidFileObjListView, null);

                        this.BidFileObjListView.RefreshObject(docStru);
                    }));
                }
            }
            catch (Exception exc)
            {
                this.Invoke(new MethodInvoker(() => {
                    FrmMessage.Show("导入文件失败，建议您先将文件中的图片压缩变小，然后用Word转换为PDF文件后再上传");
                    // On any exception the row's FileName is cleared so the row shows as empty,
                    // and the error is logged.
                    BidFileIndexItem docStru = obj as BidFileIndexItem;
                    docStru.FileName = "";
                }));

                LogHelper.WriteLog("导入投标文件：", exc);
            }
            finally
            {
                this.Invoke(new MethodInvoker(() => {
                    this.panelLoading.Visible = false;
                }));
            }
        }

        private void AddStruItemPara(object type)
        {
            // Adds a new file under a category root, on a worker thread, taking the TypeConst
            // value of the clicked root as its argument. The flow mirrors AddStruItem. The
            // differences: it checks the category for a file with the same name, creates a new
            // BidFileIndexItem, and inserts that item into the master list and the category list.
            try
            {
                string t = type.ToString();
                var fileFullName = "";
                MethodInvoker method = new MethodInvoker(() => {
                    const string title = "请选择您的文件";
                    fileFullName = this.frmBidMakerControl.OpenDiaLog(title);
                    this.panelEmpty.Visible = false;
                    this.panelLoading.Visible = true;
                    this.panelLoading.BringToFront();
                    this.panelLoading.Top = (this.pnlMain.Height - this.panelLoading.Height) / 2;
                    this.panelLoading.Left = (this.pnlMain.Width - this.panelLoading.Width) / 2 + this.pnlLeft.Width;
                });

                this.Invoke(method);

                if (fileFullName.Trim().Length > 0)
                {
                    string curFileName = Path.GetFileName(fileFullName);
                    string curFileNameWithoutExt = Path.GetFileNameWithoutExtension(fileFullName);

                    if (curFileNameWithoutExt == "标书结构")
                    {
                        this.Invoke(new MethodInvoker(() => {
                            FrmMessage.Show("文件名已被系统使用，请修改文件名称后再上传");
                        }));
                        return;
                    }

                    // 增加word导入提示
                    string tempFilenameExtName = Path.GetExtension(fileFullName).ToLower();
                    if (tempFilenameExtName == ".doc" || tempFilenameExtName == ".docx" || tempFilenameExtName == ".wps")
                    {
                        bool isImpWord = false;
                        this.Invoke(new MethodInvoker(() =>
                        {
                            if (FrmMessage.Show("Word文档将会转成PDF格式，请仔细核对转换后内容是否与原件一致，以免影响评审。是否继续导入？", "",
                                FrmMessageType.Ask, ImageType.Ask) == DialogResult.Yes)
                            {
                                isImpWord = true;
                            }
                        }));
                        if (!isImpWord)
                        {
                            return;
                        }
                    }

                    #region 以目录而不是Type属性来判断重名

                    // The duplicate check covers this category only. It compares the existing Name
                    // plus FileExtName, lowercased, with the chosen file name, lowercased.
                    // "方案.PDF" clashes with an existing "方案" + ".pdf"; "方案.docx" does not, even
                    // though it would be stored as a PDF.
                    if (t == WELRITEC.BidLibrary.TypeConst.Technology)
                    {
                        foreach (BidFileIndexItem item in Consts.TechnologyFileInfoList)
                        {
                            if (item.Name.Value.ToLower() + item.FileExtName.ToLower() == curFileName.ToLower())
                            {
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    FrmMessage.Show("已存在同名文件！");
                                }));
                                return;
                            }
                        }
                    }
                    else if (t == WELRITEC.BidLibrary.TypeConst.Business)
                    {
                        foreach (BidFileIndexItem item in Consts.BusinessFileInfoList)
                        {
                            if (item.Name.Value.ToLower() + item.FileExtName.ToLower() == curFileName.ToLower())
                            {
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    FrmMessage.Show("已存在同名文件！");
                                }));
                                return;
                            }
                        }
                    }
                    else if (t == WELRITEC.BidLibrary.TypeConst.None)
                    {
                        foreach (BidFileIndexItem item in Consts.BusinessTechnologyFileInfoList)
                        {
                            if (item.Name.Value.ToLower() + item.FileExtName.ToLower() == curFileName.ToLower())
                            {
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    FrmMessage.Show("已存在同名文件！");
                                }));
                                return;
                            }
                        }
                    }
                
                    #endregion

                    FileInfo fileInfo = new FileInfo(fileFullName);
                    var oExtName = fileInfo.Extension.ToLower();
                    var oFileName = fileInfo.Name.Substring(0, fileInfo.Name.Length - oExtName.Length);
                    var orignFileName = fileInfo.Name;
                    oFileName = oFileName.Replace('&', ' ');

                    int oFileSizeLimit;
                    if (frmBidMakerControl.CheckFileSizeIsLimited(fileInfo, out oFileSizeLimit))
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.panelLoading.Visible = false;
                            FrmMessage.ShowModal(string.Format("文件尺寸超过{0}M最大限制！", oFileSizeLimit));
                        }));
                        return;
                    }

                    List<BidFileIndexItem> docStruList = frmBidMakerControl.ReadDocsBarringSystem();
                    int totalLimit;
                    if (frmBidMakerControl.CheckTotalSizeLimited(docStruList, fileInfo, out totalLimit))
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.panelLoading.Visible = false;
                            FrmMessage.ShowModal(string.Format("投标文件总大小超过{0}M最大限制！", totalLimit));                                
                        }));
                        return;
                    }

                    // The new item is named after the file and gets a fresh GUID FileId and the
                    // category type.
                    BidFileIndexItem docStru = new BidFileIndexItem();
                    docStru.Name = oFileName;
                    docStru.FileId = Guid.NewGuid().ToString("N");

                    #region 设置文件类型
                    docStru.Type = t;
                    if (Consts.IsIncludeNotPublicBid == "01" && t == WELRITEC.BidLibrary.TypeConst.Technology)
                    {
                        //考虑到导入暗标文件可能存在电子签章，导入后提示用户判断是否删除文件或继续导入
                        docStru.IsNotPublicBid = true;
                        isAddNotPublicBid = true;
                    }
                    #endregion

                    BidFileIndexItem docStruWord = null;


                    #region 增加支持导入Word
                    if (oExtName == ".doc" || oExtName == ".docx" || oExtName == ".wps")
                    {
                        //判断是否要留存Word文件
                        string aPIIRWF = SettingConfig.SystemConfigManager().GetAppSettingsIsRetainWordFile();
                        if (aPIIRWF.ToLower() == "true")
                        {
                            //注释留存的名称是原文件名称，
                            string keepWordFile = Consts.BidEditPath + "\\" + docStru.FileId + "_word" + oExtName;
                            File.Copy(fileFullName, keepWordFile);

                            docStruWord = new BidFileIndexItem();
                            docStruWord.Name = oFileName;
                            docStruWord.FileId = docStru.FileId + "_word";
                            docStruWord.Type = "system";
                            docStruWord.FileName = orignFileName;
                        }

                        docStru.FileName = oFileName + ".pdf";

                        this.Invoke(new MethodInvoker(() => {
                            label9.Text = "正在转换pdf文件...";
                        }));

                        //检查Word文件是否正在编辑中
                        if (HtmlToPdfReflection.FileIsUsed(fileFullName))
                        {
                            this.Invoke(new MethodInvoker(() => {
                                this.panelLoading.Visible = false;
                                FrmMessage.ShowModal(fileFullName + "文件已打开，请先关闭该文件后再试");
                                docStru.FileName = "";
                            }));
                            return;
                        }

                        IHtmlToPdf htmlToPdfInterface = HtmlToPdfReflection.GetHtmlToPdfInterface();

                        string message;
                        string pdfFilePath = Consts.BidEditPath + "\\" + docStru.FileId + ".pdf";
                        // Here the converter is disposed after ToPdf returns, and the existence
                        // check below decides success.
                        bool result = htmlToPdfInterface.ToPdf(fileFullName, out message, pdfFilePath);
                        htmlToPdfInterface.Dispose();

                        if (!File.Exists(pdfFilePath))
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                this.panelLoading.Visible = false;
                                FrmMessage.Show("导入文件失败，建议您先将文件中的图片压缩变小，然后用Word转换为PDF文件后再上传");
                            }));

                            LogHelper.WriteLog("导入文件失败:" + message);
                            return;
                        }
                        FileInfo pdfFileInfo = new FileInfo(pdfFilePath);
                        docStru.FileSize = pdfFileInfo.Length;
                    }
                    #endregion
                    else
                    {
                        docStru.FileSize = fileInfo.Length;
                        docStru.FileName = orignFileName;
                        this.frmBidMakerControl.ImportDoc(fileFullName, docStru.FileId + oExtName);
                    }


                    this.Invoke(new MethodInvoker(() =>
                    {   
                        // Insertion runs on the UI thread. When the category list is still empty,
                        // its root has no expander and the whole tree is rebuilt before the add.
                        // The list is then refreshed and expanded, and the new row is selected,
                        // which opens it through SelectedIndexChanged. With the business root at
                        // row 0 and three business files, the new one is row 3.
                        Consts.BidFileInfoList.Add(docStru);
                        if (docStruWord != null)
                        {
                            Consts.BidFileInfoList.Add(docStruWord);
                        }

                        if (docStru.IsBusinessFile)//业务文件属性
                        {
                            if (Consts.BusinessFileInfoList.Count == 0)
                            {
                                BidFileObjListView.RebuildAll(false);
                            }
                            Consts.BusinessFileInfoList.Add(docStru);
                            this.BidFileObjListView.RefreshObjects(Consts.BusinessFileInfoList);
                            BidFileObjListView.ExpandAll();
                            this.BidFileObjListView.SelectedIndex = Consts.BusinessFileInfoList.Count;
                        }
                        else if (docStru.IsTechnologyFile)//技术文件属性
                        {
                            if (Consts.TechnologyFileInfoList.Count == 0)
                            {
                                BidFileObjListView.RebuildAll(false);
                            }
                            Consts.TechnologyFileInfoList.Add(docStru);
                            this.BidFileObjListView.RefreshObjects(Consts.TechnologyFileInfoList);
                            BidFileObjListView.ExpandAll();

                            // Technology rows follow the business root and its children. With two
                            // business and three technology files the rows are: business root 0,
                            // business files 1-2, technology root 3, technology files 4-6. 2 + 3 +
                            // 1 = 6 selects the new last file.
                            if (Consts.BusinessFileInfoList != null && Consts.TechnologyFileInfoList != null)
                            {
                                this.BidFileObjListView.SelectedIndex = Consts.BusinessFileInfoList.Count + Consts.TechnologyFileInfoList.Count + 1;
                            }
                            else if (Consts.BusinessFileInfoList == null && Consts.TechnologyFileInfoList != null)
                            {
                                this.BidFileObjListView.SelectedIndex = Consts.TechnologyFileInfoList.Count + 1;
                            }
                            else if (Consts.BusinessFileInfoList != null && Consts.TechnologyFileInfoList == null)
                            {
                                this.BidFileObjListView.SelectedIndex = Consts.BusinessFileInfoList.Count + 1;
                            }
                        }
                        else if (docStru.IsFTBTFile)//商技混合
                        { 
                            // With the mixed root at row 0, the new file's row equals the list
                            // count.
                            if (Consts.BusinessTechnologyFileInfoList.Count == 0)
                            {
                                BidFileObjListView.RebuildAll(false);
                            }
                            Consts.BusinessTechnologyFileInfoList.Add(docStru);
                            this.BidFileObjListView.RefreshObjects(Consts.BusinessTechnologyFileInfoList);
                            BidFileObjListView.ExpandAll();
                            this.BidFileObjListView.SelectedIndex = Consts.BusinessTechnologyFileInfoList.Count;
                        }

                        this.frmBidMakerControl.SaveBidFile();
                        Consts.IsChangedDoc = true;
                    }));
                }
            }
            catch (Exception exc)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    FrmMessage.Show("导入文件失败，建议您先将文件中的图片压缩变小，然后用Word转换为PDF文件后再上传");
                }));
                LogHelper.WriteLog("导入投标文件：", exc);
            }
            finally
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.panelLoading.Visible = false;
                }));
            }
        }

        private void FrmEidt_Load(object sender, EventArgs e)
        {
            // After loading, row 0 is selected when there are at least two rows. That runs
            // SelectedIndexChanged, which hides pnlMain for a "sort" root and shows the link form
            // for the link node.
            if (this.BidFileObjListView.Items.Count > 1 )
            {
                this.BidFileObjListView.SelectedIndex = 0;//默认选择目录node
            }
        }

        private void pnlMain_SizeChanged(object sender, EventArgs e)
        {
            // Re-centres the overlay panels with integer division. panelLoading belongs to the
            // form rather than to pnlMain, so pnlLeft's width is added: pnlMain 640x610 with the
            // 460x137 panel gives Top (610-137)/2 = 236 and Left (640-460)/2 + 400 = 490.
            lblPdfTip.Top = (pnlMain.Height - lblPdfTip.Height) / 2;
            lblPdfTip.Left = (pnlMain.Width - lblPdfTip.Width) / 2;
            panelCanNotOpen.Top = (pnlMain.Height - panelCanNotOpen.Height) / 2;
            panelCanNotOpen.Left = (pnlMain.Width - panelCanNotOpen.Width) / 2;
            panelEmpty.Top = (pnlMain.Height - panelEmpty.Height) / 2;
            panelEmpty.Left = (pnlMain.Width - panelEmpty.Width) / 2;
            panelLoading.Top = (pnlMain.Height - panelLoading.Height) / 2;
            panelLoading.Left = (pnlMain.Width - panelLoading.Width) / 2 + pnlLeft.Width;
        }

        private void BidFileObjListView_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void BidFileObjListView_MouseLeave(object sender, EventArgs e)
        {
        }

        private void lblOpenFileOutsite_Click(object sender, EventArgs e)
        {
            // Hands _currentFilePath to Process.Start. When panelCanNotOpen is shown, this is the
            // non-PDF file in BidEditPath.
            Process.Start(_currentFilePath);
        }

        private void BidFileObjListView_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            // Suppresses the tooltip on the operation column by clearing its text and marking the
            // event handled.
            if (e.Column == this.olvOperation)
            {
                e.Text = "";
                e.Handled = true;
            }
        }

        /// <summary>
        /// Tree节点选择后触发
        /// </summary>
        private void BidFileObjListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns at once when the tree has no selected item.
            if (((TreeListView)sender).SelectedItem == null)
            {
                return;
            }
            try
            {
                // Leaving a qualification node whose data changed is refused. The selection is set
                // back to eqIndex, and isSwitchComposite is raised so the compose handler can
                // announce the result. Recomposition then starts and CellClick is detached.
                if (currentBidIndexItem != null && !string.IsNullOrEmpty(currentBidIndexItem.ChapterType)
                && currentBidIndexItem.ChapterType == WELRITEC.BidLibrary.ChapterTypeConst.EnterpriseQualification)
                {
                    if (_frmEnterpriseQualification.IsChange())
                    {
                        isSwitchComposite = true;
                        this.BidFileObjListView.SelectedItem = this.BidFileObjListView.Items[eqIndex] as OLVListItem;
                        this.BidFileObjListView.SelectedIndex = eqIndex;
                        _frmEnterpriseQualification.SwitchToCompositeUI();
                        this.BidFileObjListView.CellClick -= new EventHandler<CellClickEventArgs>(BidFileObjListView_CellClick);

                        return;
                    }
                }

                if (this.BidFileObjListView.SelectedItem != null)
                {
                    // Any other selection first hides the link and type-reference forms; each
                    // branch below shows its own view.
                    if (_frmEvalFactorsLinkMain != null)
                    {
                        this._frmEvalFactorsLinkMain.Visible = false;
                    }

                    if (_frmEditTypeReference != null)
                    {
                        this._frmEditTypeReference.Visible = false;
                    }

                    BidFileIndexItem documentInfo = (BidFileIndexItem)this.BidFileObjListView.SelectedItem.RowObject;
                    currentBidIndexItem = documentInfo;
                    // Routing order: qualification node, link node, "sort" root, fixed business
                    // chapters with import disabled, then fill rows with an existing document.
                    // Anything else, including a fill row whose document is missing, continues to
                    // the PDF or info-panel handling.
                    if (!string.IsNullOrEmpty(documentInfo.ChapterType) && documentInfo.ChapterType == WELRITEC.BidLibrary.ChapterTypeConst.EnterpriseQualification)
                    {
                        SeletedEQItem(documentInfo);
                        return;
                    }

                    if (documentInfo.Type == "EvalFactorsLink")
                    {
                        _currentFilePath = "";

                        Consts.CurrentFileName = _currentFilePath;
                        this.BidFileObjListView.CellClick -= new EventHandler<CellClickEventArgs>(BidFileObjListView_CellClick);
                        SelectedEvalFactorsLink();
                        return;
                    }
                    if (documentInfo.Type == "sort")
                    {
                        // "sort" roots re-attach CellClick so the Add action in their operation
                        // cell works. They also clear the current file and hide the whole right
                        // panel.
                        this.BidFileObjListView.CellClick -= new EventHandler<CellClickEventArgs>(BidFileObjListView_CellClick);
                        this.BidFileObjListView.CellClick += new EventHandler<CellClickEventArgs>(BidFileObjListView_CellClick);
                        _currentFilePath = "";
                        Consts.CurrentFileName = _currentFilePath;
                        pnlMain.Visible = false;
                        return;
                    }

                    if (documentInfo.Type == "Business" && (documentInfo.ChapterType == "TenderLetter" || documentInfo.ChapterType == "TenderLetter"
                    || documentInfo.ChapterType == "LegalRepresentative" || documentInfo.ChapterType == "Deposit" || documentInfo.ChapterType == "BTDeviationTable") 
                        && !SettingConfig.SystemConfigManager().GetAppSettingsIsUseImport())    //是否启用导入，默认启用导入
                    {
                        this.BidFileObjListView.CellClick -= new EventHandler<CellClickEventArgs>(BidFileObjListView_CellClick);
                        SelectedDocEdit(documentInfo);
                        return;
                    }

                    if (!string.IsNullOrEmpty(documentInfo.FilePath))
                    {
                        string wordFileName = "";
                        string wordFilePath = Path.Combine(Consts.BidEditPath, documentInfo.FilePath);
                        if (File.Exists(wordFilePath))
                        {
                            wordFileName = wordFilePath;
                        }
                        if (File.Exists(wordFileName))
                        {
                            //读取响应项
                            OpenFillBidFile(wordFileName, documentInfo);
                            return;
                        }
                    }
                    else
                    {
                        // Rows without a FilePath detach CellClick; CellOver attaches it again
                        // when the pointer reaches an operation cell.
                        this.BidFileObjListView.CellClick -= new EventHandler<CellClickEventArgs>(BidFileObjListView_CellClick);
                    }

                    pnlMain.Visible = true;
                    this.BidFileObjListView.HighlightBackgroundColor = GlobalColors.NaviActiveBackColor;

                    // Edits in the previously shown PDF are written back now, while sourFileName
                    // still names that file; the copy below points sourFileName at the new file.
                    SaveUIDocument();

                    // A row without a file (empty FileName) hides every viewer, clears the current
                    // path and shows the empty panel.
                    if (string.IsNullOrEmpty((string)documentInfo.FileName))
                    {
                        lblPdfTip.Visible = false;

                        if (Consts.PDFEditor != null)
                        {
                            Consts.PDFEditor.Control.Visible = false;
                        }

                        isPdfOpened = false;
                        panelCanNotOpen.Visible = false;

                        if (this._frmEnterpriseQualification != null)
                        {
                            this._frmEnterpriseQualification.Visible = false;
                        }

                        if (frmfill != null)
                        {
                            frmfill.Visible = false;
                        }

                        _currentFilePath = "";
                        Consts.CurrentFileName = _currentFilePath;
                        panelEmpty.Visible = true;
                        return;
                    }
                    else
                    {
                        // A .doc or .docx with the same stem in BidEditPath is preferred over
                        // DocFileName. "ab12.pdf" with "ab12.docx" present gives "ab12.docx", and
                        // that is the file copied to the temp folder below.
                        string checkFileName = Path.GetFileNameWithoutExtension(documentInfo.DocFileName);
                        string tempFilePath = Path.Combine(Consts.BidEditPath, checkFileName);
                        if (File.Exists(tempFilePath + ".doc"))
                        {
                            checkFileName += ".doc";
                        }
                        else if (File.Exists(tempFilePath + ".docx"))
                        {
                            checkFileName += ".docx";
                        }
                        else
                        {
                            checkFileName = documentInfo.DocFileName;
                        }

                        // This decision uses the extension of DocFileName, not the extension of
                        // checkFileName.
                        if (Path.GetExtension(documentInfo.DocFileName).ToLower() == ".pdf")
                        {
                            string editTempFile = CopyEditDocToTempPath(checkFileName);

                            _currentFilePath = editTempFile;
                            panelCanNotOpen.Visible = false;
                            // The PDF control is added back if it is no longer in pnlMain.
                            // isPdfOpened takes LoadFile's result, so a failed load leaves page
                            // binding from the PDF off. The viewer hides its menu and toolbar and
                            // is sized to fill pnlMain.
                            if (Consts.PDFEditor != null)
                            {
                                lblPdfTip.Visible = false;

                                Consts.PDFEditor.Control.Visible = true;
                                panelEmpty.Visible = false;

                                if (!pnlMain.Controls.Contains(Consts.PDFEditor.Control))
                                    pnlMain.Controls.Add(Consts.PDFEditor.Control);
                                isPdfOpened = Consts.PDFEditor.LoadFile(editTempFile);
                                Consts.PDFEditor.Control.Dock = DockStyle.Fill;
                                Consts.PDFEditor.ShowDefMenu = false;
                                Consts.PDFEditor.ShowToolBar = false; 
                                Consts.PDFEditor.ShowScrollBarButton = 1;
                                Consts.PDFEditor.ShowView = 1;
                                Consts.PDFEditor.Control.Size = new Size(this.pnlMain.Size.Width, this.pnlMain.Size.Height);

                                //加载的时候检测是否有电子印章
                                if (Consts.PDFEditor.IsHaveSigned)
                                {
                                    //如果是暗标文件，需要提示用户是否要删除或继续导入
                                    try
                                    {
                                        // A signed PDF that was just imported as a not-public
                                        // technology file triggers a warning. Cancel removes the
                                        // document the same way the delete action in CellClick
                                        // does, then returns. OK, or any other signed file, sets
                                        // IsHaveSignature to "true". The finally block clears
                                        // isAddNotPublicBid, so the warning appears only on the
                                        // first load after the import.
                                        if (isAddNotPublicBid)
                                        {
                                            if (Consts.IsIncludeNotPublicBid == "01" && documentInfo.Type == WELRITEC.BidLibrary.TypeConst.Technology)
                                            {
                                                if (MessageBox.Show("您导入的暗标文件存在电子签章，可能导致您废标，是否确定继续使用该文件？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                                                {
                                                    isAddNotPublicBid = false;

                                                    Consts.BidFileInfoList.Remove(documentInfo);
                                                    if (documentInfo.IsTechnologyFile && _tItem != null && _tItem.BidFileIndexItemList.Contains(documentInfo))
                                                    {
                                                        _tItem.BidFileIndexItemList.Remove(documentInfo);
                                                    }
                                                    else if (documentInfo.IsBusinessFile && _bItem != null && _bItem.BidFileIndexItemList.Contains(documentInfo))
                                                    {
                                                        _bItem.BidFileIndexItemList.Remove(documentInfo);
                                                    }
                                                    else if (documentInfo.IsFTBTFile && _btItem != null && _btItem.BidFileIndexItemList.Contains(documentInfo))
                                                    {
                                                        _btItem.BidFileIndexItemList.Remove(documentInfo);
                                                    }

                                                    try
                                                    {
                                                        // RemoveObject errors are logged so the rest of the
                                                        // cleanup continues.
                                                        this.BidFileObjListView.RemoveObject(documentInfo);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        LogHelper.WriteLog(ex.Message, ex);
                                                    }
                                                    this.BidFileObjListView.Refresh();


                                                    if (Consts.PDFEditor != null)
                                                    {
                                                        // The preview document is closed before DeleteDoc
                                                        // removes the stored file.
                                                        Consts.PDFEditor.CloseDoc(0);
                                                    }

                                                    frmBidMakerControl.DeleteDoc(documentInfo.DocFileName);
                                                    string aPIIRWF = SettingConfig.SystemConfigManager().GetAppSettingsIsRetainWordFile();
                                                    if (aPIIRWF.ToLower() == "true" && documentInfo.FileExtName.ToLower() == ".pdf")
                                                    {
                                                        for (int i = (Consts.BidFileInfoList.Count - 1); i >= 0; i--)
                                                        {
                                                            if (!string.IsNullOrEmpty(Consts.BidFileInfoList[i].FileId) && Consts.BidFileInfoList[i].FileId.StartsWith(documentInfo.FileId))
                                                            {
                                                                frmBidMakerControl.DeleteDoc(Consts.BidFileInfoList[i].DocFileName);
                                                                Consts.BidFileInfoList.RemoveAt(i);
                                                                break;
                                                            }
                                                        }
                                                    }


                                                    Consts.IsChangedDoc = true;
                                                    ctrlEvalFactor.DeleteRespItemByFileID(documentInfo.FileId);
                                                    frmBidMakerControl.SaveBidFile();

                                                    // With no rows left, the current file is cleared,
                                                    // the viewers are hidden and the empty panel is
                                                    // centred.
                                                    if (this.BidFileObjListView.Items.Count == 0)
                                                    {
                                                        Consts.CurrentFileName = "";
                                                        if (Consts.PDFEditor != null)
                                                        {
                                                            Consts.PDFEditor.Control.Visible = false;
                                                        }

                                                        isPdfOpened = false;
                                                        lblPdfTip.Visible = false;
                                                        panelEmpty.Visible = true;
                                                        panelEmpty.Top = (pnlMain.Height - panelEmpty.Height) / 2;
                                                        panelEmpty.Left = (pnlMain.Width - panelEmpty.Width) / 2;
                                                        panelCanNotOpen.Visible = false;
                                                    }


                                                    //定位到上一个节点
                                                    if (documentInfo.Type == WELRITEC.BidLibrary.TypeConst.Business)
                                                    {
                                                        // Reselection after removal. For a business file, a
                                                        // selection sitting at business count + 1 moves up
                                                        // one row. For a technology file, an empty selection
                                                        // (-1) jumps to the last technology row using the
                                                        // same arithmetic as the import code.
                                                        if (Consts.BusinessFileInfoList.Count > 0)
                                                        {
                                                            if (this.BidFileObjListView.SelectedIndex == Consts.BusinessFileInfoList.Count + 1)
                                                            {
                                                                this.BidFileObjListView.SelectedIndex = this.BidFileObjListView.SelectedIndex - 1;
                                                            }
                                                        }
                                                    }
                                                    else if (documentInfo.Type == WELRITEC.BidLibrary.TypeConst.Technology)
                                                    {
                                                        if (Consts.TechnologyFileInfoList.Count > 0)
                                                        {
                                                            if (this.BidFileObjListView.SelectedIndex == -1)
                                                            {
                                                                if (Consts.BusinessFileInfoList != null && Consts.TechnologyFileInfoList != null)
                                                                {
                                                                    this.BidFileObjListView.SelectedIndex = Consts.BusinessFileInfoList.Count + Consts.TechnologyFileInfoList.Count + 1;
                                                                }
                                                                else if (Consts.BusinessFileInfoList == null && Consts.TechnologyFileInfoList != null)
                                                                {
                                                                    this.BidFileObjListView.SelectedIndex = Consts.TechnologyFileInfoList.Count + 1;
                                                                }
                                                                else if (Consts.BusinessFileInfoList != null && Consts.TechnologyFileInfoList == null)
                                                                {
                                                                    this.BidFileObjListView.SelectedIndex = Consts.BusinessFileInfoList.Count + 1;
                                                                }
                                                            }
                                                        }
                                                    }

                                                    return;
                                                }
                                                else
                                                {
                                                    documentInfo.IsHaveSignature = "true";
                                                }
                                            }
                                            else
                                            {
                                                documentInfo.IsHaveSignature = "true";
                                            }
                                        }
                                        else
                                        {
                                            documentInfo.IsHaveSignature = "true";
                                        }
                                    }
                                    finally
                                    {
                                        isAddNotPublicBid = false;
                                    }
                                }
                            }
                            else
                            {
                                // No PDF editor is installed, so the install tip replaces the
                                // viewer.
                                lblPdfTip.Visible = true;
                            }
                        }
                        else
                        {
                            // Non-PDF files are not copied. The path points straight into
                            // BidEditPath, and the "only PDF" panel offers to open the file
                            // externally.
                            tempFilePath = System.IO.Path.Combine(Consts.BidEditPath, checkFileName);
                            _currentFilePath = tempFilePath;
                            lblPdfTip.Visible = false;
                            panelEmpty.Visible = false;
                            if (Consts.PDFEditor != null)
                            {
                                Consts.PDFEditor.Control.Visible = false;
                            }

                            isPdfOpened = false;
                            if (_frmEnterpriseQualification != null)
                            {
                                _frmEnterpriseQualification.Visible = false;
                            }

                            panelCanNotOpen.Visible = true;
                        }
                    }

                    // Consts.CurrentFileName mirrors the view so that bindings use the right file.
                    // The finally block returns focus to the tree in every case, and exceptions
                    // are only logged.
                    Consts.CurrentFileName = _currentFilePath;

                    this.BidFileObjListView.Focus();
                }
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog(exc.ToString(), exc);
            }
            finally
            {
                this.BidFileObjListView.Focus();
            }
        }

        #region 选中文档编辑节点 SelectedDocEdit

        private void SelectedDocEdit(BidFileIndexItem documentInfo)
        {
            // Shows the type-reference form for the fixed business chapters. A control named
            // "FrmEditTypeReference" is removed from pnlMain first and added back below. The form
            // is created once, with its reload event attached. Each call sets bidFileItem to the
            // new row before showing the form docked and without a border.
            if (pnlMain.Controls.ContainsKey("FrmEditTypeReference"))
            {
                pnlMain.Controls.RemoveByKey("FrmEditTypeReference");
            }

            pnlMain.Visible = true;
            lblPdfTip.Visible = false;

            if (Consts.PDFEditor != null)
            {
                Consts.PDFEditor.Control.Visible = false;
            }

            isPdfOpened = false;
            panelCanNotOpen.Visible = false;
            panelEmpty.Visible = false;

            if (_frmEditTypeReference == null)
            {
                _frmEditTypeReference = new FrmEditTypeReference(documentInfo);
                _frmEditTypeReference.ReLoadFileItemMenu += new FrmEditTypeReference.ReLoadItemInfo(ReloadCanEditDocMenu);
            }

            _frmEditTypeReference.bidFileItem = documentInfo;
            _frmEditTypeReference.TopLevel = false;
            _frmEditTypeReference.Dock = DockStyle.Fill;
            _frmEditTypeReference.FormBorderStyle = FormBorderStyle.None;
            _frmEditTypeReference.Show();

            if (!pnlMain.Controls.Contains(_frmEditTypeReference))
            {
                pnlMain.Controls.Add(_frmEditTypeReference);
            }

            if (_frmEditTypeReference != null)
            {
                _frmEditTypeReference.Visible = true;

                #region 兼容文件编辑
                // An existing .pdf under FileNameWithExt opens view 1 with the PDF refreshed. Any
                // other case opens view 2 on "<FileId>.docx", whether or not that file exists.
                string fileFullName = Path.Combine(Consts.BidEditPath + Path.DirectorySeparatorChar, documentInfo.FileNameWithExt);
                string wordFilePath = Path.Combine(Consts.BidEditPath + Path.DirectorySeparatorChar, documentInfo.FileId + ".docx");
                if (File.Exists(fileFullName))
                {
                    if (documentInfo.FileExtName == ".pdf")
                    {
                        _frmEditTypeReference.ButtonSwitch(1);
                        _frmEditTypeReference.ViewSwitch(1);
                        _frmEditTypeReference.RefreshPDFControlContent();
                    }
                    else
                    {
                        _frmEditTypeReference.ButtonSwitch(2);
                        _frmEditTypeReference.ViewSwitch(2);
                        _frmEditTypeReference.LoadFile(wordFilePath);
                    }
                }
                else
                {
                    _frmEditTypeReference.ButtonSwitch(2);
                    _frmEditTypeReference.ViewSwitch(2);
                    _frmEditTypeReference.LoadFile(wordFilePath);
                }
                #endregion
            }

            if (_frmEvalFactorsLinkMain != null)
            {
                this._frmEvalFactorsLinkMain.Visible = false;
            }

            if (_frmEnterpriseQualification != null)
            {
                _frmEnterpriseQualification.Visible = false;
            }

            #region 前端获取是否绑定相关资料
            // Relevance note: leaf score factors from EvaluationFactors.xml are matched on
            // RelChapterType. The Memo of the last match is passed to addRelevance; no match calls
            // delRelevance.
            string factorPath = Path.Combine(Consts.BidEditPath, "EvaluationFactors.xml");
            PackEvalFactors packEvalFactors = XmlSerializerHelper.DeserializerFromFile<PackEvalFactors>(factorPath);
            List<WELRITEC.BaseModel.EvaluationFactors.Factor> factor = packEvalFactors.GetLeafNodeList(packEvalFactors.ScoreFactors);

            bool hasRevFactor = new bool();
            string Memo = string.Empty;
            foreach (WELRITEC.BaseModel.EvaluationFactors.Factor leafFactor in factor)
            {
                if (leafFactor.RelChapterType == documentInfo.ChapterType)
                {
                    Memo = (string)leafFactor.Memo;
                    hasRevFactor = true;
                }
            }

            if (hasRevFactor)
            {
                _frmEditTypeReference.addRelevance(Memo);
            }
            else
            {
                _frmEditTypeReference.delRelevance();
            } 
            #endregion
        }
        #endregion

        #region 打开填写 LoadBidFile
        /// <summary>
        /// 打开填写 LoadBidFile
        /// </summary>
        /// <param name="wordFileName">Word文件的地址</param>
        /// <param name="docStru">投保的文件索引</param>
        private void OpenFillBidFile(string wordFileName, BidFileIndexItem docStru)
        {
            // Opens a fill document in frmfill, which is created once with its save event
            // attached. The form is taken out of pnlMain, other viewers are hidden, and it is
            // shown as a docked, borderless child before being added back. InitData receives the
            // bid folder, the row and tender fields from Consts. The current file becomes
            // "<FileId>.pdf" in BidEditPath, so bindings made here get a FileId equal to the row's
            // FileId.
            if (frmfill == null)
            {
                frmfill = new FrmFillBidFile();
                frmfill.EventSaveBidFileIndexItem += new FrmFillBidFile.SaveBidFileIndexItem(frmfill_EventSaveBidFileIndexItem);
            }

            pnlMain.Controls.Remove(frmfill);
            pnlMain.Visible = true;
            lblPdfTip.Visible = false;
            Consts.PDFEditor.Control.Visible = false;
            isPdfOpened = false;
            panelCanNotOpen.Visible = false;
            panelEmpty.Visible = false;
            frmfill.TopLevel = false;
            frmfill.Dock = DockStyle.Fill;
            frmfill.FormBorderStyle = FormBorderStyle.None;
            frmfill.Show();

            if (!pnlMain.Controls.Contains(frmfill))
            {
                pnlMain.Controls.Add(frmfill);
            }

            frmfill.InitData(Consts.BidEditPath, docStru, new Dictionary<string, string>
            {
                { "OrganizationName", Consts.OrganizationName }, { "BidStartTime", Consts.BidStartTime }, { "BidEndTime", Consts.BidEndTime },
                { "TenderName", Consts.TenderName }, { "PackName", Consts.PackName }
            }, null);
            // 244's form leaves its fields to the host (ExtraEditForm): they stand on the right of the chapter.
            Control fields = frmfill.ExtraEditForm() as Control;
            if (fields != null)
            {
                fields.Dock = DockStyle.Right;
                fields.Visible = true;
                frmfill.Controls.Add(fields);
            }

            if (frmfill != null)
            {
                frmfill.Visible = true;
            }

            if (_frmEnterpriseQualification != null)
            {
                _frmEnterpriseQualification.Visible = false;
            }

            Consts.CurrentFileName = Path.Combine(Consts.BidEditPath, docStru.FileId + ".pdf");
            _currentFilePath = Consts.CurrentFileName;
        }

        /// <summary>
        /// 保存刷新树节点
        /// 问题补充：需要刷新当前文档和对应文档的文件
        /// </summary>
        /// <param name="docStru"></param>
        private void frmfill_EventSaveBidFileIndexItem(BidFileIndexItem docStru)
        {
            try
            {
                // Runs after the fill form saves. The row is redrawn. The record in
                // BidFileDataItemFilePath whose DocId equals the row's Id gets IsEdited true and
                // the row's IsComplete, and that file is rewritten. The index is then saved and
                // the FileId is passed to DeleteRespItemByFileID. Errors are logged and shown to
                // the user.
                this.BidFileObjListView.RefreshObject(docStru);
                // 填写状态记入章节的填写记录（离开投标文件时按此检查）
                if (!string.IsNullOrEmpty(Consts.BidFileDataItemFilePath))
                {
                    List<WELRITEC.FillBidFile.Model.BidFileDataItem> items = XmlSerializerHelper.DeserializerFromFile<List<WELRITEC.FillBidFile.Model.BidFileDataItem>>(Consts.BidFileDataItemFilePath, "ListBidFileDataItem");
                    WELRITEC.FillBidFile.Model.BidFileDataItem item = items.Find(x => x.DocId == docStru.Id);
                    if (item != null)
                    {
                        item.IsEdited = true;
                        item.IsComplete = docStru.IsComplete;
                        XmlSerializerHelper.SerializerToFile(items, "ListBidFileDataItem", Consts.BidFileDataItemFilePath);
                    }
                }

                frmBidMakerControl.SaveBidFile();
                ctrlEvalFactor.DeleteRespItemByFileID(docStru.FileId);
                Consts.IsChangedDoc = true;
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog("转换保存文件数据出现时异常：", exc);
                FrmMessage.Show("转换保存文件数据出现时异常：" + exc.Message);
            }
        }
        #endregion

        /// <summary>
        /// 重打印保函
        /// </summary>
        public void CloseTenderLetterPdf()
        {
            // Acts only when the fill form exists and the current row is the TenderLetter chapter;
            // it then asks frmfill to close its document.
            if (frmfill != null)
            {
                if (currentBidIndexItem != null && currentBidIndexItem.ChapterType == WELRITEC.BidLibrary.ChapterTypeConst.TenderLetter)
                {
                    frmfill.CloseDoc();
                }
            }
        }

        public void ReloadCanEditDocMenu()
        {
            // Handler for the type-reference form's reload event. It redraws the current row so
            // its operation cell is evaluated again.
            this.BidFileObjListView.RefreshObject(currentBidIndexItem);
        }


        #region 选中评审指标关联节点 SelectedEvalFactorsLink
        private void SelectedEvalFactorsLink()
        {
            // Shows the evaluation-link form. Any control named "FrmEvalFactorsLinkMain" is
            // removed first. The first call creates the form with InitView(false); later calls
            // reload its XML file instead. InitData runs every time before the form is shown
            // docked.
            if (pnlMain.Controls.ContainsKey("FrmEvalFactorsLinkMain"))
            {
                pnlMain.Controls.RemoveByKey("FrmEvalFactorsLinkMain");
            }

            pnlMain.Visible = true;
            lblPdfTip.Visible = false;
            
            if (Consts.PDFEditor != null)
            {
                Consts.PDFEditor.Control.Visible = false;
            }

            isPdfOpened = false;
            panelCanNotOpen.Visible = false;
            panelEmpty.Visible = false;

            if (_frmEvalFactorsLinkMain == null)
            {
                _frmEvalFactorsLinkMain = new FrmEvalFactorsLinkMain();
                _frmEvalFactorsLinkMain.InitView(false);
            }
            else
            {
                this._frmEvalFactorsLinkMain.LoadXmlFile();
            }

            _frmEvalFactorsLinkMain.InitData();

            _frmEvalFactorsLinkMain.TopLevel = false;
            _frmEvalFactorsLinkMain.Dock = DockStyle.Fill;
            _frmEvalFactorsLinkMain.FormBorderStyle = FormBorderStyle.None;
            _frmEvalFactorsLinkMain.Show();
            
            if (!pnlMain.Controls.Contains(_frmEvalFactorsLinkMain))
            {
                pnlMain.Controls.Add(_frmEvalFactorsLinkMain);
            }

            if (_frmEvalFactorsLinkMain != null)
            {
                this._frmEvalFactorsLinkMain.Visible = true;
            }

            if (_frmEnterpriseQualification != null)
            {
                _frmEnterpriseQualification.Visible = false;
            }

            if (_frmEditTypeReference != null)
            {
                _frmEditTypeReference.Visible = false;
            }
        }
        #endregion

        #region 选中资质文件节点 SeletedEQItem

        private void SeletedEQItem(BidFileIndexItem documentInfo)
        {
            if (frmfill != null)
            {
                frmfill.Visible = false;
            }

            // Shows the qualification form. The loading panel is shown and painted at once with
            // Refresh, because the UI thread stays busy until the form is shown. The row index is
            // stored in eqIndex. The form is created once, with its compose, compose-exception and
            // auto-binding events attached. The current file becomes the composite file in
            // BidEditPath.
            pnlMain.Visible = true;
            panelLoadEQ.Visible = true;
            labLoadEQ.Refresh();
            panelLoadEQ.Refresh();
            panelLoadEQ.Top = (pnlMain.Height - panelLoadEQ.Height) / 2;
            panelLoadEQ.Left = (pnlMain.Width - panelLoadEQ.Width) / 2;
            eqIndex = this.BidFileObjListView.SelectedIndex;

            lblPdfTip.Visible = false;

            if (Consts.PDFEditor != null)
            {
                Consts.PDFEditor.Control.Visible = false;
            }

            isPdfOpened = false;
            panelCanNotOpen.Visible = false;
            panelEmpty.Visible = false;

            if (this._frmEnterpriseQualification == null)
            {
                this._frmEnterpriseQualification = new FrmEnterpriseQualification(documentInfo);
                this._frmEnterpriseQualification.ComposeEQFileEvent += new EventHandler(_frmEnterpriseQualification_ComposeEQFileEvent);
                this._frmEnterpriseQualification.ComposeEQFileExceptionEvent += new EventHandler(_frmEnterpriseQualification_ComposeEQFileExceptionEvent);
                this._frmEnterpriseQualification.AutoAddRespItem += new FrmEnterpriseQualification.AutoAddRespItemEvent(AutoAddRespItem);
            }

            this._frmEnterpriseQualification.TopLevel = false;
            this._frmEnterpriseQualification.Dock = DockStyle.Fill;
            this._frmEnterpriseQualification.FormBorderStyle = FormBorderStyle.None;
            this._frmEnterpriseQualification.Show();
            panelLoadEQ.Visible = false;

            if (!pnlMain.Controls.Contains(this._frmEnterpriseQualification))
            {
                pnlMain.Controls.Add(this._frmEnterpriseQualification);
            }

            if (this._frmEnterpriseQualification != null)
            {
                this._frmEnterpriseQualification.Visible = true;
            }

            if (_frmEditTypeReference != null)
            {
                _frmEditTypeReference.Visible = false;
            }

            if (_frmEvalFactorsLinkMain != null)
            {
                this._frmEvalFactorsLinkMain.Visible = false;
            }

            string eqFilePath = Consts.BidEditPath + "\\" + Consts.EQCompositeFileName;
            _currentFilePath = eqFilePath;
            Consts.CurrentFileName = _currentFilePath;
            currentBidIndexItem = documentInfo;
        }

        private void _frmEnterpriseQualification_ComposeEQFileEvent(object sender, EventArgs e)
        {
            // The compose event's sender is the qualification BidFileIndexItem, not a control;
            // other senders are ignored. Its FileId goes to DeleteRespItemByFileID first. The
            // control's remaining bindings are then appended to the automatic ones, and that
            // combined list is saved and AutoRespItem emptied before the factor control reloads.
            // With isSwitchComposite set, the user is told and the qualification row is selected
            // again.
            if (sender is BidFileIndexItem)
            {
                BidFileIndexItem docStru = sender as BidFileIndexItem;
                ctrlEvalFactor.DeleteRespItemByFileID(docStru.FileId);
                AutoRespItem.AddRange(ctrlEvalFactor.RespItemList);
                evalFactorHelper.SaveRespItemList(AutoRespItem);
                AutoRespItem.Clear();
                ctrlEvalFactor.InitData();
                this.BidFileObjListView.RefreshObject(currentBidIndexItem);

                if (isSwitchComposite)
                {
                    FrmMessage.ShowModal("资质信息发生修改，已重新合成文件。");
                    this.BidFileObjListView.SelectedItem = this.BidFileObjListView.Items[eqIndex] as OLVListItem;
                    this.BidFileObjListView.SelectedIndex = eqIndex;
                    isSwitchComposite = false;
                }
            }
        }

        private void _frmEnterpriseQualification_ComposeEQFileExceptionEvent(object sender, EventArgs e)
        {
            // A failed composition clears the pending notice without reselecting.
            isSwitchComposite = false;
        }
        #endregion

        private void BidFileObjListView_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicks on the qualification node, the link node, and fixed business chapters with
            // import disabled do nothing. Otherwise only the operation column (index 2) acts. An
            // existing fill document blocks the click. A "sort" root starts AddStruItemPara with
            // the type matched from its Name. A chapter row starts AddStruItem to replace its
            // file. Any other row is deleted after confirmation. Imports run on new threads.
            BidFileIndexItem bidIndexItem = (BidFileIndexItem)e.Model;

            if (bidIndexItem != null && !string.IsNullOrEmpty(bidIndexItem.ChapterType)
                && bidIndexItem.ChapterType == WELRITEC.BidLibrary.ChapterTypeConst.EnterpriseQualification)
            {
                //资质证明文档直接返回，资质文件节点不能修改删除
                return;
            }
            if (bidIndexItem != null && bidIndexItem.Type == WELRITEC.BidLibrary.TypeConst.EvalFactorsLink)
            {
                //评审指标只允许查看
                return;
            }
            if (bidIndexItem!=null && bidIndexItem.Type == WELRITEC.BidLibrary.TypeConst.Business
                && (bidIndexItem.ChapterType == WELRITEC.BidLibrary.ChapterTypeConst.TenderLetter 
                || bidIndexItem.ChapterType == WELRITEC.BidLibrary.ChapterTypeConst.TenderLetter
                    || bidIndexItem.ChapterType == WELRITEC.BidLibrary.ChapterTypeConst.LegalRepresentative
                    || bidIndexItem.ChapterType == WELRITEC.BidLibrary.ChapterTypeConst.Deposit
                    || bidIndexItem.ChapterType == WELRITEC.BidLibrary.ChapterTypeConst.BTDeviationTable) 
                && !SettingConfig.SystemConfigManager().GetAppSettingsIsUseImport())    //是否启用导入，默认启用导入
            {
                //编辑型文档直接返回
                return;
            }

            if (e.ColumnIndex == 2)
            {
                string wordFileName = "";
                // Joins BidEditPath with FilePath; if that file exists the click does nothing
                // here.
                string wordFilePath = Path.Combine(Consts.BidEditPath, bidIndexItem.FilePath);
                if (File.Exists(wordFilePath))
                {
                    wordFileName = wordFilePath;
                }
                if (File.Exists(wordFileName))
                {
                    return;
                }

                if (bidIndexItem != null && bidIndexItem.Type == "sort")
                {
                    if (bidIndexItem.Name.ToString() == Consts.BusinessName)
                    {
                        Thread handlefiles = new Thread(new ParameterizedThreadStart(AddStruItemPara));
                        handlefiles.Start(WELRITEC.BidLibrary.TypeConst.Business.ToString());
                    }
                    else if (bidIndexItem.Name.ToString() == Consts.TechnicalName)
                    {
                        Thread handlefiles = new Thread(new ParameterizedThreadStart(AddStruItemPara));
                        handlefiles.Start(WELRITEC.BidLibrary.TypeConst.Technology.ToString());
                    }
                    else if (bidIndexItem.Name.ToString() == Consts.BTName)
                    {
                        Thread handlefiles = new Thread(new ParameterizedThreadStart(AddStruItemPara));
                        handlefiles.Start(WELRITEC.BidLibrary.TypeConst.None.ToString());
                    }
                }
                else if (!string.IsNullOrEmpty(bidIndexItem.ChapterType))
                {
                    Thread handlefiles = new Thread(new ParameterizedThreadStart(AddStruItem));
                    handlefiles.Start(bidIndexItem);
                }
                else
                {
                    if (FrmMessage.Instance.ShowMessageBox("请确认是否删除[" + (string)bidIndexItem.Name + "]？  删除后，该文档上绑定的响应项将被移除。", "",
                        FrmMessageType.Ask, ImageType.Ask) == DialogResult.Yes)
                    {
                        // Deletion order: the item leaves the master list and whichever root list
                        // holds it, then the tree (errors logged). The preview document is closed
                        // before the stored file is deleted, along with the matching "_word"
                        // companion when retain is "true" for a PDF. The FileId then goes to
                        // DeleteRespItemByFileID and the index is saved; an empty tree shows the
                        // empty panel.
                        Consts.BidFileInfoList.Remove(bidIndexItem);
                        if(bidIndexItem.IsTechnologyFile && _tItem!=null && _tItem.BidFileIndexItemList.Contains(bidIndexItem))
                        {
                            _tItem.BidFileIndexItemList.Remove(bidIndexItem);
                        }
                        else if(bidIndexItem.IsBusinessFile &&  _bItem != null && _bItem.BidFileIndexItemList.Contains(bidIndexItem))
                        {
                            _bItem.BidFileIndexItemList.Remove(bidIndexItem);
                        }
                        else if(bidIndexItem.IsFTBTFile &&  _btItem != null && _btItem.BidFileIndexItemList.Contains(bidIndexItem))
                        {
                            _btItem.BidFileIndexItemList.Remove(bidIndexItem);
                        }
                        try
                        {
                            this.BidFileObjListView.RemoveObject(bidIndexItem);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex.Message, ex);
                        }
                        this.BidFileObjListView.Refresh();

                        
                        if (Consts.PDFEditor != null)
                        {
                            Consts.PDFEditor.CloseDoc(0);
                        }

                        frmBidMakerControl.DeleteDoc(bidIndexItem.DocFileName);
                        string aPIIRWF = SettingConfig.SystemConfigManager().GetAppSettingsIsRetainWordFile();
                        if (aPIIRWF.ToLower() == "true" && bidIndexItem.FileExtName.ToLower() == ".pdf")
                        {
                            for (int i = (Consts.BidFileInfoList.Count - 1); i >= 0; i--)
                            {
                                if (!string.IsNullOrEmpty(Consts.BidFileInfoList[i].FileId) && Consts.BidFileInfoList[i].FileId.StartsWith(bidIndexItem.FileId))
                                {
                                    frmBidMakerControl.DeleteDoc(Consts.BidFileInfoList[i].DocFileName);
                                    Consts.BidFileInfoList.RemoveAt(i);
                                    break;
                                }
                            }
                        }

                        Consts.IsChangedDoc = true;
                        ctrlEvalFactor.DeleteRespItemByFileID(bidIndexItem.FileId);
                        frmBidMakerControl.SaveBidFile();

                        if (this.BidFileObjListView.Items.Count == 0)
                        {
                            Consts.CurrentFileName = "";
                            if (Consts.PDFEditor != null)
                            {
                                Consts.PDFEditor.Control.Visible = false;
                            }

                            isPdfOpened = false;
                            lblPdfTip.Visible = false;
                            panelEmpty.Visible = true;
                            panelEmpty.Top = (pnlMain.Height - panelEmpty.Height) / 2;
                            panelEmpty.Left = (pnlMain.Width - panelEmpty.Width) / 2;
                            panelCanNotOpen.Visible = false;
                        }


                        //定位到上一个节点
                        if (bidIndexItem.Type == WELRITEC.BidLibrary.TypeConst.Business)
                        {
                            // Same reselection rule as in SelectedIndexChanged after a signed file
                            // is removed.
                            if (Consts.BusinessFileInfoList.Count > 0)
                            {
                                if (this.BidFileObjListView.SelectedIndex == Consts.BusinessFileInfoList.Count + 1)
                                {
                                    this.BidFileObjListView.SelectedIndex = this.BidFileObjListView.SelectedIndex - 1;
                                }
                            }
                        }

                        else if (bidIndexItem.Type == WELRITEC.BidLibrary.TypeConst.Technology)
                        {
                            if (Consts.TechnologyFileInfoList.Count > 0)
                            {
                                if (this.BidFileObjListView.SelectedIndex == -1)
                                {
                                    if (Consts.BusinessFileInfoList != null && Consts.TechnologyFileInfoList != null)
                                    {
                                        this.BidFileObjListView.SelectedIndex = Consts.BusinessFileInfoList.Count + Consts.TechnologyFileInfoList.Count + 1;
                                    }
                                    else if (Consts.BusinessFileInfoList == null && Consts.TechnologyFileInfoList != null)
                                    {
                                        this.BidFileObjListView.SelectedIndex = Consts.TechnologyFileInfoList.Count + 1;
                                    }
                                    else if (Consts.BusinessFileInfoList != null && Consts.TechnologyFileInfoList == null)
                                    {
                                        this.BidFileObjListView.SelectedIndex = Consts.BusinessFileInfoList.Count + 1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void miDelFile_Click(object sender, EventArgs e)
        {

            // Clears the file of the current row while keeping the row. A PDF is first closed with
            // CloseDoc(1), then the stored file is deleted. The FileId goes to
            // DeleteRespItemByFileID before it is cleared, because that call is keyed on it. The
            // factor control reloads and the row's file fields are reset before the row is
            // redrawn.
            string wordFileName = Consts.BidEditPath + "\\" + currentBidIndexItem.DocFileName;
            if (File.Exists(wordFileName))
            {
                if (Path.GetExtension(currentBidIndexItem.DocFileName) == ".pdf")
                {
                    if (Consts.PDFEditor != null)
                    {
                        Consts.PDFEditor.CloseDoc(1);
                    }
                }
                File.Delete(wordFileName);
            }

            ctrlEvalFactor.DeleteRespItemByFileID(currentBidIndexItem.FileId);
            ctrlEvalFactor.InitData();
            currentBidIndexItem.FileName = "";
            currentBidIndexItem.FileId = "";
            currentBidIndexItem.FileSize = 0;
            currentBidIndexItem.IsHaveSignature = "false";
            currentBidIndexItem.IsHaveWaterMark = "false";
            this.BidFileObjListView.RefreshObject(currentBidIndexItem);
        }

        private void BidFileObjListView_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click clears the context menu when the current row has no file or is the
            // qualification node.
            if (e.Button == MouseButtons.Right)
            {
                if (currentBidIndexItem != null && !string.IsNullOrEmpty((string)currentBidIndexItem.FileName))
                {
                    if (!string.IsNullOrEmpty(currentBidIndexItem.ChapterType)
                    && currentBidIndexItem.ChapterType == WELRITEC.BidLibrary.ChapterTypeConst.EnterpriseQualification)
                    {
                        this.BidFileObjListView.ContextMenuStrip = null;
                    }
                }
                else
                {
                    this.BidFileObjListView.ContextMenuStrip = null;
                }
            }
        }

        private void lblShowXYYLB_Click(object sender, EventArgs e)
        {
            // Opens a separate evaluation-link window modally, with InitView(true), independent of
            // the instance embedded in pnlMain.
            FrmEvalFactorsLinkMain form = new FrmEvalFactorsLinkMain();
            form.InitView(true);
            form.InitData();
            form.ShowDialog(this);
        }

        private void lblEditFileListTitle_Click(object sender, EventArgs e)
        {

        }

        private void pnlLeft_SizeChanged(object sender, EventArgs e)
        {
            // In multiple rounds the evaluation section is hidden, so the file list content takes
            // pnlLeft's height minus the title. pnlLeft 400x610 with a 40-high title gives
            // 398x570.
            if (Consts.IsMultipleRounds)
                pnlBidFormatContent.Size = new Size(this.pnlLeft.Size.Width - 2, this.pnlLeft.Size.Height - pnlBidFormatTitle.Size.Height);

        }

        private bool BidFileObjListView_BeforeSelectedIndexChanged(object sender, Object OlvHit)
        {
            // Checked before the selection leaves a fill document. With filled data that changed,
            // answering Yes saves and returns false. With no data, Yes (fill it) returns false and
            // No returns true. Every other case, including No to saving, returns true; an
            // exception is logged, shown, and returns false.
            try
            {
                if (this.frmfill != null && !string.IsNullOrEmpty(currentBidIndexItem.FilePath))//当前记载的是投保文件，（注意frmfill为装入数据的控件，这里要判断是否装入控件数据）
                {
                    if (frmfill.IsFillData())
                    {
                        if (frmfill.IsChangeData())
                        {
                            if (FrmMessage.Show("您填写的内容有新的改动，是否要保存？",
                                "提示", FrmMessageType.Ask) == DialogResult.Yes)
                            {
                                frmfill.SaveData();
                                return false;
                            }
                        }
                    }
                    else
                    {
                        if (FrmMessage.Show((string)currentBidIndexItem.Name + "的内容为空，您是否要填写？",
                            "提示", FrmMessageType.Ask) == DialogResult.Yes)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }

                return true;
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog("调用检查范本填写方法时出错", exc);
                FrmMessage.ShowModal("检查范本填写时出错:" + exc.Message);
                return false;
            }
        }
    }
}
