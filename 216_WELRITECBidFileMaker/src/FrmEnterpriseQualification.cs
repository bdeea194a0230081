/*
 * Shows the enterprise-qualification part of a bid: a left list of index items, each bound to its
 * own editor form, and a right area that switches between the selected editor, a composed PDF
 * preview and an appendix viewer. The constructor builds one editor for each item whose chapter
 * type is known, and it attaches the PDF viewer held in Consts.EQPDFEditor, which is shared by
 * every instance of this form. When compose is clicked, the code checks whether any editor's item
 * is flagged IsCombine. If one is, a background thread rebuilds the flagged Word documents,
 * appends every existing .docx into one Aspose document, saves it as the composite PDF and
 * rewrites the composite index item. If none is, the existing composite PDF is simply loaded. All
 * control changes made from that thread go through Invoke, and Consts.EQEditorType is set to "00",
 * "01" or "02" as the editor, PDF or appendix view is shown.
 */
using BrightIdeasSoftware.Rendering;
using Comm.Library;
using Comm.Library.AsposeHelper;
using Comm.Library.AsposeHelper.View;
using Comm.Library.SystemUtils;
using Comm.Library.XML;
using WELRITEC.Bid.Struct.Operation;
using WELRITEC.Bid.Struct.View;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseLibrary.OfficeHelper;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.BidFileMaker.Common;
using WELRITEC.BidFileMaker.ImportQualification.View;
using ObjectListViewEx;
using PDF.Helper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Aspose.Words;
using Aspose.Words.Saving;
using WELRITEC.BidFileMaker.Properties;
using WELRITEC.Res;
using Comm.Controls.VCL;
using PDF.Interface;
using System.Xml.XPath;

namespace WELRITEC.BidFileMaker
{
    public partial class FrmEnterpriseQualification : Form
    {
        #region 自定义事件

        /// <summary>
        /// Raised once for each document appended to the composite, with its chapter type, its name
        /// and the 1-based page where it starts, computed as pageCount - curPageCount + 1. Example:
        /// documents of 3 and then 5 pages are reported at pages 1 and 4.
        /// </summary>
        public delegate void AutoAddRespItemEvent(string relChapterType, string respText, int pageNo);
        /// <summary>
        /// Invoked on the compose thread outside any Invoke, so a handler that touches controls has
        /// to marshal to the UI thread itself.
        /// </summary>
        public event AutoAddRespItemEvent AutoAddRespItem;

        #endregion 自定义事件
     
        #region 字段定义

        /// <summary>
        /// Holds one editor per index item that CreateEditor recognises, in list order. That order
        /// is also the order in which documents are appended to the composite.
        /// </summary>
        private List<IEnterpriseQualiUIController> _IEQList = null;
        /// <summary>
        /// Refers to the same list object as Consts.EQ_BidFileIndexItemList and is bound to the
        /// list view, so changes to an item's FileName or IsCombine are seen through both.
        /// </summary>
        private List<BidFileIndexItem> _ExBidfileIndexItemList = null;

        /// <summary>
        /// Set on each selection. QualificationInfoChangeEvent refreshes this row, whichever editor
        /// raised the event; it stays null until the first selection.
        /// </summary>
        BidFileIndexItem currentBidIndexItem = null;

        /// <summary>
        /// Index item for the composite file. After a successful compose, its FileName, FileId,
        /// FileSize and flags are rewritten and it is passed as sender of ComposeEQFileEvent.
        /// </summary>
        private BidFileIndexItem _eqItem = null;
        /// <summary>
        /// Used here only to call SaveBidFile once the composite item has been updated.
        /// </summary>
        FrmMainControl frmBidMakerControl = new FrmMainControl();
        /// <summary>
        /// Appendix entries read from Consts.BidEditPath; a non-zero count is what makes
        /// labAppendix visible in the PDF view.
        /// </summary>
        List<AppendixFiles> listAppendix = new List<AppendixFiles>();

        #endregion 字段定义

        #region 公共属性

        /// <summary>
        /// Raised on the UI thread, inside Invoke, after the composite PDF exists, with _eqItem as
        /// sender and null arguments.
        /// </summary>
        public event EventHandler ComposeEQFileEvent;
        /// <summary>
        /// Raised on the compose thread with sender and arguments both null whenever composing
        /// throws.
        /// </summary>
        public event EventHandler ComposeEQFileExceptionEvent;

        #endregion 公共属性

        #region 构造函数

        /// <summary>
        /// The viewer is created only when Consts.EQPDFEditor is still null, so later instances
        /// reuse it and SwitchPdf moves it into their own pnlPDF. LoadEditorControl must run before
        /// SelectedIndex is set, because the selection handler looks the editor up in _IEQList.
        /// </summary>
        public FrmEnterpriseQualification(BidFileIndexItem eqItem)
        {
            InitializeComponent();
            _eqItem = eqItem;
            //非投标人编写的资质
            if (Consts.EQPDFEditor == null)
            {
                // The viewer kind comes from GetPreviewPdfId in the services config. If GetPDF
                // yields null, no viewer is attached here.
                Consts.EQPDFEditor = PdfHelper.GetPDF(WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetPreviewPdfId());
                if (Consts.EQPDFEditor != null)
                {
                    if (!pnlPDF.Controls.Contains((Control)Consts.EQPDFEditor.Control))
                    {
                        pnlPDF.Controls.Add((Control)Consts.EQPDFEditor.Control);
                        Consts.EQPDFEditor.SetPreview();//加载预览插件
                        // Undocked first so that location and size can be set to panelMain's size,
                        // then docked to Fill at the end.
                        Consts.EQPDFEditor.Control.Dock = DockStyle.None;
                        Consts.EQPDFEditor.ShowScrollBarButton = 1;
                        Consts.EQPDFEditor.ShowView = 1;
                        Consts.EQPDFEditor.ShowDefMenu = false;
                        Consts.EQPDFEditor.ShowToolBar = false;

                        Size thissize = new Size(panelMain.Size.Width, panelMain.Size.Height);
                        Consts.EQPDFEditor.Control.Location = new Point(0, 0);
                        Consts.EQPDFEditor.Control.Size = thissize;
                        Consts.EQPDFEditor.Control.Dock = DockStyle.Fill;

                    }
                }
            }
            InitializeOlv();
            _IEQList = new List<IEnterpriseQualiUIController>();
            _ExBidfileIndexItemList = Consts.EQ_BidFileIndexItemList;
            // The list view shows exactly the items of the shared index list, in its order.
            BidFileObjListView.SetObjects(_ExBidfileIndexItemList);
            LoadEditorControl();
            pnlForms.Visible = true;
            pnlForms.Dock = DockStyle.Fill;
            pnlPDF.Visible = false;
            pnlAppendix.Visible = false;
            // Setting the index raises SelectedIndexChanged, which embeds the first item's editor
            // in pnlForms and applies its evaluation-factor text.
            BidFileObjListView.SelectedIndex = 0;
            Consts.EQEditorType = "00";//投编辑
            lblComposeFile.Visible = true;
            labSetFont.Visible = true;
            labReSelect.Visible = true;
            // Read now so the appendix link can be offered when the preview is opened without
            // composing.
            listAppendix = AppendixFiles.GetAppendixFilesList(Consts.BidEditPath);
        }

        #endregion 构造函数

        #region 初始化数据

        /// <summary>
        /// Sets highlight colours and the row image rule. ImageGetter returns key names that must
        /// match the keys given to BidFileOLVimageList in the designer: an item with a null or
        /// empty FileName gets "NoRefrence.png", any other item gets "Refrence.png", and a null row
        /// gets no image.
        /// </summary>
        private void InitializeOlv()
        {
          BidFileObjListView.HighlightBackgroundColor = GlobalColors.Navi2ActiveBackColor;
            BidFileObjListView.HighlightForegroundColor = GlobalColors.Navi2ActiveForeColor;
            BidFileObjListView.UnfocusedHighlightBackgroundColor = GlobalColors.Navi2ActiveBackColor;
            BidFileObjListView.HideSelection = false;
            BidFileObjListView.CheckBoxes = false; 
            SysImageListHelper imageListHelper = new SysImageListHelper(BidFileObjListView);
            olvDocumentName.ImageGetter = x =>
            {
                if (x != null)
                {
                    BidFileIndexItem idxItem = (BidFileIndexItem)x;
                    if (String.IsNullOrEmpty(idxItem.FileName))
                    {
                        return "NoRefrence.png";
                    }
                    else
                    {
                        return "Refrence.png";
                    }
                }
                else
                    return null;
            };

        }

        #endregion 初始化数据

        #region 加载编辑器

        /// <summary>
        /// An item with no matching editor, such as "EQ_BusinessOperator" or an unknown type, stays
        /// in the list view but has no editor and adds no pages to the composite.
        /// </summary>
        private void LoadEditorControl()
        {
            IEnterpriseQualiUIController frmEQ;
            foreach (BidFileIndexItem idxItem in _ExBidfileIndexItemList)
            {
                frmEQ = CreateEditor(idxItem);
                if (frmEQ != null)
                {
                    _IEQList.Add(frmEQ);
                }
            }
        }

        /// <summary>
        /// Maps a chapter type to a new editor form and returns null for any type not matched. A
        /// created editor receives its item, the bid edit path and the user's credentials, and its
        /// change event is wired to refresh the list row.
        /// </summary>
        public IEnterpriseQualiUIController CreateEditor(BidFileIndexItem item)
        {
            IEnterpriseQualiUIController frmEQ = null;
            switch (item.ChapterType)
            {
                case "EQ_EnterpriseInfo":
                    frmEQ = new FrmEnterpriseBaseInfoEditor();
                    break;
                case "EQ_BusinessLicense":
                    frmEQ = new BusinessFrm(); //营业执照
                    break;
                // This type yields no editor, the same result as an unknown chapter type.
                case "EQ_BusinessOperator":
                    break;
                case "EQ_Qualification_ZXDJ"://注册登记
                    frmEQ = new QuaZXDJFrm();
                    break;
                case "EQ_Qualification_ZLJX":
                    frmEQ = new QuaZLJXFrm();
                    break;
                case "EQ_Qualification_KJYF":
                    frmEQ = new QuaKJYFFrm();
                    break;
                case "EQ_Qualification_ZLJX_SJ":
                    frmEQ = new QuaZLJX_SJFrm();
                    break;
                case "EQ_Qualification_KJYF_SJ":
                    frmEQ = new QuaKJYF_SJFrm();
                    break;
                case "EQ_Qualification_HYPM":
                    frmEQ = new QuaHYPMFrm();
                    break;
                case "EQ_Qualification_SCXK":
                    frmEQ = new QuaSCXKFrm();
                    break;
                case "EQ_Qualification_XJS":
                    frmEQ = new QuaXJSFrm();
                    break;
                case "EQ_Qualification_HBTX":
                    frmEQ = new QuaHBTXFrm();
                    break;
                case "EQ_Qualification_ZYJK":
                    frmEQ = new QuaZYJKFrm();
                    break;
                case "EQ_Qualification_CPRZ":
                    frmEQ = new QuaCPRZFrm();
                    break;
                case "EQ_Qualification"://其他资质
                    frmEQ = new QuaProveFrm();
                    break;
                case "EQ_Achievements":
                    frmEQ = new PerformanceFrm(); //业绩
                    break;
                case "EQ_FinancialReport":
                    frmEQ = new FinanceFrm(); //财务状况
                    break;
            }
            if (frmEQ != null)
            {
                frmEQ.Init(item, Consts.BidEditPath, Consts.UserId, Consts.Password);
                frmEQ.QualificationInfoChangeEvent += QualificationInfoChangeEvent;
            }
            return frmEQ;
        }

        #endregion 加载编辑器

        #region 切换编辑器
        /// <summary>
        /// Returns true at the first editor whose item has IsCombine set. An empty editor list
        /// gives false, so compose then only shows the existing PDF.
        /// </summary>
        public bool IsChange() {
            bool Tib = false;
            foreach (IEnterpriseQualiUIController frmEQ in _IEQList)
            {
                if (frmEQ.EQBidFileIndexItem.IsCombine)
                {
                    Tib = frmEQ.EQBidFileIndexItem.IsCombine;
                    break;
                }
            }
            return Tib;
        }
        
        /// <summary>
        /// Runs on the UI thread from the compose link. When something is flagged and no compose is
        /// running, the flag is set here and cleared by ComposeFile. Both viewers close their
        /// documents before the worker starts, so the composite file is not held open while it is
        /// rewritten. A second click during composing does nothing.
        /// </summary>
        public void SwitchToCompositeUI()
        {
            if (IsChange())
            {
                if (!isComposeing)
                {
                    isComposeing = true;
                    EmptyMemory.ClearMemory();
                    if (Consts.EQPDFEditor != null)
                    {
                        // Consts.PDFEditorSign is closed as well, but only inside the null check
                        // made on EQPDFEditor.
                        Consts.PDFEditorSign.CloseDoc(1);
                        Consts.EQPDFEditor.CloseDoc(0);
                    }
                    Thread composeThread = new Thread(ComposeFile);
                    composeThread.Start();
                }
            }
            else
            {
                // Called from a click handler, so Invoke runs this delegate synchronously on the
                // same UI thread.
                MethodInvoker method = new MethodInvoker(() =>
                {
                    SwitchPdf();
                    //待审查的资质证明文件
                    string qualiFilePath = Consts.BidEditPath + "\\" + Consts.EQCompositeFileName;
                    // This is the same path that ComposeFile saves the composite PDF to.
                    Consts.EQPDFEditor.LoadFile(qualiFilePath);
                    Consts.EQPDFEditor.ShowView = 3;
                    pnlForms.Visible = false;
                    pnlAppendix.Visible = false;
                    pnlPDF.Visible = true;
                    pnlPDF.Dock = DockStyle.Fill;
                    lblEdit.Visible = true;
                    lblComposeFile.Visible = false;
                    labSetFont.Visible = false;
                    labReSelect.Visible = false;
                    BidFilePanel.Visible = false;
                    Consts.EQEditorType = "01";
                    // The appendix link is shown only when at least one appendix entry was read.
                    if (listAppendix.Count > 0)
                    {
                        labAppendix.Visible = true;
                    }
                    else
                    {
                        labAppendix.Visible = false;
                    }

                });
                Invoke(method);
            }
        }

        /// <summary>
        /// Creates Appendix.xml, holding only a declaration and an empty appendixFiles root, when
        /// it is missing. An existing file is left untouched and counts as success, while a save
        /// error returns false and makes ComposeFile stop.
        /// </summary>
        public bool CreateAppendixFileXml() {
            if (!File.Exists(Path.Combine(Consts.BidEditPath, "Appendix.xml")))
            {
                XmlDocument Appendixdoc = new XmlDocument();
                XmlNode declarationNode = Appendixdoc.CreateXmlDeclaration("1.0", "utf-8", "");
                Appendixdoc.AppendChild(declarationNode);
                XmlNode rootNode = Appendixdoc.CreateElement("appendixFiles");//XML根节点
                Appendixdoc.AppendChild(rootNode);
                try
                {
                    Appendixdoc.Save(Path.Combine(Consts.BidEditPath, "Appendix.xml"));
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else {
                return true;
            }
        }

        #endregion 切换编辑器

        #region 合成总文件

        /// <summary>
        /// Set on the UI thread in SwitchToCompositeUI and cleared at the end of ComposeFile and
        /// again in its finally, so every exit path releases it.
        /// </summary>
        bool isComposeing = false;
        /// <summary>
        /// Shared by the Invoke delegates. Each use first resets it to the default Chinese text and
        /// then passes it by ref to the language lookup.
        /// </summary>
        string memo = "";
        /// <summary>
        /// Runs on a worker thread. The steps are: check the performance data, show the loading
        /// overlay and disable the links and list, license Aspose, create the document, ensure
        /// Appendix.xml exists, append each editor's .docx, fold the second section into the first,
        /// save as PDF, update the composite item and switch to the PDF view. Every return passes
        /// through finally, which hides the overlay and re-enables the controls.
        /// </summary>
        private void ComposeFile()
        {
            try
            {
                // For each performance record with at least one detail group, composing is refused
                // when every group has an empty Detaillist, or when any group has an entry whose
                // GoodsQuantity does not parse as a double or is <= 0. Example: with groups [] and
                // ["10","0"], yzcount=1 is less than 2 but lcount=1, so it is refused; with [] and
                // ["10"] it passes.
                if (OperationData.PerforListSTC != null)
                {
                    
                    foreach (WELRITEC.QualificationModels.StructBaseModel.Performance perf in OperationData.PerforListSTC)
                    {
                        if (perf.DetailsList != null)
                        {
                            if (perf.DetailsList.Details != null)
                            {
                                if (perf.DetailsList.Details.Count > 0)
                                {
                                    int yzcount = 0;
                                    int lcount = 0;
                                    foreach (var perfrmdetail in perf.DetailsList.Details)
                                    {
                                        if (perfrmdetail.Detaillist.Count > 0)
                                        {
                                            foreach (var detail in perfrmdetail.Detaillist)
                                            {
                                                double quantity;
                                                if (!double.TryParse(detail.GoodsQuantity, out quantity) || quantity <= 0)
                                                {
                                                    lcount++;
                                                    // Leaving at the first bad entry means lcount counts
                                                    // groups that contain a bad quantity, not the bad
                                                    // entries themselves.
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            yzcount++;
                                        }
                                    }
                                    if (yzcount >= perf.DetailsList.Details.Count || lcount>0)
                                    {
                                       
                                        MethodInvoker methodtishi = new MethodInvoker(delegate
                                        {
                                            FrmMessage.ShowModal("同业业绩中，同类货物供货量不能为空且供货量不能为0，请核对");
                                        });
                                        this.Invoke(methodtishi);
                                        // Returns before the overlay appears; finally still runs
                                        // and resets the UI and the flag.
                                        return;
                                    }
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
              
                MethodInvoker method = new MethodInvoker(delegate
                {
                    panelLoading.Visible = true;
                    // Centres the overlay in panelMain. Example: a 954x631 panel and a 425x119
                    // overlay give Top (631-119)/2 = 256 and Left (954-425)/2 = 264.
                    panelLoading.Top = (panelMain.Height - panelLoading.Height) / 2;
                    panelLoading.Left = (panelMain.Width - panelLoading.Width) / 2;
                    lblEdit.Visible = false;
                    lblComposeFile.Enabled=false;
                    labSetFont.Enabled=false;
                    labReSelect.Enabled=false;
                    labAppendix.Visible = false;
                    BidFileObjListView.Enabled = false;
                });
                this.Invoke(method);

                string errorInfo = string.Empty;
                //aspose words license 
                if (!AsposeHelper.AuthorizationLicense())
                {
                    MethodInvoker method3 = new MethodInvoker(delegate
                    {
                        FrmMessage.ShowModal("授权企业资质总文档License失败！");
                    });
                    this.Invoke(method3);
                }
                Document compositeDocument = AsposeHelper.CreateDocument(out errorInfo);
                // CreateDocument reports success with the text "OK"; any other text stops the
                // compose after the message.
                if (errorInfo != "OK")
                {
                    MethodInvoker method2 = new MethodInvoker(delegate
                    {
                        FrmMessage.ShowModal("创建总文档失败！");
                    });
                    this.Invoke(method2);
                    return;
                }
                //xml
                if (!CreateAppendixFileXml()) {
                    MethodInvoker method5 = new MethodInvoker(delegate
                    {
                        FrmMessage.ShowModal("创建附录索引文档失败！");
                    });
                    this.Invoke(method5);
                    return;
                }
                DocumentBuilder builder = new DocumentBuilder(compositeDocument);
                AsposeHelper.SetPage(compositeDocument, builder, 1);   
                //合成PDF文档至记录附录文件位置附加码
                Aspose.Words.Saving.PdfSaveOptions saveOption = new Aspose.Words.Saving.PdfSaveOptions();
                // The PDF outline takes headings down to level 6.
                saveOption.OutlineOptions.HeadingsOutlineLevels = 6;
                // Running total of pages appended so far, used to find each document's start page.
                int pageCount = 0;
                foreach (IEnterpriseQualiUIController ieq in _IEQList)
                {
                    // Invoke blocks the worker until the tip label shows which item is being
                    // composed. If memo still equals the default after the lookup, the item name
                    // goes inside the default sentence; otherwise the looked-up text is followed
                    // by the name.
                    MethodInvoker method4 = new MethodInvoker(delegate
                    {
                        memo = "正在合成";
                        Consts.GetLangHelperInstance().GetValueByKey("FrmEnterpriseQualification_Tips", ref memo);
                        if (memo == "正在合成")
                        {
                            lblCompaseTip.Text = "正在合成 " + ieq.EQBidFileIndexItem.Name + "文件...";
                        }
                        else
                        {
                            lblCompaseTip.Text = memo + " " + ieq.EQBidFileIndexItem.Name;
                        }
                       
                    });
                    this.Invoke(method4);
                    // Only flagged items rebuild their .docx; the others reuse whatever .docx is
                    // already on disk.
                    if (ieq.EQBidFileIndexItem.IsCombine)
                    {
                        ieq.BuildWordDoc();
                    }
                    // The .docx is named after the item's FileName with its extension replaced, so
                    // "abc.pdf" gives BidEditPath\abc.docx. If that file is missing, the item is
                    // skipped: it adds no pages and raises no AutoAddRespItem.
                    string wordFilename = Consts.BidEditPath + "\\" + Path.GetFileNameWithoutExtension(ieq.EQBidFileIndexItem.FileName) + ".docx";
                    if (File.Exists(wordFilename))
                    {
                        int curPageCount = AsposeHelper.AppendDocumentByPath(compositeDocument, wordFilename);
                        pageCount += curPageCount;
                        if (AutoAddRespItem != null)
                        {
                            AutoAddRespItem.Invoke(ieq.EQBidFileIndexItem.ChapterType, ieq.EQBidFileIndexItem.Name, pageCount - curPageCount + 1);
                        }
                    }
                }
                // Only Sections[1] is moved into the first section and removed; any third or later
                // section stays as it is.
                Section se = null;
                if (compositeDocument.Sections.Count > 1)
                {
                    se = compositeDocument.Sections[1];
                }
                if (se != null)
                {
                    compositeDocument.FirstSection.AppendContent(se);
                    compositeDocument.Sections.Remove(se);
                }


                if (compositeDocument != null)
                {
                    string pdfFile = string.Empty;
                    MethodInvoker method3 = new MethodInvoker(delegate
                    {
                        memo = "正在生成PDF格式的资质证明文件... ";
                        Consts.GetLangHelperInstance().GetValueByKey("FrmEnterpriseQualification_TipsPDF", ref memo);
                        lblCompaseTip.Text = memo;
                    });
                    this.Invoke(method3);
                    // The same path as in SwitchToCompositeUI, so a later non-compose click shows
                    // this file.
                    pdfFile = Consts.BidEditPath + "\\" + Consts.EQCompositeFileName;
                    compositeDocument.Save(pdfFile, saveOption);

                    EmptyMemory.ClearMemory();
                    // If the file is missing after saving, the code returns before clearing the
                    // IsCombine flags, so the next click composes again.
                    if (!File.Exists(pdfFile))
                    {
                        MethodInvoker method2 = new MethodInvoker(delegate
                        {
                            FrmMessage.ShowModal("未找到合成后的PDF，请重新合成后再试。");
                        });
                        this.Invoke(method2);
                        return;
                    }
                    // The composite PDF is newly written, so both flags are reset, as strings, to
                    // "false".
                    _eqItem.IsHaveWaterMark = "false";
                    _eqItem.IsHaveSignature = "false";

                    // Clearing the flags makes IsChange false, so later clicks show this PDF
                    // without recomposing until something is flagged again.
                    foreach (IEnterpriseQualiUIController frmEQ in _IEQList)
                    {
                        frmEQ.EQBidFileIndexItem.IsCombine = false;
                    }
                    FileInfo fs = new FileInfo(pdfFile);
                    _eqItem.FileName = Consts.EQCompositeFileName;
                    // FileId is the composite file name without its extension; FileSize is the
                    // saved PDF's length in bytes.
                    _eqItem.FileId = Path.GetFileNameWithoutExtension(Consts.EQCompositeFileName);
                    _eqItem.FileSize = fs.Length;
                    // Persists the updated composite item before listeners are told through
                    // ComposeEQFileEvent.
                    frmBidMakerControl.SaveBidFile();
                    MethodInvoker method2222 = new MethodInvoker(delegate
                    {
                        if (ComposeEQFileEvent != null)
                        {
                            ComposeEQFileEvent.Invoke(_eqItem, null);
                        }
                        // SwitchPdf attaches the shared viewer to this form if needed, and the
                        // lines after it load the new PDF and show pnlPDF.
                        SwitchPdf();
                        Consts.EQPDFEditor.LoadFile(pdfFile);
                        Consts.EQPDFEditor.ShowView = 3;
                        pnlForms.Visible = false;
                        pnlAppendix.Visible = false;
                        pnlPDF.Visible = true;
                        pnlPDF.Dock = DockStyle.Fill;
                        lblEdit.Visible = true;
                        BidFilePanel.Visible = false;
                        lblComposeFile.Visible = false;
                        labSetFont.Visible = false;
                        labReSelect.Visible = false;
                        // The appendix list is read again from BidEditPath after composing, and it
                        // decides whether labAppendix shows.
                        listAppendix = AppendixFiles.GetAppendixFilesList(Consts.BidEditPath);
                        if (listAppendix.Count > 0)
                        {
                            labAppendix.Visible = true;
                        }
                        else { 
                            labAppendix.Visible = false;
                        }
                        Consts.EQEditorType = "01";
                    });
                    this.Invoke(method2222);
                }
                else
                {
                    // Reached only when compositeDocument is null; the flags are still cleared.
                    foreach (IEnterpriseQualiUIController frmEQ in _IEQList)
                    {
                        frmEQ.EQBidFileIndexItem.IsCombine = false;
                    }
                }
                isComposeing = false;
            }
            catch (CustomNotFindFileException ex)
            {
                // Each custom exception is handled the same way: the exception event is raised on
                // the worker, and then, on the UI thread, the message is shown and the three links
                // are re-enabled. The finally block re-enables them once more.
                if (ComposeEQFileExceptionEvent!=null)
                {
                    ComposeEQFileExceptionEvent.Invoke(null,null);
                }
                this.Invoke(new MethodInvoker(delegate()
                {
                    FrmMessage.ShowModal(ex.Message);
                    lblComposeFile.Enabled=true;
                    labSetFont.Enabled=true;
                    labReSelect.Enabled = true;
                }));
            }
            catch (CustomOutofMemoryException ex)
            {
                if (ComposeEQFileExceptionEvent != null)
                {
                    ComposeEQFileExceptionEvent.Invoke(null, null);
                }
                this.Invoke(new MethodInvoker(delegate()
                {
                    FrmMessage.ShowModal(ex.Message);
                    lblComposeFile.Enabled = true;
                    labSetFont.Enabled = true;
                    labReSelect.Enabled = true;
                }));
            }
            catch (CustomCastException ex)
            {
                if (ComposeEQFileExceptionEvent != null)
                {
                    ComposeEQFileExceptionEvent.Invoke(null, null);
                }
                this.Invoke(new MethodInvoker(delegate()
                {
                    FrmMessage.ShowModal(ex.Message);
                    lblComposeFile.Enabled = true;
                    labSetFont.Enabled = true;
                    labReSelect.Enabled = true;
                }));
            }
            catch (CustomNullReferenceException ex)
            {
                if (ComposeEQFileExceptionEvent != null)
                {
                    ComposeEQFileExceptionEvent.Invoke(null, null);
                }
                this.Invoke(new MethodInvoker(delegate()
                {
                    FrmMessage.ShowModal(ex.Message);
                    lblComposeFile.Enabled = true;
                    labSetFont.Enabled = true;
                    labReSelect.Enabled = true;
                }));
            }
            catch (CustomXMLNoFindNodeException ex)
            {
                if (ComposeEQFileExceptionEvent != null)
                {
                    ComposeEQFileExceptionEvent.Invoke(null, null);
                }
                this.Invoke(new MethodInvoker(delegate()
                {
                    FrmMessage.ShowModal(ex.Message);
                    lblComposeFile.Enabled = true;
                    labSetFont.Enabled = true;
                    labReSelect.Enabled = true;
                }));
            }
            catch (Exception ex)
            {
                // The general case logs the exception twice, once on the worker and once inside
                // the Invoke, and prefixes the message shown to the user.
                LogHelper.WriteLog(ex.Message, ex);
                if (ComposeEQFileExceptionEvent != null)
                {
                    ComposeEQFileExceptionEvent.Invoke(null, null);
                }
                this.Invoke(new MethodInvoker(delegate()
                {
                    LogHelper.WriteLog("合成文件异常 : ", ex);
                    FrmMessage.ShowModal("合成文件异常：" + ex.Message);
                    lblComposeFile.Enabled = true;
                    labSetFont.Enabled = true;
                    labReSelect.Enabled = true;
                }));
            }
            finally
            {
                // Restores the default tip text through the lookup, hides the overlay and
                // re-enables the list and the links. The worker waits for this Invoke before
                // clearing isComposeing and freeing memory.
                MethodInvoker method = new MethodInvoker(delegate
                {
                    memo = "正在合成资质证明文件... ";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmEnterpriseQualification_Tips", ref memo);
                    lblCompaseTip.Text = memo;
                    panelLoading.Visible = false;
                    BidFileObjListView.Enabled = true;
                    lblComposeFile.Enabled = true;
                    labSetFont.Enabled = true;
                    labReSelect.Enabled = true;
                });
                this.Invoke(method);
                isComposeing = false;
                EmptyMemory.ClearMemory();
            }
        }

        #endregion 合成总文件

        #region 窗口事件

        /// <summary>
        /// Goes back from the PDF view to editing by closing the viewer's document, showing the
        /// list and the editor panel and setting "00". lblEdit is hidden while the appendix viewer
        /// is open, so this runs only from the PDF view.
        /// </summary>
        private void lblEdit_Click(object sender, EventArgs e)
        {
            if (Consts.EQPDFEditor != null)
            {
                Consts.EQPDFEditor.CloseDoc(0);
            }

            BidFilePanel.Visible = true;
            pnlForms.Visible = true;
            pnlForms.Dock = DockStyle.Fill;
            pnlPDF.Visible = false;
            pnlAppendix.Visible = false;
            lblEdit.Visible = false;
            Consts.EQEditorType = "00";
            lblComposeFile.Enabled=true;
            lblComposeFile.Visible = true;
            labSetFont.Enabled=true;
            labSetFont.Visible =true;
            labReSelect.Enabled=true;
            labReSelect.Visible = true;
            labAppendix.Visible = false;
        }
   
        /// <summary>
        /// Wired to both panelMain.SizeChanged and the form's Resize. It re-applies location and
        /// Fill docking to the shared viewer whenever that viewer exists.
        /// </summary>
        private void panelMain_SizeChanged(object sender, EventArgs e)
        {
            if (Consts.EQPDFEditor == null)
                return;
            Consts.EQPDFEditor.Control.Location = new Point(0, 0);
            Consts.EQPDFEditor.Control.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Refreshes the selected row, so icon changes after an import or an edit show at once.
        /// </summary>
        private void QualificationInfoChangeEvent(object o, EventArgs e)
        {
            BidFileObjListView.RefreshObject(currentBidIndexItem);
        }

        /// <summary>
        /// On each selection, every control in pnlForms is hidden and the selected item's editor is
        /// shown as a borderless child form. EvaluationFactors.xml is then read from BidEditPath,
        /// and the final compliance, score and price factors whose RelChapterType matches the item
        /// are joined into lines of the form "Name的EvaExplain：Memo", separated by CRLF. Example:
        /// matching factors A with memo x and B with memo y give two lines. The editor receives
        /// addRelevance with that text, or delRelevance when nothing matches.
        /// </summary>
        private void BidFileObjListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Deselection raises this event with no selected item; the event is ignored, so the
            // current editor stays shown.
            if (((ObjectListView)sender).SelectedItem == null)
            {
                return;
            }
            try
            {
                if (BidFileObjListView.SelectedItem != null)
                {
                    BidFileIndexItem item = (BidFileIndexItem)BidFileObjListView.SelectedItem.RowObject;
                    currentBidIndexItem = item;
                    // Editors live in _IEQList and stay in pnlForms once added: the others are hidden,
                    // as a form taken out of its panel and put back gets its window anew under Mono.
                    foreach (Control shown in pnlForms.Controls)
                        shown.Visible = false;
                    foreach (IEnterpriseQualiUIController frmEQ in _IEQList)
                    {
                        if (frmEQ.EQBidFileIndexItem == item)
                        {
                            // A Form must have TopLevel false before it can be added as a child
                            // control, because WinForms refuses to add a top-level control to a
                            // parent.
                            frmEQ.MainControl.FormBorderStyle = FormBorderStyle.None;
                            frmEQ.MainControl.TopLevel = false;
                            frmEQ.MainControl.Show();
                            frmEQ.MainControl.Dock = DockStyle.Fill;
                            if (!pnlForms.Controls.Contains(frmEQ.MainControl))
                                pnlForms.Controls.Add(frmEQ.MainControl);
                            // The enterprise-info editor also reloads its PDF every time it is
                            // selected.
                            if (item.ChapterType=="EQ_EnterpriseInfo")
                            ((FrmEnterpriseBaseInfoEditor)frmEQ).InitPdf();
                            //评审因素
                            string filePath = System.IO.Path.Combine(Consts.BidEditPath, "EvaluationFactors.xml");
                            // The file is deserialized on every selection. A read failure lands in
                            // the catch below and is only logged, which leaves the editor shown
                            // and its relevance text unchanged.
                            PackEvalFactors evaFactors = XmlSerializerHelper.DeserializerFromFile<PackEvalFactors>(filePath);
                            bool isShow = false;
                            string respInfo = string.Empty;
                            List<Factor> factorList = evaFactors.GetAllFinalFactor(evaFactors.ComplianceFactors);
                            foreach (Factor factor in factorList)
                            {
                                if (factor.RelChapterType == item.ChapterType)
                                {
                                    string respText = factor.Name + "的" + Consts.EvaExplain +
                                        "：" + factor.Memo;
                                    respInfo += string.IsNullOrEmpty(respInfo) ? respText : "\r\n" + respText;
                                    isShow = true;
                                }
                            }
                            List<Factor> factorList2 = evaFactors.GetAllFinalFactor(evaFactors.ScoreFactors);
                            foreach (Factor factor in factorList2)
                            {
                                if (factor.RelChapterType == item.ChapterType)
                                {
                                    string respText = factor.Name + "的" + Consts.EvaExplain +
                                        "：" + factor.Memo;
                                    respInfo += string.IsNullOrEmpty(respInfo) ? respText : "\r\n" + respText;
                                    isShow = true;
                                }
                            }
                            List<Factor> factorList3 = evaFactors.GetAllFinalFactor(evaFactors.PriceFactors);
                            foreach (Factor factor in factorList3)
                            {                                 
                                if (factor.RelChapterType == item.ChapterType)
                                {
                                    string respText = factor.Name + "的" + Consts.EvaExplain +
                                        "：" + factor.Memo;
                                    respInfo += string.IsNullOrEmpty(respInfo) ? respText : "\r\n" + respText;
                                    isShow = true;
                                }
                            }
                            if (isShow)
                                frmEQ.addRelevance(respInfo);
                            else
                                frmEQ.delRelevance();

                            // Stops at the first editor whose item is the selected object,
                            // compared by reference.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// Composing is offered only when at least one item has a non-empty FileName; otherwise a
        /// message box asks for files to be imported first.
        /// </summary>
        private void lblEditFileListTitle_Click(object sender, EventArgs e)
        {
            bool isShowCompalseBnt = false;
            foreach (BidFileIndexItem idxItem in _ExBidfileIndexItemList)
            {
                if (!String.IsNullOrEmpty(idxItem.FileName))
                {
                    isShowCompalseBnt = true;
                }
            }

            if (!isShowCompalseBnt)
            {
                MessageBox.Show("请先导入文件后，再合成！");
            }
            else
                SwitchToCompositeUI();
        }

        /// <summary>
        /// The viewer is shared by every instance of this form. It is moved into this form's pnlPDF
        /// only when it is not already there, and adding it to a new parent removes it from the old
        /// one. pnlPDF is left hidden here; callers show it after loading a file.
        /// </summary>
        private void SwitchPdf()
        {
            if (Consts.EQPDFEditor != null)
            {
                if (!pnlPDF.Controls.Contains((Control)Consts.EQPDFEditor.Control))
                {
                    pnlPDF.Controls.Add((Control)Consts.EQPDFEditor.Control);
                    Consts.EQPDFEditor.Control.Dock = DockStyle.None;
                    Consts.EQPDFEditor.ShowScrollBarButton = 1;
                    Consts.EQPDFEditor.ShowView = 1;
                    Consts.EQPDFEditor.ShowDefMenu = false;
                    Consts.EQPDFEditor.ShowToolBar = false;

                    Size thissize = new Size(panelMain.Size.Width, panelMain.Size.Height);
                    Consts.EQPDFEditor.Control.Location = new Point(0, 0);
                    Consts.EQPDFEditor.Control.Size = thissize;
                    Consts.EQPDFEditor.Control.Dock = DockStyle.Fill;
                    pnlPDF.Visible = false;
                }
            }
        }

        
        private void labAppendix_Click(object sender, EventArgs e)
        {
            // Opening builds a new FrmLookAppendixFile over a freshly read appendix list, hides
            // lblEdit and sets "02". Closing disposes that viewer, restores the link text and icon
            // and returns to the PDF view with "01".
            if (pnlAppendix.Controls.Count == 0)
            {
                listAppendix = AppendixFiles.GetAppendixFilesList(Consts.BidEditPath);
                pnlAppendix.Visible = true;
                pnlAppendix.Dock = DockStyle.Fill;
                // The toggle is keyed on whether the panel holds a viewer. The leading spaces keep
                // the text clear of the icon drawn at the left.
                pnlAppendix.Controls.Clear();
                labAppendix.Text = "      返回主文档";
                labAppendix.Image = Resources.back;
                lblEdit.Visible = false;
                // Marks the appendix view as shown; the PDF view is hidden just after the viewer
                // is added.
                Consts.EQEditorType = "02";
                FrmLookAppendixFile frLook = new FrmLookAppendixFile(listAppendix);
                frLook.FormBorderStyle = FormBorderStyle.None;
                frLook.TopLevel = false;
                frLook.Show();
                frLook.Dock = DockStyle.Fill;
                pnlAppendix.Controls.Add(frLook);
                pnlForms.Visible = false;
                pnlPDF.Visible = false;
            }
            else
            {
                labAppendix.Text = "      查看附录文件";
                labAppendix.Image = Resources.paperclip1;
                lblEdit.Visible = true;
                Consts.EQEditorType = "01";
                pnlAppendix.Visible = false;
                // Disposing the viewer removes it from pnlAppendix, so Controls.Count falls back
                // to 0 and the next click opens the viewer again.
                pnlAppendix.Controls[0].Dispose();
                GC.Collect();
                pnlForms.Visible = false;
                pnlPDF.Visible = true;
            }
          
        }

        //设置字体
        private void labSetFont_Click(object sender, EventArgs e)    
        {
            // When the style dialog returns OK, every index item is flagged IsCombine, so the next
            // compose rebuilds every editor's .docx with the new style.
            FrmSetDocumentStyle setStyle = new FrmSetDocumentStyle();
            if (setStyle.ShowDialog(this) == DialogResult.OK)
            {
                foreach (BidFileIndexItem idxItem in _ExBidfileIndexItemList)
                {
                    idxItem.IsCombine = true;
                }
            }
        }

        /// <summary>
        /// After the import dialog, each selected qualification that needs a reload finds the first
        /// editor whose ChapterType equals its QuaType, flags it IsCombine, re-initializes it and
        /// refreshes its row.
        /// </summary>
        private void labReSelect_Click(object sender, EventArgs e)
        {
            FrmSelectAndImportQua frmSelectQua = new FrmSelectAndImportQua();
            try
            {
                if (frmSelectQua.ShowDialog() == DialogResult.OK)
                {
                    foreach (ImportQualification.Model.QualificationInfo item in frmSelectQua.ucImportQua.listQuaSelected)
                    {
                        if (item.IsNeedReLoad)
                        {
                            IEnterpriseQualiUIController fr = _IEQList.Find(o => o.EQBidFileIndexItem.ChapterType == item.QuaType);
                            if (fr!=null)
                            {
                                fr.EQBidFileIndexItem.IsCombine = true;
                                fr.Init(fr.EQBidFileIndexItem, Consts.BidEditPath, Consts.UserId, Consts.Password);
                                BidFileObjListView.RefreshObject(fr.EQBidFileIndexItem);
                            }
                        }
                    }
                    
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("导入数据过程中异常：",ex);
                FrmMessage.ShowModal("导入数据过程中异常：" + ex.Message);
            }
            finally
            {
                // The same reload runs here whatever the dialog result and even after an
                // exception, so on an OK result each matching editor is initialized twice.
                foreach (ImportQualification.Model.QualificationInfo item in frmSelectQua.ucImportQua.listQuaSelected)
                {
                    if (item.IsNeedReLoad)
                    {
                        IEnterpriseQualiUIController fr = _IEQList.Find(o => o.EQBidFileIndexItem.ChapterType == item.QuaType);
                        if (fr!=null)
                        {
                            fr.EQBidFileIndexItem.IsCombine = true;
                            fr.Init(fr.EQBidFileIndexItem, Consts.BidEditPath, Consts.UserId, Consts.Password);
                            BidFileObjListView.RefreshObject(fr.EQBidFileIndexItem);
                        }
                    }
                }
                // Disposed only after the loop, because the loop reads listQuaSelected from the
                // dialog.
                frmSelectQua.Dispose();
            }
        }

        #endregion 窗口事件

        #region 多语言支持

        /// <summary>
        /// Each lookup passes the label's current text along with its key, and the returned value
        /// becomes the label text.
        /// </summary>
        public void LoadMultiLanguage()
        {
            labAppendix.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmEnterpriseQualification_labAppendix", labAppendix.Text);
            labReSelect.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmEnterpriseQualification_labReSelect", labReSelect.Text);
            labSetFont.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmEnterpriseQualification_labSetFont", labSetFont.Text);
            lblEdit.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmEnterpriseQualification_lblEdit", lblEdit.Text);
            lblComposeFile.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmEnterpriseQualification_lblComposeFile", lblComposeFile.Text);
            lblCompaseTip.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmEnterpriseQualification_Tips", lblCompaseTip.Text);
        }

        #endregion 多语言支持

        private void FrmEnterpriseQualification_Load(object sender, EventArgs e)
        {
            // Runs on Load, after the constructor has built the editors and set link visibility,
            // so only texts change here.
            LoadMultiLanguage();
        }
    }
}
