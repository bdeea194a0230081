/*
 * Hosts the editing step for one round of a multi-round bid price: a left-hand tree of
 * price-related files and a right-hand panel showing either the price table plugin or a PDF
 * preview of the selected file. InitData must run first, because it supplies the bid directory and
 * the round information that Load and every path property depend on. On load the matching price
 * table entry is looked up, the tree XML under the EBP folder is created or read, and two lists
 * are kept: a persisted list that is serialized after each change, and a display list of copied
 * roots bound to the tree. Attachments are imported as PDFs, stored under a content-derived id and
 * appended under the BidPrice root. Leave and close checks save the plugin's data, close it and
 * validate the stored prices.
 */
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.CommonMessage;
using WELRITEC.EditorPlugins;
using WELRITEC.FormBase;
using WELRITEC.FrmMessageBox;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.PriceModels;
using WELRITEC.SecondPrice.Common;
using WELRITEC.SecondPrice.Controls;
using WELRITEC.SecondPrice.SetpNavi;
using WELRITEC.SecondPrice.SetpNavi.SetpNaviPluginHelper;
using WELRITEC.SecondPriceModels;
using WELRITEC.UserService.Model.User;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using Newtonsoft.Json;
using ObjectListViewEx;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using TenderProject;
using TenderProject.BidOpening;
using static WELRITEC.BaseLibrary.SettingConfig;

namespace WELRITEC.SecondPrice
{
    public partial class FrmEditV2 : Form, ISetpNaviPluginInterfaceBase
    {
        /// <summary>
        /// Root directory handed in by InitData; every path below is built from it, so Path.Combine
        /// throws if the form loads before InitData has set it.
        /// </summary>
        private string biddingDic;
        /// <summary>
        /// The "Bidding" subfolder, passed only to the price plugin as its BidPath setting.
        /// </summary>
        private string biddingPath => Path.Combine(biddingDic, "Bidding");
        /// <summary>
        /// The "EBP" subfolder where the tree XML, the price table index, price XML, imported
        /// attachments and generated PDFs are read and written.
        /// </summary>
        private string bidPath => Path.Combine(biddingDic, "EBP");
        /// <summary>
        /// Location of the serialized file tree, read and rewritten by CreateBidFileIndexTreeFile
        /// and SaveBidComposeFileIndexItemList.
        /// </summary>
        private string TreeXmlPath => Path.Combine(bidPath, SecondPriceHelper.BidFileIndexTreeXmlName);

        /// <summary>
        /// Read once from system configuration when the form is constructed.
        /// </summary>
        private bool isWhoScanWhoSign = SystemConfigManager().GetIsWhoScanWhoSign();
        private bool isUpload = false;
        /// <summary>
        /// Round information given to InitData; supplies the round number, title, pack and tender
        /// ids and previous price used across loading, the plugin settings and messages.
        /// </summary>
        private SecondPriceInfoForBidder secondPriceInfoForBidder;
        /// <summary>
        /// The entry of the price table index matched by InitializePriceInfo; Load closes the form
        /// when none is found, so code after Load can assume it is set.
        /// </summary>
        private BidPriceTableItemInfo bidPriceTableItemInfo;
        /// <summary>
        /// Display copy of the tree bound to tlv_Navigation; each root is a copy of a persisted
        /// root whose child list holds the persisted child objects.
        /// </summary>
        private List<BidFileIndexItem> bidFileListWithOperNode = new List<BidFileIndexItem>();
        /// <summary>
        /// Persisted tree written to TreeXmlPath; every add, delete or flag change is applied here
        /// before SaveBidComposeFileIndexItemList serializes it.
        /// </summary>
        private List<BidFileIndexItem> bidFileSaveList = new List<BidFileIndexItem>();
        /// <summary>
        /// Last row handled by the selection handler; comparing against it stops a reselect of the
        /// same row from reloading its editor, and DelFile uses it for the confirmation name and
        /// the file to delete.
        /// </summary>
        private BidFileIndexItem selectBidFileItem; //点击的个体要素对象
        /// <summary>
        /// The BidPrice row whose Editor property caches the loaded price plugin; leave, close,
        /// validation and signature messages all act on it.
        /// </summary>
        private BidFileIndexItem priceFileItem; //点击的个体要素对象

        private readonly OpenFileDialog dg;

        /// <summary>
        /// Created on first selection of a non-price row and reused afterwards; it stays null until
        /// then.
        /// </summary>
        private CtrlPDFPreview pdfEditor;

        #region 文件导入变量

        /// <summary>
        /// fileType, importFileName and fileId are set by OpenFileSelectForm and then read by
        /// ImportFile and AddNewFileToTreeview, so those two must run only after a file has been
        /// chosen in that method.
        /// </summary>
        private string fileType;
        private string importFileName;
        private string fileId;
        #endregion

        public int offerTimes = 0; //第几次报价，1，2，第二次需要加载第一次的价格

        /// <summary>
        /// Callback passed to the price plugin through InitData; it routes plugin messages to
        /// TransferMessage.
        /// </summary>
        public TransferMessageHandle transferMessage;

        private bool isHaveMainFunctions = false;

        #region 公共

        public bool IsHaveMainFunctions { get => isHaveMainFunctions; set => isHaveMainFunctions = value; }
        public string PluginName { get => this.Name; }
        /// <summary>
        /// Set by the step navigation host; no code here raises it.
        /// </summary>
        public StepNaviPluginSendMessage PluginSendMessageEvent { get; set; }
        #endregion

        /// <summary>
        /// The delegate is created here and again in InitData, so it exists whether or not InitData
        /// is called before the plugin is loaded.
        /// </summary>
        public FrmEditV2()
        {
            InitializeComponent();
            transferMessage = new TransferMessageHandle(TransferMessage);
        }

        #region 事件

        /// <summary>
        /// Runs after InitData; the price table lookup comes first because LoadData and
        /// InitCtrlData dereference bidPriceTableItemInfo.
        /// </summary>
        private void FrmEdit_Load(object sender, EventArgs e)
        {
            // No matching price table entry means nothing can be edited, so the user is told and
            // the form closes without building the tree.
            if (!InitializePriceInfo())
            {
                LogHelper.WriteLog("未找到报价项，退出编辑窗口");
                FrmMessage.ShowModal("未找到报价项，请联系客服人员！");
                this.Close();
            }
            else
            {
                LoadData();
                WindowState = FormWindowState.Maximized;
            }
        }


        /// <summary>
        /// Clicks in the operation column either delete an imported attachment or open the import
        /// dialog for the row; clicks elsewhere only restore the selection.
        /// </summary>
        private void tlv_Navigation_CellClick(object sender, CellClickEventArgs e)
        {
            // A click on empty space with nothing selected reselects the last handled row, or
            // ignores the click if there is none.
            if (e.Item == null)
            {
                if (tlv_Navigation.SelectedObject == null)
                {
                    if (selectBidFileItem != null)
                    {
                        tlv_Navigation.SelectedObject = selectBidFileItem;
                    }
                    else
                    {
                        return;
                    }
                }
            }

            BidFileIndexItem fileItem = tlv_Navigation.SelectedObject as BidFileIndexItem;
            if (e.ColumnIndex == olvColImportOrDel.Index)
            {
                // Rows whose aspect getter returned no operation have empty text in this column,
                // so the click does nothing.
                if (string.IsNullOrEmpty(e.Item.SubItems[e.ColumnIndex].Text))
                {
                    return;
                }

                // Imported attachments show the delete icon and are removed; any other row with an
                // icon opens the file chooser with that row as the target node.
                if (fileItem.IsOtherFile)
                {
                    this.DelFile(fileItem);
                }
                else
                {
                    OpenFileSelectForm(fileItem);
                }
            }
        }

        /// <summary>
        /// Swaps the right-hand panel to match the selected row: the price plugin form for the
        /// BidPrice row, a PDF preview for everything else.
        /// </summary>
        private void tlv_Navigation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tlv_Navigation.SelectedObject != null)
            {
                // Reselecting the row that is already shown does nothing, so the plugin or PDF is
                // not reloaded.
                if (tlv_Navigation.SelectedObject != selectBidFileItem)
                {
                    selectBidFileItem = (BidFileIndexItem)tlv_Navigation.SelectedObject;
                    // The price node is recognised by ChapterType "BidPrice"; the root also has
                    // Type "BidPrice" but a different ChapterType, so it falls to the PDF branch.
                    if (selectBidFileItem.ChapterType.Equals("BidPrice"))
                    {
                        priceFileItem = selectBidFileItem;
                        Form tempForm;
                        // The plugin is loaded by reflection only the first time; the instance is
                        // cached on the row's Editor property and reused on later selections.
                        if (priceFileItem.Editor == null)
                        {
                            Assembly tempAssembly = Assembly.LoadFrom(SecondPriceHelper.PriceDllPath);
                            object tempObjcet = tempAssembly.CreateInstance("WELRITEC.BidPrice.FrmPrice");
                            if (tempObjcet != null)
                            {
                                IPluginInterfaceBase tempCtrl = tempObjcet as IPluginInterfaceBase;
                                if (tempCtrl != null)
                                {
                                    priceFileItem.Editor = tempCtrl;
                                    // The plugin receives the EBP path, the row, the settings
                                    // built by GetPriceDic, the message callback and the row's
                                    // FileId; a false result sets this form's DialogResult to
                                    // Cancel but the plugin is still attached and shown.
                                    if (!tempCtrl.InitData(this.bidPath, priceFileItem, GetPriceDic(),
                                        this.transferMessage, priceFileItem.FileId))
                                    {
                                        this.DialogResult = DialogResult.Cancel;
                                    }
                                    // Signature results from the plugin arrive through RessiveMsg,
                                    // which updates the row's signature flag and the saved tree.
                                    tempCtrl.ReceiveMessage += new ReceiveMessageHandle(RessiveMsg);
                                }
                            }
                        }
                        // The plugin is hosted as a child form: TopLevel is turned off so it can
                        // be added to the panel and docked to fill it.
                        tempForm = priceFileItem.Editor as Form;
                        this.pnl_Edit.Controls.Clear();
                        tempForm.TopLevel = false;
                        tempForm.TopMost = false;
                        tempForm.Visible = true;
                        tempForm.Dock = DockStyle.Fill;
                        this.pnl_Edit.Controls.Add(tempForm);
                    }
                    else
                    {
                        // One preview control is shared by all file rows; the previous PDF is
                        // closed before the next file, bidPath plus FileNameWithExt, is loaded.
                        if (pdfEditor == null)
                        {
                            pdfEditor = new CtrlPDFPreview();
                        }

                        pdfEditor?.ClosePDFFile();
                        pdfEditor.LoadPDFFile(Path.Combine(bidPath, selectBidFileItem.FileNameWithExt));
                        pdfEditor.Dock = DockStyle.Fill;
                        this.pnl_Edit.Controls.Clear();
                        this.pnl_Edit.Controls.Add(pdfEditor);
                    }
                }
            }

        }

        /// <summary>
        /// Decides whether a selection change may go ahead: false for empty hits and root rows, and
        /// false after forcing a save when the price row has unsaved plugin changes or its PDF does
        /// not yet exist; true otherwise.
        /// </summary>
        private bool tlv_Navigation_BeforeSelectedIndexChanged(object sender, object OlvHit)
        {
            BidFileIndexItem bidFileIndexItem = tlv_Navigation.MouseMoveHitTest.RowObject as BidFileIndexItem;
            if (bidFileIndexItem == null || bidFileIndexItem.IsRootNode)
            {
                return false;
            }
            OLVListItem o = sender as OLVListItem;
            BidFileIndexItem fileItem = o?.RowObject as BidFileIndexItem;
            // The check applies only when the row object carried by sender is the price file, so
            // leaving other rows is never held up.
            if (fileItem != null && fileItem.IsBidPriceFile)
            {
                var editor = priceFileItem.Editor as IPluginInterfaceBase;
                // A missing output PDF is handled like a change: the user is told to sign again,
                // the plugin saves, and the row is redrawn.
                if (editor.IsChangeData() || !File.Exists(Path.Combine(bidPath, priceFileItem.FileNameWithExt)))
                {
                    FrmMessage.ShowModal("【" + secondPriceInfoForBidder.OfferTitle + "】数据发生变化或还未生成，数据保存完成后，请您重新签章。");
                    editor.SaveData();
                    this.tlv_Navigation.RefreshObject(priceFileItem);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Lets the user pick an earlier round's price data; on OK the price node is reset and its
        /// file deleted, the tree is rebuilt, and the stored price XML is removed so the plugin
        /// starts from the referenced data.
        /// </summary>
        private void btn_PreReference_Click(object sender, EventArgs e)
        {
            FrmPreBidPriceFile f = new FrmPreBidPriceFile(this.secondPriceInfoForBidder, this.bidPriceTableItemInfo, this.biddingDic);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The rebuild runs inside the loading overlay; the panel is cleared and the PDF
                // closed first so the files being deleted are not held open.
                FrmLoading.GetInstance().ShowLoading("正在加载上一次报价数据...", this, () =>
                {
                    pnl_Edit.Controls.Clear();
                    pdfEditor?.ClosePDFFile();
                    CreateBidFileIndexTreeFile(true);
                    this.ControlInvoke(InitTreeViewListShowState, false);
                }, true);
                // Removes the price XML after the rebuild; it runs only when the dialog returned
                // OK.
                DelBidPriceFile();
            }
            // Recorded whether the dialog was accepted or cancelled, so the automatic call in
            // LoadData is not repeated once this state is stored for bidPath.
            SecondPriceController.GetInstance.SetAutoRefPrePriceState(bidPath);
        }

        /// <summary>
        /// Closing is cancelled while isUpload is true.
        /// </summary>
        private void FrmEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isUpload)
            {
                e.Cancel = true;
                return;
            }
        }

        private void tlv_Navigation_HeaderToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            if (e.SubItem != null)
            {
                e.Text = e.SubItem.Text;
            }
        }

        /// <summary>
        /// Activating a row (for example by double click or Enter) expands or collapses it.
        /// </summary>
        private void tlv_Navigation_ItemActivate(object sender, EventArgs e)
        {
            object obj = tlv_Navigation.SelectedObject;
            if (obj != null)
            {
                this.tlv_Navigation.ToggleExpansion(obj);
            }
        }

        /// <summary>
        /// Shows the hand cursor over column indexes 0 and 2 and the default cursor elsewhere.
        /// </summary>
        private void tlv_Navigation_CellOver(object sender, CellOverEventArgs e)
        {
            if (e.ColumnIndex == 0 || e.ColumnIndex == 2)
            {
                this.tlv_Navigation.Cursor = Cursors.Hand;
            }
            else
            {
                this.tlv_Navigation.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Only the name column gets a tooltip, which repeats the cell's own text.
        /// </summary>
        private void tlv_Navigation_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            if (e.SubItem != null && e.ColumnIndex == 0)
            {
                e.Text = e.SubItem.Text;
            }
        }
        #endregion

        #region 接口函数
        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            // Order matters: the tree file must exist before the getters and columns are set and
            // the objects bound, and bidPriceTableItemInfo must be set before InitCtrlData and the
            // auto-reference check; any exception is logged and the form stays open with what was
            // built.
            try
            {
                //加载文件树
                CreateBidFileIndexTreeFile(false);
                // The expand and children getters must be set before SetObjects in
                // InitTreeViewListShowState, or the tree cannot find children.
                SetupBidTree();
                SetupBidColumn();

                // Binding the display list and selecting the default row raises
                // SelectedIndexChanged, which loads the price plugin when the default row is the
                // price node.
                this.InitTreeViewListShowState();

                InitCtrlData();
                //配置为自动引用上一次报价时，未引用过且非默认报价表的自动引用
                if (Consts.Instance.GetIsLoadPrePrice())
                {
                    // Auto-reference runs only when it has not yet been recorded for this bid
                    // folder and the price table type is not "01", the same type that hides the
                    // manual button.
                    if (!SecondPriceController.GetInstance.GetAutoRefPrePriceState(bidPath) && !this.bidPriceTableItemInfo.PriceTableType.Equals("01"))
                    {
                        btn_PreReference_Click(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化报价窗体异常：", ex);
            }
        }

        /// <summary>
        /// 构建唯一统一的文件树xml，防止添加其他文件后文件列表无法保持统一。
        /// 2023-12-9 导入的其他文件，放在最后项目文件节点后面
        /// </summary>
        /// <param name="isRefrence"></param>
        private void CreateBidFileIndexTreeFile(bool isRefrence)
        {
            // Rebuilds both lists from scratch: a new tree file is created on first use, otherwise
            // the stored one is read, and with isRefrence the price node is reset for a referenced
            // round.
            tlv_Navigation.TreeColumnRenderer = this.treeRenderer1;
            treeRenderer1.IsShowLines = false; //是否显示树形结构线
            // Both lists are replaced rather than cleared, so any reference to the old lists held
            // elsewhere keeps the old contents.
            bidFileSaveList = new List<BidFileIndexItem>();
            bidFileListWithOperNode = new List<BidFileIndexItem>();

            //新建文件，并且新建报价模块节点，后期自动新增文件在这个节点下
            if (!File.Exists(TreeXmlPath))
            {
                // The first-time tree has one root holding one price node; imported attachments
                // are later appended after it under the same root.
                this.bidFileSaveList.Add(new BidFileIndexItem
                {
                    Name = "多轮报价",
                    Type = "BidPrice",
                    ChapterType = "TenderLetter",
                    IsRootNode = true,
                    BidFileIndexItemList = new List<BidFileIndexItem>() {
                        new BidFileIndexItem
                        {
                            // The name combines the round number and organisation name; for round
                            // 2 the node is "第2轮报价" plus the name, and FileName is that text plus
                            // ".pdf".
                            Name =  "第"+secondPriceInfoForBidder.OfferTimes+"轮报价"+Consts.Instance.OrgName,
                            Type = "BidPrice",
                            ChapterType = "BidPrice",
                            IsHaveSignature = "false",
                            IsHaveWaterMark = "false",
                            FileId = Guid.NewGuid().ToString("N"),//必须保证自己新建的节点guid【投标文件中的招标资料没有，结构改造后，增加元素用】
                            FileName = "第"+secondPriceInfoForBidder.OfferTimes+"轮报价"+Consts.Instance.OrgName+".pdf"
                        },
                    }
                });
                // Written immediately so the next open takes the read branch; the tree is saved
                // again at the end of this method.
                XmlSerializerHelper.SerializerToFile(bidFileSaveList, "bidFileItemList", TreeXmlPath);
            }
            else
            {
                //赋值给保存的
                bidFileSaveList = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(TreeXmlPath, "bidFileItemList");

                // With isRefrence the first root's BidPrice/BidPrice child is renamed to the round
                // title, marked unsigned, and its PDF deleted so it must be generated and signed
                // again.
                if (isRefrence)//重新编制的时候，替换报价节点并删除原报价文件
                {
                    // Only the first root is searched; if it has no such child nothing is reset
                    // and no file is deleted.
                    BidFileIndexItem priceItem = bidFileSaveList[0].BidFileIndexItemList.Find(c => c.Type.Equals("BidPrice") && c.ChapterType.Equals("BidPrice"));
                    if (priceItem != null)
                    {
                        priceItem.Name = this.secondPriceInfoForBidder.OfferTitle;
                        priceItem.IsHaveSignature = "false";

                        // The file is deleted only if present, so a price node that was never
                        // generated passes without error.
                        if (File.Exists(Path.Combine(bidPath, priceItem.FileNameWithExt)))
                        {
                            File.Delete(Path.Combine(bidPath, priceItem.FileNameWithExt));
                        }
                    }
                }
            }

            // Each persisted root is copied for display and the original child objects are
            // appended to the copy's list, so children changed through the tree are the same
            // objects that get serialized.
            foreach (BidFileIndexItem bidFileTreeRoot in this.bidFileSaveList)
            {
                BidFileIndexItem bidFileTree = BidFileIndexItem.DeepCopyByReflect<BidFileIndexItem>(bidFileTreeRoot);
                foreach (BidFileIndexItem bidFileItem in bidFileTreeRoot.BidFileIndexItemList)
                {
                    bidFileTree.BidFileIndexItemList.Add(bidFileItem);
                }
                this.bidFileListWithOperNode.Add(bidFileTree);
            }

            // Saves the tree even when it was only read, so the file on disk always matches the
            // rebuilt persisted list.
            SaveBidComposeFileIndexItemList();
        }

        /// <summary>
        /// 设置树形结构
        /// </summary>
        private void SetupBidTree()
        {
            // Failures while setting the getters are logged and not rethrown, so the tree may then
            // show only its roots.
            try
            {
                //树是否可以展开
                this.tlv_Navigation.CanExpandGetter = delegate (object x)
                {
                    BidFileIndexItem tgfitem = x as BidFileIndexItem;
                    if (tgfitem != null)
                    {
                        // A row can expand only if its child list is non-empty.
                        return tgfitem.BidFileIndexItemList.Count == 0 ? false : true;
                    }
                    else
                        return false;
                };
                //树展开的数据来源
                this.tlv_Navigation.ChildrenGetter = delegate (object x)
                {
                    // Children are returned only for rows with an empty PId; any other row yields
                    // an empty list even when it has children.
                    BidFileIndexItem tgfitem = x as BidFileIndexItem;
                    if (tgfitem != null)
                    {
                        if (string.IsNullOrEmpty(tgfitem.PId))
                        {
                            return tgfitem.BidFileIndexItemList;
                        }
                    }
                    return new ArrayList();
                };
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("文件列表设置树失败", ex);
            }
        }

        /// <summary>
        /// 设置Column各属性
        /// </summary>
        private void SetupBidColumn()
        {
            // Sets the operation column's flag renderer and the name column's image, text and
            // operation getters; failures are logged, leaving the defaults.
            try
            {
                #region 设置名称操作栏，导入或者删除

                // Maps each operation value returned by the operation column's getter to an icon
                // and caption.
                FlagRendererEx flagRendererEx = new FlagRendererEx();
                flagRendererEx.Add(SysImageListHelper.OperTypes.Delete, Properties.Resources.bidFileDelete,
                    SecondPriceHelper.deleteStr, Color.Black);
                flagRendererEx.Add(SysImageListHelper.OperTypes.Add, Properties.Resources.Add,
                    SecondPriceHelper.ImportResponseStr, Color.Black);
                flagRendererEx.Add(SysImageListHelper.OperTypes.Import, Properties.Resources.Import,
                    SecondPriceHelper.ImportStr, Color.Black);
                olvColImportOrDel.Renderer = flagRendererEx;
                #endregion

                #region 设置投标文件节点名称图标，导入名称，导入或者删除
                SysImageListHelper imageListHelper = new SysImageListHelper(tlv_Navigation);

                //名称图片
                this.olvColName.ImageGetter = delegate (object x)
                {
                    // Images are chosen in priority order: price node, then root node, then by
                    // file extension for filled rows; anything else shows the not-imported image.
                    BidFileIndexItem bidFileIndexItem = x as BidFileIndexItem;
                    if (bidFileIndexItem == null)
                    {
                        return -1;
                    }
                    // The price node needs both ChapterType and Type "BidPrice"; its image shows
                    // only whether IsFillSuccess is true.
                    if (bidFileIndexItem.ChapterType != null && bidFileIndexItem.ChapterType == "BidPrice" && bidFileIndexItem.Type == "BidPrice")
                    {
                        if (bidFileIndexItem.IsFillSuccess == true)
                        {
                            return this.imageList1.Images["price.png"];
                        }
                        else
                        {
                            return this.imageList1.Images["NotImportFile.png"];
                        }
                    }

                    // A root shows the file image when any child has a size above zero or a file
                    // at bidPath plus FileId plus the FileName extension; a child with FileId
                    // "abc" and FileName "x.pdf" is checked as "abc.pdf".
                    if (bidFileIndexItem.IsRootNode)
                    {
                        foreach (BidFileIndexItem bidFileItem in bidFileIndexItem.BidFileIndexItemList)
                        {
                            if (bidFileItem.FileSize > 0 || (!string.IsNullOrEmpty(bidFileItem.FileName) && !string.IsNullOrEmpty(bidFileItem.FileId) && File.Exists(Path.Combine(this.bidPath, bidFileItem.FileId + Path.GetExtension(bidFileItem.FileName)))))
                            {
                                return this.imageList1.Images["File.png"];
                            }
                        }
                        return this.imageList1.Images["TreeCategory.png"];
                    }
                    // Filled rows get an image by extension, case-insensitive; an extension not
                    // listed, such as ".docx", reaches the not-imported image below.
                    string fileNameExt = bidFileIndexItem.FileNameWithExt;
                    if (!string.IsNullOrEmpty(fileNameExt))
                    {
                        if (bidFileIndexItem.IsFillSuccess == true)
                        {
                            string fileName = Path.Combine(bidPath, bidFileIndexItem.FileNameWithExt);
                            string fileExtension = Path.GetExtension(fileName).ToLower();
                            switch (fileExtension)
                            {
                                case ".doc":
                                    return this.imageList1.Images["doc.png"];
                                case ".png":
                                    return this.imageList1.Images["png.png"];
                                case ".jpg":
                                    return this.imageList1.Images["jpg.png"];
                                case ".pdf":
                                    return this.imageList1.Images["pdf.png"];
                                case ".xls":
                                    return this.imageList1.Images["excel.png"];
                                case ".xlsx":
                                    return this.imageList1.Images["excel.png"];
                            }
                        }
                        else
                        {
                            return this.imageList1.Images["NotImportFile.png"];
                        }
                        return this.imageList1.Images["NotImportFile.png"];
                    }

                    return this.imageList1.Images["NotImportFile.png"];
                };
                //节点名称
                this.olvColName.AspectGetter = delegate (object x)
                {
                    BidFileIndexItem bidFileIndexItem = x as BidFileIndexItem;
                    if (bidFileIndexItem != null)
                    {
                        return bidFileIndexItem.Name;
                    }

                    return null;
                };
                //编辑状态
                this.olvColImportOrDel.AspectGetter = delegate (object x)
                {
                    try
                    {
                        // Returns Delete for imported attachments, Import for non-root rows
                        // without a FileId or with IsShowDelPic set, and null (no icon, empty
                        // text) for everything else, roots included.
                        BidFileIndexItem bidFileIndexItem = x as BidFileIndexItem;
                        if (bidFileIndexItem == null)
                        {
                            return null;
                        }

                        if (bidFileIndexItem.IsOtherFile)
                        {
                            return SysImageListHelper.OperTypes.Delete;
                        }

                        if (!bidFileIndexItem.IsRootNode && string.IsNullOrEmpty(bidFileIndexItem.FileId))
                        {
                            return SysImageListHelper.OperTypes.Import;
                        }

                        if (bidFileIndexItem.IsShowDelPic)
                        {
                            return SysImageListHelper.OperTypes.Import;
                        }

                        if (bidFileIndexItem.IsRootNode)
                        {
                            return null;
                        }
                        else
                        {
                            return null;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("文件制作树控件设置操作栏图片失败", ex);
                        return null;
                    }
                };
                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("设置文件列表列失败", ex);
            }
        }

        /// <summary>
        /// 初始化文件树的显示状态
        /// </summary>
        private void InitTreeViewListShowState()
        {
            //先清空
            if (this.tlv_Navigation.Objects.IsHasData())
            {
                // Clears before rebinding so rows from an earlier build do not remain.
                this.tlv_Navigation.ClearObjects();
            }
            this.tlv_Navigation.SetObjects(this.bidFileListWithOperNode);

            // Every node is expanded before the default index is set, because
            // GetDefaultSelectedIndex counts rows of the expanded tree.
            this.tlv_Navigation.ExpandAll();
            this.tlv_Navigation.SelectedIndex = this.GetDefaultSelectedIndex();
        }

        /// <summary>
        /// 默认选中项：第一个节点有子节点时选中第一个子节点
        /// </summary>
        /// <returns></returns>
        private int GetDefaultSelectedIndex()
        {
            // With the tree fully expanded, row 0 is the first root and row 1 its first child, so
            // 1 is returned when that root has children, 0 when it has none, and -1 for an empty
            // list.
            if (this.bidFileListWithOperNode != null && this.bidFileListWithOperNode.Count > 0)
            {
                if (this.bidFileListWithOperNode[0].BidFileIndexItemList != null && this.bidFileListWithOperNode[0].BidFileIndexItemList.Count > 0)
                {
                    return 1;
                }
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// 初始化控件数据函数
        /// </summary>
        private void InitCtrlData()
        {
            // The reference button is shown only when the price table type is not "01" and
            // configuration allows referencing the last price.
            this.btn_PreReference.Visible = !this.bidPriceTableItemInfo.PriceTableType.Equals("01")   //默认报价可以引用上一次
                && Consts.Instance.GetIsReferenceLastPrice();
        }

        /// <summary>
        /// 查找报价信息项
        /// </summary>
        /// <returns></returns>
        private bool InitializePriceInfo()
        {
            // Returns true only when the price table index exists, is non-empty and holds an entry
            // for this round; the first match wins.
            string priceInfoListPath = Path.Combine(this.bidPath, SecondPriceHelper.BidPriceTableIndexXmlName);
            if (File.Exists(priceInfoListPath))
            {
                LogHelper.WriteLog("查找报价项");
                // The index is read from the EBP folder under the root element
                // "BidPriceTableInfoList".
                List<BidPriceTableItemInfo> bidPriceTableInfoList = XmlSerializerHelper.DeserializerFromFile<List<BidPriceTableItemInfo>>(priceInfoListPath, "BidPriceTableInfoList");
                if (bidPriceTableInfoList != null && bidPriceTableInfoList.Count > 0)
                {
                    foreach (BidPriceTableItemInfo tempInfo in bidPriceTableInfoList)
                    {
                        // When the project's IsPack equals "01" entries are matched on PackId; in
                        // every other case, null included, an entry's PackId is compared with the
                        // round's TenderNoNumber.
                        if (SecondPriceController.GetInstance.TenderProject.IsPack != null && SecondPriceController.GetInstance.TenderProject.IsPack.Equals("01"))
                        {
                            if (tempInfo.PackId == this.secondPriceInfoForBidder.PackId)
                            {
                                this.bidPriceTableItemInfo = tempInfo;
                                break;
                            }
                        }
                        else
                        {
                            if (tempInfo.PackId == this.secondPriceInfoForBidder.TenderNoNumber)
                            {
                                this.bidPriceTableItemInfo = tempInfo;
                                break;
                            }
                        }
                    }
                }
                // Also false when the list is empty or no entry matched.
                return this.bidPriceTableItemInfo != null;
            }
            else
            {
                // A missing index file is only logged; FrmEdit_Load shows the user message and
                // closes the form.
                LogHelper.WriteLog("BMSP001");
                return false;
            }
        }

        #region 加载报价表插件时自动加载的控件值

        /// <summary>
        /// Builds the settings passed to the price plugin's InitData; optional keys are added only
        /// when their configuration switch is on.
        /// </summary>
        private Dictionary<string, string> GetPriceDic()
        {
            Dictionary<string, string> tempDic = new Dictionary<string, string>();
            // With no matched entry or no type, "01" is sent as PriceTableType.
            if (this.bidPriceTableItemInfo == null || this.bidPriceTableItemInfo.PriceTableType == null)
            {
                tempDic.Add("PriceTableType", "01");
            }
            else
            {
                tempDic.Add("PriceTableType", bidPriceTableItemInfo.PriceTableType);
            }
            tempDic.Add("IsHasBill", false.ToString());
            tempDic.Add("BidPath", this.biddingPath); //报价插件要求传的Biding（标书编制）那一层目录路径
            tempDic.Add("PackId", this.secondPriceInfoForBidder.PackId);
            tempDic.Add("PackCode", "");
            tempDic.Add("TenderNo", this.secondPriceInfoForBidder.TenderNo);
            tempDic.Add("TenderNoNumber", this.secondPriceInfoForBidder.TenderNoNumber);
            tempDic.Add("OrganizationName", Consts.Instance.BidderCompanyName);
            tempDic.Add("isPack", this.secondPriceInfoForBidder.IsPack != null ? this.secondPriceInfoForBidder.IsPack : "01");
            tempDic.Add("newSecondPrice", "01");
            tempDic.Add("IsSign", "01");
            tempDic.Add("PrevBidPrice", this.secondPriceInfoForBidder.PrevBidPrice != null ? this.secondPriceInfoForBidder.PrevBidPrice : "");
            tempDic.Add("IsBigPrevBidPrice", this.secondPriceInfoForBidder.IsBigPrevBidPrice != null ? this.secondPriceInfoForBidder.IsBigPrevBidPrice : "");

            // The plugin receives "isShowProportion" or "SecondBidPriceTitle" only when enabled;
            // when disabled the key is absent rather than false.
            if (Consts.Instance.GetIsShowProportion())
            {
                tempDic.Add("isShowProportion", "true");
            }
            if (Consts.Instance.GetIsSecondPriceUsePlatformTitle())
            {
                tempDic.Add("SecondBidPriceTitle", this.secondPriceInfoForBidder.OfferTitle.ToString());
            }

            return tempDic;
        }
        #endregion

        /// <summary>
        /// 根据判断选中树结构上的项打开文件选择窗体
        /// </summary>
        private void ShowFileSelectFrm()
        {
            // Opens the chooser for the root whose Type matches the selected row's Type; if there
            // is no such root nothing happens.
            BidFileIndexItem bidFileGetList = this.bidFileListWithOperNode.Find(x =>
            {
                return ((BidFileIndexItem)this.tlv_Navigation.SelectedObject).Type == x.Type && x.IsRootNode;
            });

            if (bidFileGetList == null)
            {
                return;
            }
            OpenFileSelectForm(bidFileGetList);
        }

        /// <summary>
        /// 打开导入文件对话框
        /// 2023-12-9 目的：增加多个其他文件导入功能，去掉导入次级节点功能。
        /// </summary>
        /// <param name="bfii"></param>
        public void OpenFileSelectForm(BidFileIndexItem bfii)
        {
            #region 导入附件，支持pdf
            // Clears the shared import fields, then shows the chooser; the loop repeats only after
            // an unsupported extension, and every other path leaves after at most one import
            // attempt.
            fileType = string.Empty;
            importFileName = string.Empty;
            string importFileString = string.Empty;
            string reportFileName = string.Empty;
            while (true)
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Title = "导入附件";
                    dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                    // The filter allows PDF only; the extension check below compares against this
                    // filter text.
                    dialog.Filter = "支持的文档格式*.pdf;|*.pdf;";

                    dialog.RestoreDirectory = true;
                    dialog.FilterIndex = 1;

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        string ext = Path.GetExtension(dialog.FileName).ToLower();//后缀名

                        // An extension absent from the filter text shows a message and reopens the
                        // chooser.
                        if (string.IsNullOrEmpty(ext) || !dialog.Filter.ToLower().Contains(ext))
                        {
                            FrmMessage.ShowModal("不支持该格式的文件！");
                            continue;
                        }
                        else
                        {
                            importFileString = dialog.FileName;//整个路径 
                            reportFileName = Path.GetFileName(dialog.FileName);
                            // The id depends on file content and the target node's name, so the
                            // same file chosen again for the same node gives the same id and is
                            // refused by the loop below.
                            fileId = GetFileId(dialog.FileName, bfii.Name.Value);
                            string fileExtension = Path.GetExtension(importFileString).ToLower();

                            //判断是否已经存在
                            try
                            {
                                // Only the direct children of the target node are compared;
                                // matching ids deeper in the tree are not looked for.
                                for (int i = 0; i < bfii.BidFileIndexItemList.Count; i++)
                                {
                                    BidFileIndexItem tfi = bfii.BidFileIndexItemList[i];
                                    if (tfi != null)
                                    {
                                        if (!string.IsNullOrEmpty(tfi.FileId) && tfi.FileId == fileId)
                                        {
                                            FrmMessage.ShowModal("已经存在此文件！");
                                            return;
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                LogHelper.WriteLog("文件制作导入文件判断是否重复失败", ex);
                            }

                            System.IO.FileInfo fInfo = new System.IO.FileInfo(importFileString);
                            try
                            {
                                int oFileSizeLimit;
                                int totalSizeLimit;

                                // Per-file and total size limits are checked in that order; either
                                // one shows its limit in MB and ends the import.
                                if (this.CheckFileIsExceedLimit(fInfo, out oFileSizeLimit)) //大小限制
                                {
                                    this.ControlInvoke(() =>
                                    {
                                        FrmMessage.ShowModal(string.Format("{1}文件大小不能超过{0}M！", oFileSizeLimit, fInfo.Extension));
                                    }, false);
                                    // Leaves the loop and so the method; the chooser does not
                                    // reopen after a size rejection.
                                    break;
                                }
                                // The total includes the new file's size, so an import that would
                                // push the tree over the limit is refused.
                                if (this.CheckTotalFilesIsExceedLimit(fInfo, out totalSizeLimit))//总大小限制
                                {
                                    this.ControlInvoke(() =>
                                    {
                                        FrmMessage.ShowModal(string.Format("投标文件总大小不能超过{0}M！", totalSizeLimit));
                                    }, false);
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                LogHelper.WriteLog("导入文件时判断文件大小失败", ex);
                            }
                            //判断文件只读属性
                            if (fInfo.IsReadOnly)
                            {
                                FrmMessage.ShowModal("该文件为只读文件，无法签章会影响投标，请您上传可读可写的文件");
                                break;
                            }

                            // The target node's Type is stored for AddNewFileToTreeview, which
                            // copies it into the new row.
                            fileType = bfii.Type;// 根据想要导入的文件节点赋值
                            importFileName = dialog.FileName;

                            //导入word和pdf的时候问是否需要判断空页
                            Comm.Library.AsposeHelper.View.FrmCheckFileCanUse frmCheckBlankPage =
                                new Comm.Library.AsposeHelper.View.FrmCheckFileCanUse(importFileName, false, true, true);

                            // The blank-page check can cancel the import; only a result other than
                            // Cancel continues.
                            if (frmCheckBlankPage.ShowBlankPageCheckDialog(this.ParentForm) == DialogResult.Cancel)
                            {
                                break;
                            }

                            // ImportFile reads importFileName and fileId set above rather than its
                            // argument for the path.
                            ImportFile(dg);
                        }
                    }
                }
                break;
            }
            #endregion
        }

        /// <summary>
        /// 获取文件md5值
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        private string GetFileId(string filePath, string nodeName)
        {
            try
            {
                // The file is opened for reading only and shared. If it still cannot be opened, it
                // lands in the catch and gets a random id, which bypasses the duplicate check in
                // OpenFileSelectForm.
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // Hashes the file's bytes and writes each byte as two lowercase hex digits, 32
                    // characters in all.
                    System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                    byte[] fileMD5 = md5.ComputeHash(fs);
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    for (int i = 0; i < fileMD5.Length; i++)
                    {
                        sb.Append(fileMD5[i].ToString("x2"));
                    }
                    // The hex text is joined with the node name and passed through StringTo32MD5,
                    // so identical content under two differently named nodes gets two ids.
                    return Comm.Library.Security.StringCryptography.StringTo32MD5(sb.ToString() + nodeName);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取文件md5值失败！" + ex.Message);
                return Guid.NewGuid().ToString("N");
            }
        }

        /// <summary>
        /// 文件是否超大小
        /// </summary>
        /// <param name="fInfo"></param>
        /// <param name="oFileSizeLimit">返回限制的大小</param>
        /// <returns></returns>
        private bool CheckFileIsExceedLimit(System.IO.FileInfo fInfo, out int oFileSizeLimit)
        {
            // A per-extension limit in MB is used when configured; -1 means none is set for that
            // extension and the general limit applies.
            int sizeLimit = SystemConfigManager().GetFileSizeLimitByExt(fInfo.Extension);
            if (sizeLimit == -1)
            {
                sizeLimit = SystemConfigManager().GetFileSizeLimit();
            }
            oFileSizeLimit = sizeLimit;
            // The limit is converted from MB to bytes: a 20 MB limit is 20 × 1024 × 1024 =
            // 20,971,520 bytes, so a 21,000,000-byte file is refused.
            return fInfo.Length > sizeLimit * 1024 * 1024;
        }

        /// <summary>
        /// 文件总大小是否超限制,原先总文件是变了
        /// </summary>
        /// <param name="fInfo"></param>
        /// <param name="totalSizeLimit"></param>
        /// <param name="fileSize">默认插入文件,替换：1、项目文件章节中copyFrom文件处理</param>
        /// <returns></returns>
        private bool CheckTotalFilesIsExceedLimit(System.IO.FileInfo fInfo, out int totalSizeLimit, double fileSize = 0)
        {
            // -1 means no total limit is configured, which is treated as 1024 MB.
            int totalsize = SystemConfigManager().GetTotalFileSizeLimit();
            if (totalsize == -1)//不限制总大小
            {
                totalsize = 1024;
            }
            double bidFileSize = 0;
            // Adds up FileSize of the direct children of every display root; rows without a
            // recorded size add 0.
            foreach (BidFileIndexItem orientItemInfo in this.bidFileListWithOperNode)
            {
                if (orientItemInfo.BidFileIndexItemList == null || orientItemInfo.BidFileIndexItemList.Count <= 0)
                {
                    continue;
                }
                else
                {
                    foreach (BidFileIndexItem item in orientItemInfo.BidFileIndexItemList)
                    {
                        bidFileSize += item.FileSize;
                    }
                }
            }
            // A non-zero fileSize is taken off first, so a file being replaced is not counted
            // twice.
            if (fileSize != 0)
            {
                bidFileSize -= fileSize;
            }
            bidFileSize += fInfo.Length;
            totalSizeLimit = totalsize;
            // With 500 MB already listed and a 30 MB file the total is 530 MB, under the 1024 MB
            // default, so the import is allowed.
            return (((totalsize) * 1024 * 1024) < bidFileSize);
        }

        /// <summary>
        /// 导入附件类型：PDF、Word、图片(.jpg、.png)
        /// </summary>
        /// <param name="dialog"></param>
        private void ImportFile(OpenFileDialog dialog)
        {
            // Produces a PDF in bidPath named fileId plus ".pdf" (or a copy keeping the source
            // extension) and then adds the tree row; any exception is logged and shown, and no row
            // is added.
            try
            {
                string fileName = string.Empty;
                double fileSize = 0d;
                string ext = System.IO.Path.GetExtension(importFileName);

                // Falls back to a random id if no id was set, so the stored file name is never
                // just the extension.
                if (string.IsNullOrEmpty(fileId))
                {
                    fileId = Guid.NewGuid().ToString("N");
                }

                // A file named "标书结构" is refused before anything is copied.
                if (System.IO.Path.GetFileNameWithoutExtension(importFileName).Equals("标书结构"))
                {
                    this.ControlInvoke(() => { FrmMessage.Show("文件名已被系统使用，请修改文件名称后再上传"); }, false);
                    return;
                }
                BidFileIndexItem docAdditem = null;
                // Word and WPS documents are converted to PDF; when configured, the original is
                // also copied as fileId plus "_word" plus its extension.
                if (ext == ".doc" || ext == ".docx" || ext == ".wps")
                {
                    if (SystemConfigManager().GetAppSettingsIsRetainWordFile().ToLower() == "true")
                    {
                        System.IO.File.Copy(importFileName, System.IO.Path.Combine(this.bidPath, fileId + "_word" + ext));//copy word
                        docAdditem = new BidFileIndexItem { Name = Path.GetFileNameWithoutExtension(importFileName), FileId = fileId + "_word", Type = "system", FileName = fileName };
                    }

                    // The preview is closed first so the conversion is not blocked by an open PDF.
                    this.ControlInvoke(pdfEditor.ClosePDFFile, false);

                    //尝试word转成pdf获取附件大小
                    string[] htmlToPdfConfig = SystemConfigManager().GetAppSettingsHtmlToPdfType();
                    // The configuration must give two values, a reflection type and its location,
                    // used to create the converter object.
                    Debug.Assert(htmlToPdfConfig.Length == 2, "获取转换PDF配置类型失败！");
                    LogHelper.WriteLog($"HTMl to pdf reflection class:{htmlToPdfConfig[0]};{htmlToPdfConfig[1]}");

                    // The converter object is only disposed in the finally block; the conversion
                    // itself is done by AsposeHelper.WordToPdf.
                    Base.HtmlToPdf.IHtmlToPdf htmlToPdf
                        = Html2Pdf.HtmlToPdfFactory.GetHtmlToPdf(htmlToPdfConfig[0], htmlToPdfConfig[1]);
                    string errorMsg = "";
                    string pdfFileName = System.IO.Path.Combine(this.bidPath, fileId + ".pdf");

                    if (htmlToPdf != null)
                    {
                        bool rlt = false;
                        try
                        {
                            // WaringFunc is passed as the warning callback; if the conversion
                            // throws, the import stops here with a message and no row.
                            rlt = Comm.Library.AsposeHelper.AsposeHelper.WordToPdf(this.importFileName, pdfFileName, WaringFunc, true);
                        }
                        catch (Exception ex)
                        {
                            FrmMessage.Show("导入文件失败:" + errorMsg);
                            LogHelper.WriteLog("导入文件失败!", ex);
                            return;
                        }
                        finally
                        {
                            htmlToPdf.Dispose();
                        }

                        // A false result shows a special message when the error text says the file
                        // is in use by another process, else a general failure message.
                        if (rlt == false)
                        {
                            this.ControlInvoke(() =>
                            {
                                bool ishandle = false;
                                if (!string.IsNullOrEmpty(errorMsg))
                                {
                                    if (errorMsg.Contains("正由另一进程使用"))
                                    {
                                        ishandle = true;
                                        FrmMessage.ShowModal("文件已打开，请先关闭该文件后再试！");
                                    }
                                }
                                if (!ishandle)
                                {
                                    FrmMessage.Show("导入文件失败:" + errorMsg);
                                }
                            }, false);
                            return;
                        }
                    }

                    // Even after a reported success, the import stops if the PDF was not written.
                    if (!System.IO.File.Exists(pdfFileName))
                    {
                        this.ControlInvoke(() =>
                        {
                            FrmMessage.Show("导入文件失败:" + errorMsg);
                            LogHelper.WriteLog("导入文件失败:" + errorMsg);
                        }, false);
                        return;
                    }

                    // The row keeps the source file's name with ".pdf" and the size of the
                    // converted PDF, so "报价说明.docx" becomes "报价说明.pdf".
                    fileName = System.IO.Path.GetFileNameWithoutExtension(importFileName) + ".pdf";
                    System.IO.FileInfo finfo = new System.IO.FileInfo(pdfFileName);
                    fileSize = finfo.Length;
                }
                else if (ext == ".jpg" || ext == ".png")
                {
                    // Images become fileId.pdf, and that generated name is stored as the row's
                    // FileName, while the size recorded is the original image's.
                    string pdfFileName = System.IO.Path.Combine(this.bidPath, fileId + ".pdf");
                    fileName = System.IO.Path.GetFileName(pdfFileName);
                    fileSize = new System.IO.FileInfo(importFileName).Length;
                    //转成PDF
                    if (Comm.Library.AsposeHelper.AsposePdfHelper.ImageToPdf(pdfFileName, importFileName) == false)
                    {
                        this.ControlInvoke(() =>
                        {
                            FrmMessage.Show("图片转换文件转换失败");
                            LogHelper.WriteLog("图片转换文件转换失败");
                        }, false);
                        return;
                    }
                }
                else
                {
                    // Other files keep their own name and size; a PDF is copied to fileId.pdf, and
                    // anything else keeps its extension after the id.
                    fileName = System.IO.Path.GetFileName(importFileName);
                    fileSize = new System.IO.FileInfo(importFileName).Length;
                    // The copy is skipped when the target already exists, so an earlier file with
                    // the same id is not overwritten.
                    if (ext == ".pdf")
                    {
                        string pdfFileName = System.IO.Path.Combine(this.bidPath, fileId + ".pdf");
                        if (!System.IO.File.Exists(pdfFileName))
                        {
                            System.IO.File.Copy(importFileName, pdfFileName);//直接复制保存
                        }
                    }
                    else
                    {
                        if (!System.IO.File.Exists(System.IO.Path.Combine(this.bidPath, fileId + Path.GetExtension(importFileName))))
                        {
                            System.IO.File.Copy(importFileName, System.IO.Path.Combine(this.bidPath, fileId + Path.GetExtension(importFileName)));//直接复制保存
                        }
                    }
                }

                LogHelper.WriteLog("添加新节点");
                // The row is added and the tree saved only after the stored file exists.
                this.AddNewFileToTreeview(dialog, fileName, fileSize, fileId);
                SaveBidComposeFileIndexItemList();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("添加节点失败", ex);
                this.ControlInvoke(() => { FrmMessage.ShowModal("导入文件失败:" + ex.Message); }, false);
            }
        }

        /// <summary>
        /// 保存根节点
        /// </summary>
        /// <returns></returns>
        private bool SaveBidComposeFileIndexItemList()
        {
            bool rlt;
            try
            {
                // Writes only the persisted list, so changes to the display copy are stored only
                // where they also reach the persisted objects.
                XmlSerializerHelper.SerializerToFile(bidFileSaveList, "bidFileItemList", this.TreeXmlPath);
                rlt = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存根节点列表文件失败！", ex);
                // Failures are rethrown wrapped, so this method never returns false; callers
                // without a try block pass the exception on.
                throw new Exception("保存根节点列表文件失败！", ex);
            }
            return rlt;
        }
        #endregion

        /// <summary>
        /// Conversion warning callback: it throws for the message "ImageWaring" when count is below
        /// 2, and ignores every other message and any count of 2 or more.
        /// </summary>
        private  void WaringFunc(string msg, int count)
        {
            if (msg == "ImageWaring" && count < 2)
            {
                throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大");
            }
        }

        /// <summary>
        /// 点击添加附件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labAdd_Click(object sender, EventArgs e)
        {
            // Both the label, its icon and the surrounding panel are wired here; the chooser
            // target is the root whose Type matches the selected row.
            ShowFileSelectFrm();
        }


        /// <summary>
        /// 添加各种类型的文件到树结构上；独立出来放到全局变量的节点下
        /// </summary>
        /// <param name="dialog"></param>
        /// <param name="fileName"></param>
        /// <param name="fileSize"></param>
        /// <param name="fileId"></param>
        private void AddNewFileToTreeview(OpenFileDialog dialog, string fileName, double fileSize, string fileId)
        {
            #region 生成节点数据

            // Builds the attachment row from the shared import fields and adds it under the
            // BidPrice root of both lists on the UI thread.
            BidFileIndexItem bTemp = new BidFileIndexItem();

            //是否是其他文件，如果是，则增加操作栏的删除图片
            bTemp.IsOtherFile = true;
            bTemp.FileModifyTime = DateTime.Now;
            bTemp.FileSize = fileSize;
            // The display name comes from the source file name without extension, while FileName
            // holds the stored name produced by ImportFile.
            bTemp.Name = Path.GetFileNameWithoutExtension(importFileName);
            bTemp.FileName = fileName;
            bTemp.FileId = fileId;
            bTemp.IsHaveSignature = "false";
            bTemp.IsHaveWaterMark = "false";
            bTemp.IsSelectFillItem = true;

            bTemp.IsFillSuccess = true;
            // Page count is read from the source only for PDFs; every other type is recorded as
            // one page.
            bTemp.PageCount = Path.GetExtension(importFileName).ToLower().Equals(".pdf") ? Comm.Library.AsposeHelper.AsposePdfHelper.GetPdfPageCount(importFileName) : 1; // 如果是pdf，获取pdf页数，如果不是就是1 
            bTemp.ChapterType = "BidPriceAttachment";//固定写死的节点，代表导入的/入库
            bTemp.Type = this.fileType;

            var tempInsertIndex = this.bidFileListWithOperNode.Count;//插入到的索引
            // Control.Invoke runs the list and view updates on the form's UI thread.
            this.Invoke(new Action(() =>
            {
                // The row is added to the BidPrice root of each list in turn; the same object ends
                // up in both.
                this.AddBidFileIndexItemToRootNode(bTemp, this.bidFileListWithOperNode);
                this.AddBidFileIndexItemToRootNode(bTemp, this.bidFileSaveList);
                this.SetDocGenerateAttr();

                this.tlv_Navigation.SetObjects(this.bidFileListWithOperNode);

                this.tlv_Navigation.ExpandAll();
                this.tlv_Navigation.SelectedObject = bTemp;
                // The handler is called directly only when this is the first attachment after the
                // price node, so the right-hand panel is brought up to date for the new selection.
                if (this.IsFristAddNode(bTemp))
                {
                    this.tlv_Navigation_SelectedIndexChanged(null, null);
                }
            }));
            #endregion
        }

        /// <summary>
        /// 是否是第一次添加子节点
        /// </summary>
        /// <param name="bTemp"></param>
        /// <returns></returns>
        public bool IsFristAddNode(BidFileIndexItem bTemp)
        {
            // Looks at the first root with Type "BidPrice" only; a count of 2 means the price node
            // plus one attachment.
            foreach (BidFileIndexItem tempIem in bidFileListWithOperNode)
            {
                if (tempIem.Type == "BidPrice")
                {
                    return tempIem.BidFileIndexItemList.Count == 2;
                }
            }
            return false;
        }

        /// <summary>
        /// 添加新节点到根节点下，目的：维护唯一文件树，添加其他文件时，新的节点放到root节点的最后
        /// </summary>
        /// <param name="bTemp"></param>
        /// <param name="targetList"></param>
        private void AddBidFileIndexItemToRootNode(BidFileIndexItem bTemp, List<BidFileIndexItem> targetList)
        {
            // Only the first root with Type "BidPrice" receives the item; a list without one is
            // left unchanged.
            foreach (BidFileIndexItem tempIem in targetList)
            {
                if (tempIem.Type == "BidPrice")
                {
                    tempIem.BidFileIndexItemList.Add(bTemp);
                    break;
                }
            }
        }

        #region 自动生成投标文件相关
        /// <summary>
        /// 设置投标文档制作自动生成的属性
        /// </summary>
        private void SetDocGenerateAttr()
        {
            // After an attachment is added or removed, the BidPrice root found in the display list
            // is marked unsigned, without watermark and not generated, and the tree is saved;
            // failures are only logged.
            try
            {
                BidFileIndexItem bidFileGetList = this.bidFileListWithOperNode.Find(x =>
                {
                    return (x.Type == "BidPrice" && x.IsRootNode);
                });

                if (bidFileGetList == null)
                {
                    return;
                }

                bidFileGetList.IsHaveSignature = "false";
                bidFileGetList.IsHaveWaterMark = "false";
                bidFileGetList.IsGeneratePDF = false;

                SaveBidComposeFileIndexItemList();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("设置节点是否需要重新生成PDF失败！", ex);
            }
        }
        #endregion

        #region 删除节点的操作
        /// <summary>
        /// Asks for confirmation, removes the row by FileId from both lists, deletes its stored
        /// file, then picks a new selection near the removed row.
        /// </summary>
        private void DelFile(BidFileIndexItem bidFileIndexItem)
        {
            try
            {
                // The confirmation names selectBidFileItem, which is the row just clicked because
                // the click selects it first.
                if (FrmMessage.Instance.ShowMessageBox(
                        "请确认是否删除[" + (string)this.selectBidFileItem.Name + "]？",
                        "", FrmMessageType.YesNo, ImageType.Warning) == DialogResult.Yes)
                {
                    // The old index is kept so a neighbouring row can be selected once the row is
                    // gone.
                    int selectedIndex = this.tlv_Navigation.SelectedIndex;
                    //删除XML和内存
                    this.DeleteBidFileIndexItem(this.bidFileSaveList, bidFileIndexItem);
                    this.DeleteBidFileIndexItem(this.bidFileListWithOperNode, bidFileIndexItem);
                    // The stored file deleted is the one of selectBidFileItem, the row named in
                    // the confirmation.
                    this.DelLocalFile(this.selectBidFileItem);

                    this.SetDocGenerateAttr();

                    // The BidPrice root is redrawn so its image reflects the removal.
                    BidFileIndexItem parentNode = this.bidFileListWithOperNode.Find(c =>
                    {
                        return (c.Type == "BidPrice" && c.IsRootNode);
                    });

                    tlv_Navigation.RefreshObject(parentNode);

                    //删除相应的附件
                    if (parentNode.BidFileIndexItemList != null && parentNode.BidFileIndexItemList.Count == 1 && parentNode.BidFileIndexItemList[0].FileId.Contains("AddOtherFile"))
                        DelLocalFile(parentNode);

                    try
                    {
                        //选中最后层级的项目文件节点
                        BidFileIndexItem selectFileItem = null;

                        // If the row now at the old index is a leaf that is neither a root name
                        // nor an attachment, it is selected and the method ends.
                        OLVListItem item = this.tlv_Navigation.GetItem(selectedIndex);
                        if (item != null)
                        {
                            selectFileItem = item.RowObject as BidFileIndexItem;
                            if (selectFileItem != null)
                            {
                                //如果是项目文件的节点
                                if (selectFileItem.BidFileIndexItemList == null || selectFileItem.BidFileIndexItemList.Count == 0)
                                {
                                    bool isParentNode = false;
                                    foreach (var root in tlv_Navigation.Roots)
                                    {
                                        if (selectFileItem.Name.Value == ((BidFileIndexItem)root).Name.Value)
                                        {
                                            isParentNode = true;
                                            break;
                                        }
                                    }
                                    // Attachments, ChapterType "BidPriceAttachment", are skipped
                                    // so the selection does not land on another attachment here.
                                    if (selectFileItem.ChapterType.Contains("BidPriceAttachment"))
                                    {
                                        isParentNode = true;
                                    }
                                    if (!isParentNode)
                                    {
                                        this.tlv_Navigation.SelectedIndex = selectedIndex;
                                        return;
                                    }
                                }
                            }
                        }

                        // An index past the end of the list leaves the selection untouched.
                        if (selectedIndex > this.tlv_Navigation.Items.Count)
                        {
                            return;
                        }
                        else
                        {
                            int lastCount;
                            // First searches upwards for the nearest leaf, stopping before row 0
                            // so the first root is never chosen.
                            for (int i = selectedIndex - 1; i > 0; i--)
                            {
                                selectFileItem = this.tlv_Navigation.GetItem(i).RowObject as BidFileIndexItem;
                                if (selectFileItem == null)
                                {
                                    continue;
                                }

                                if (selectFileItem.BidFileIndexItemList != null && selectFileItem.BidFileIndexItemList.Count > 0)
                                {
                                    continue;
                                }
                                this.tlv_Navigation.SelectedIndex = i;
                                return;
                            }

                            // Then searches downwards from the old index for a leaf that is
                            // neither a root name nor an id containing "AddOtherFile".
                            lastCount = this.tlv_Navigation.Items.Count - selectedIndex;
                            int itemsCount = this.tlv_Navigation.Items.Count;
                            for (int i = selectedIndex; i < itemsCount; ++i)
                            {
                                selectFileItem = this.tlv_Navigation.GetItem(i).RowObject as BidFileIndexItem;
                                if (selectFileItem == null)
                                {
                                    continue;
                                }

                                if (selectFileItem.BidFileIndexItemList != null && selectFileItem.BidFileIndexItemList.Count > 0)
                                {
                                    continue;
                                }

                                bool isParentNode = false;
                                foreach (var root in tlv_Navigation.Roots)
                                {
                                    if (selectFileItem.Name.Value == ((BidFileIndexItem)root).Name.Value)
                                    {
                                        isParentNode = true;
                                        break;
                                    }
                                }
                                if (selectFileItem.FileId.Contains("AddOtherFile"))
                                {
                                    isParentNode = true;
                                }
                                if (!isParentNode)
                                {
                                    this.tlv_Navigation.SelectedIndex = i;
                                    return;
                                }
                            }
                            //如果被删除的节点下面没有文件项目了，将选中的节点设置为引用所选的父节点
                            this.tlv_Navigation.SelectedIndex = selectedIndex - 1;
                        }

                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("删除节点后刷新节点失败", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the tree is rebuilt and refreshed from the display list so the view
                // matches the data again.
                LogHelper.WriteLog("删除节点失败", ex);
                this.tlv_Navigation.RebuildAll(true);
                this.tlv_Navigation.RefreshObjects(bidFileListWithOperNode);
            }
        }

        /// <summary>
        /// Does nothing for a null item; errors are logged and rethrown wrapped so DelFile's outer
        /// handler runs.
        /// </summary>
        private void DeleteBidFileIndexItem(List<BidFileIndexItem> list, BidFileIndexItem bidFileIndexItem)
        {
            try
            {
                if (bidFileIndexItem == null)
                {
                    return;
                }

                RecursionFileId(list, bidFileIndexItem);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("删除节点失败！", ex);
                throw new Exception("删除节点失败！", ex);
            }
        }

        /// <summary>
        /// Walks the tree depth first comparing FileId; the first match at a level is removed and
        /// that level stops, but outer levels keep scanning their later siblings, which may remove
        /// another row with the same id.
        /// </summary>
        private void RecursionFileId(List<BidFileIndexItem> list, BidFileIndexItem bidFileIndexItem)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].FileId != bidFileIndexItem.FileId)
                {
                    if (list[i].BidFileIndexItemList.Count > 0)
                    {
                        RecursionFileId(list[i].BidFileIndexItemList, bidFileIndexItem);
                    }
                }
                else
                {
                    // Find uses the same condition, so it returns the first entry at this level
                    // with the matching id.
                    list.Remove(list.Find(x => x.FileId == bidFileIndexItem.FileId));
                    return;
                }
            }
        }

        /// <summary>
        /// The file to delete is chosen from the FileName extension; extensions not listed, and
        /// missing files, leave the disk unchanged, and errors are only logged.
        /// </summary>
        private void DelLocalFile(BidFileIndexItem bidFileIndexItem)
        {
            try
            {
                //删除PDF文件
                switch (Path.GetExtension(bidFileIndexItem.FileName).ToLower())
                {
                    // PDFs and converted documents are stored as FileId plus ".pdf", so a row with
                    // FileName "报价说明.pdf" deletes FileId.pdf.
                    case ".pdf":
                        File.Delete(Path.Combine(this.bidPath, bidFileIndexItem.FileId + ".pdf"));

                        break;
                    // These types were stored with their own extension after the FileId.
                    case ".jpg":
                    case ".png":
                    case ".xls":
                    case ".xlsx":
                        File.Delete(Path.Combine(this.bidPath, bidFileIndexItem.FileId + Path.GetExtension(bidFileIndexItem.FileName)));

                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("删除本地代码失败", ex);
            }
        }

        #endregion

        #region 组装数据

        /// <summary>
        /// 处理其他窗口传过来的消息
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private void RessiveMsg(BroadcastMsg msg)
        {
            //删除
            if (msg.Action.Equals(ActionTypeEnum.DeleteSignature))
            {
                // For a deletion, a signCount above zero marks the price row signed, a missing key
                // marks it unsigned, and a zero or unparsable count leaves the flag as it was.
                if (msg.ObjectData != null && msg.ObjectData is Dictionary<string, object>)
                {
                    var dic = msg.ObjectData as Dictionary<string, object>;
                    if (dic.ContainsKey("signCount") && dic["signCount"] != null)
                    {
                        int count = 0;
                        // TryParse leaves 0 for text that is not a number, which counts as no
                        // signature.
                        int.TryParse(dic["signCount"].ToString(), out count);
                        //已签章
                        if (count > 0)
                        {
                            priceFileItem.IsHaveSignature = "true";
                            SaveBidComposeFileIndexItemList();
                        }
                    }
                    else
                    {
                        priceFileItem.IsHaveSignature = "false";
                        SaveBidComposeFileIndexItemList();
                    }
                    this.tlv_Navigation.RefreshObject(priceFileItem);
                }
            }
            // 单位or个人签章
            else if (msg.Action.Equals(ActionTypeEnum.UnitOrPersonalSign))
            {
                // For a unit or personal signature, the flag is true only when signCount parses
                // above zero; otherwise it is false.
                if (msg.ObjectData != null && msg.ObjectData is Dictionary<string, object>)
                {
                    var dic = msg.ObjectData as Dictionary<string, object>;
                    if (dic.ContainsKey("signCount") && dic["signCount"] != null)
                    {
                        int count = 0;
                        int.TryParse(dic["signCount"].ToString(), out count);
                        //已签章
                        if (count > 0)
                        {
                            priceFileItem.IsHaveSignature = "true";
                            SaveBidComposeFileIndexItemList();
                        }
                        else  //否则未签章
                        {
                            priceFileItem.IsHaveSignature = "false";
                            SaveBidComposeFileIndexItemList();
                        }
                    }
                    else
                    {
                        priceFileItem.IsHaveSignature = "false";
                        SaveBidComposeFileIndexItemList();
                    }

                    this.tlv_Navigation.RefreshObject(priceFileItem);
                }
            }
            //扫描人员签章
            else if (msg.Action.Equals(ActionTypeEnum.ScanPersonSign))
            {
                if (msg.ObjectData != null && msg.ObjectData is Dictionary<string, object>)
                {
                    var dic = msg.ObjectData as Dictionary<string, object>;
                    // A scan-person message only redraws the price row, and only when it carries
                    // scanUserInfo and Data is "true" in any letter case.
                    if (dic.ContainsKey("scanUserInfo") && msg.Data != null && msg.Data.ToLower().Equals("true"))
                    {
                        ScanUserInfo userInfo = dic["scanUserInfo"] as ScanUserInfo;
                        this.tlv_Navigation.RefreshObject(priceFileItem);
                    }
                }
            }
        }

        /// <summary>
        /// 分发从签章窗口过来的消息
        /// </summary>
        /// <param name="message"></param>
        private void TransferMessage(object message)
        {
            // A "success" message, in any letter case, marks the last selected row unsigned and
            // saves the tree; other messages are ignored.
            if (message != null)
            {
                if (message.ToString().ToLower() == "success")
                {
                    selectBidFileItem.IsHaveSignature = "false";
                    SaveBidComposeFileIndexItemList();
                }
            }
        }

        /// <summary>
        /// 得到报价信息集合
        /// </summary>
        /// <returns></returns>
        public List<PriceModels.BidPriceInfo> GetBidPriceList()
        {
            // Returns null when the price XML does not exist, otherwise the list stored under
            // "bidPriceList".
            string path = Path.Combine(this.bidPath, SecondPriceHelper.PriceXmlName);
            if (!File.Exists(path))
            {
                return null;
            }
            else
            {
                List<PriceModels.BidPriceInfo> bidPriceList = new List<PriceModels.BidPriceInfo>();
                bidPriceList = XmlSerializerHelper.DeserializerFromFile<List<PriceModels.BidPriceInfo>>(path, "bidPriceList");
                return bidPriceList;
            }
        }

        /// <summary>
        /// 撤销报价后删除bidprice.xml文件，撤销时保存XML文件
        /// </summary>
        public void DelBidPriceFile()
        {
            // Errors while deleting are only logged, so the referenced data flow continues.
            try
            {
                string path = Path.Combine(this.bidPath, SecondPriceHelper.PriceXmlName);
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("引用上一次报价后删除之前的BidPrice文件失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 校验价格项
        /// </summary>
        /// <returns></returns>
        public bool CheckPriceData()
        {
            // Returns false when the price list has no data, when an empty or zero price is found
            // and configuration makes a price mandatory, when the user answers No, or on any
            // exception; otherwise true.
            try
            {
                string msg = "";
                List<PriceModels.BidPriceInfo> bidPriceList = GetBidPriceList();
                msg = "您好,您的报价信息为空，是否继续？";
                // i is the 1-based position of the current item, used in messages only when the
                // list holds more than one item.
                int i = 1;
                // Without data the user is sent to the price node to generate it first.
                if (!bidPriceList.IsHasData())
                {
                    FrmMessage.ShowModal("未找到报价文件，请合成预览【" + secondPriceInfoForBidder.OfferTitle + "】再继续！");
                    this.tlv_Navigation.SelectedIndex = this.tlv_Navigation.IndexOf(priceFileItem);
                    return false;
                }
                foreach (var item in bidPriceList)
                {
                    if ((item != null))
                    {
                        // Items whose PriceItem has an empty name are skipped.
                        if (!string.IsNullOrEmpty((string)item.PriceItem.Name))
                        {
                            if (string.IsNullOrEmpty((string)item.PriceItem.Value))
                            {
                                // With a mandatory price an empty value blocks at once; otherwise
                                // the user may choose to continue.
                                if (SystemConfigManager().GetAppSettingsIsMustPrice())
                                {
                                    msg = "您好,您的报价信息为空，不可以继续操作！";
                                    if (bidPriceList.Count > 1)
                                    {
                                        msg = "您好,您的第 " + i.ToString() + " 个报价信息为空，不可以继续！";
                                    }
                                    FrmMessage.ShowModal(msg);
                                    return false;
                                }
                                if (bidPriceList.Count > 1)
                                {
                                    msg = "您好,您的第 " + i.ToString() + " 个报价信息为空，是否继续？";
                                }
                                if (FrmMessage.Instance.ShowMessageBox(msg,
                                        FrmMessageType.YesNo) == DialogResult.No)
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                string price = (string)item.PriceItem.Value;
                                double intPrice;
                                // Text that is not a number parses as 0 and is treated like a zero
                                // price; with three items and the second at "0", the question
                                // names item 2.
                                double.TryParse(price, out intPrice);
                                if (intPrice == 0)
                                {
                                    msg = "您好,您的报价为0，是否继续？";
                                    if (SystemConfigManager().GetAppSettingsIsMustPrice())
                                    {
                                        msg = "您好,您的报价为0，不可以继续操作！";
                                        if (bidPriceList.Count > 1)
                                        {
                                            msg = "您好,您的第 " + i.ToString() + " 个报价为0，不可以继续！";
                                        }
                                        FrmMessage.ShowModal(msg);
                                        return false;
                                    }
                                    if (bidPriceList.Count > 1)
                                    {
                                        msg = "您好,您的第 " + i.ToString() + " 个报价为0，是否继续？";
                                    }
                                    if (FrmMessage.Instance.ShowMessageBox(msg,
                                            FrmMessageType.YesNo) == DialogResult.No)
                                    {
                                        return false;
                                    }
                                }
                            }

                        }
                    }
                    else
                    {
                        // A null item is treated like an empty price, with the same mandatory and
                        // confirmation rules.
                        if (SystemConfigManager().GetAppSettingsIsMustPrice())
                        {
                            msg = "您好,您的报价信息为空，不可以继续操作！";
                            if (bidPriceList.Count > 1)
                            {
                                msg = "您好,您的第 " + i.ToString() + " 个报价信息为空，不可以继续！";
                            }
                            FrmMessage.ShowModal(msg);
                            return false;
                        }
                        if (bidPriceList.Count > 1)
                        {
                            msg = "您好,您的第 " + i.ToString() + " 个报价信息为空，是否继续？";
                        }

                        if (FrmMessage.Instance.ShowMessageBox(msg, FrmMessageType.YesNo) == DialogResult.No)
                        {
                            return false;
                        }

                    }

                    i++;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("校验报价项错误：" + ex.Message);
                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// 判断是否可以离开报价
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private bool IsCanLeaveBidPrice(out string msg)
        {
            // Used before leaving the step: the plugin must have data, unsaved changes are saved
            // with a notice, the plugin document is closed, and the stored prices are validated.
            msg = string.Empty;
            if (!priceFileItem.Editor.IsHasData())
            {
                msg = secondPriceInfoForBidder.OfferTitle + "报价表未填写，请填写后再试。";
                return false;
            }

            if (priceFileItem.Editor != null)
            {
                IPluginInterfaceBase editor = priceFileItem.Editor as IPluginInterfaceBase;
                // Saving here invalidates the earlier signature, so the user is told to sign
                // again.
                if (editor.IsChangeData())
                {
                    FrmMessage.ShowModal("【" + secondPriceInfoForBidder.OfferTitle + "】内容已发生改变正在保存数据，数据保存完成后，请您重新签章。");
                    editor.SaveData();
                    this.tlv_Navigation.RefreshObject(priceFileItem);
                }
                // The plugin document is closed before validation, whether or not it was saved.
                editor.CloseDoc();
            }
            else
            {
                msg = "【" + secondPriceInfoForBidder.OfferTitle + "】编辑控件未找到，无法完成文件收集，请重新进入后再试。";
                return false;
            }

            //校验报价
            if (!this.CheckPriceData())
            {
                // "cancel" tells LeaveCurrentStep that CheckPriceData already informed the user,
                // so no second message is shown.
                msg = "cancel";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断是否可以关闭报价
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private bool IsCanCloseBidPrice(out string msg)
        {
            // Like the leave check but without price validation; a failed save asks whether to
            // close anyway.
            msg = string.Empty;
            if (!this.priceFileItem.Editor.IsHasData())
            {
                msg = secondPriceInfoForBidder.OfferTitle + "报价表未填写，请填写后再试。";
                return false;
            }

            if (this.priceFileItem.Editor != null)
            {
                IPluginInterfaceBase editor = priceFileItem.Editor as IPluginInterfaceBase;
                if (editor.IsChangeData())
                {
                    // Only changed data is saved; a successful save continues to closing the
                    // document.
                    bool rlt = editor.SaveData();

                    if (rlt == false)
                    {
                        // Yes closes the plugin document and allows closing; No returns "cancel"
                        // so no further message is shown.
                        DialogResult result = MessageBox.Show("是否确认关闭？", "警告",
                          MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                         if (result == DialogResult.Yes)
                        {
                            editor.CloseDoc();
                            return true;
                        }
                        msg = "cancel";
                        return false;
                    }
                }
                editor.CloseDoc();
            }
            else
            {
                msg = "【" + secondPriceInfoForBidder.OfferTitle + "】编辑控件未找到，无法完成文件收集，请重新进入后再试。";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 供上层调用，用于统一判断返回值
        /// </summary>
        /// <returns></returns>
        public bool InitData(string biddingDic, SecondPriceInfoForBidder secondPriceInfo)
        {
            // Must be called before the form loads: it supplies the folder and round information
            // that every path and lookup depend on.
            try
            {
                this.biddingDic = biddingDic;
                this.secondPriceInfoForBidder = secondPriceInfo;
                // Replaces the callback created in the constructor; a plugin already initialised
                // keeps the earlier one.
                transferMessage = new TransferMessageHandle(TransferMessage);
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
        /// 导入招标文件，刷新
        /// </summary>
        /// <returns></returns>
        public bool RefreshData()
        {
            // Rebuilds the tree from the stored file and rebinds it; the column getters from the
            // first load stay in place.
            try
            {
                this.CreateBidFileIndexTreeFile(false);
                this.SetupBidTree();
                this.InitTreeViewListShowState();
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化刷新报价窗口失败！", ex);
                FrmMessage.ShowModal("初始化刷新报价窗口失败！" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The following navigation members have empty bodies or return a fixed true; nothing is
        /// done for them on this form.
        /// </summary>
        public void InitView(bool isView = false) { }
        /// <summary>
        /// Returns false, with a logged and shown message unless the reason is "cancel", when the
        /// leave check fails; otherwise closes the preview PDF and returns true.
        /// </summary>
        public bool LeaveCurrentStep()
        {
            string msg;
            if (!this.IsCanLeaveBidPrice(out msg))
            {
                // "cancel" means the user was already asked or told, so nothing more is shown.
                if (msg != "cancel")
                {
                    LogHelper.WriteLog(msg);
                    FrmMessage.ShowModal(msg);
                }
                return false;
            }

            // The preview is closed only after the price checks pass, so a blocked leave keeps the
            // PDF open.
            if (pdfEditor != null)
            {
                pdfEditor.ClosePDFFile();
            }

            return true;
        }

        /// <summary>
        /// Same pattern as leaving, using the close check, which skips price validation.
        /// </summary>
        public bool CloseCurrentStep()
        {
            string msg;
            if (!this.IsCanCloseBidPrice(out msg))
            {
                if (msg != "cancel")
                {
                    LogHelper.WriteLog(msg);
                    FrmMessage.ShowModal(msg);
                }
                return false;
            }

            if (pdfEditor != null)
            {
                pdfEditor.ClosePDFFile();
            }

            return true;
        }

        /// <summary>
        /// Broadcast messages from the navigation host are ignored.
        /// </summary>
        public void ReceiveMessageEvent(StepNaviBroadMsg stepNaviBroadMsg)
        {
        }

        /// <summary>
        /// ClosePdfDoc, RestFactor and OpenPdfDoc do nothing; the preview PDF is closed in
        /// LeaveCurrentStep and CloseCurrentStep.
        /// </summary>
        public void ClosePdfDoc() { }
        public void RestFactor() { }
        public void OpenPdfDoc() { }
        /// <summary>
        /// Closing is never blocked here; FrmEdit_FormClosing handles the upload case.
        /// </summary>
        public bool FormCloseBefore()
        {
            return true;
        }


        /// <summary>
        /// No context menu is shown or hidden.
        /// </summary>
        public void HiddenContextMenu(Point MousePosition)
        {
        }

        /// <summary>
        /// Returns true without saving; price data is saved through the plugin in the leave and
        /// close checks.
        /// </summary>
        public bool SaveData()
        {
            return true;
        }
    }
}
