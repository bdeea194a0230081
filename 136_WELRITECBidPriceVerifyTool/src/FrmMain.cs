/*
 * Drives the bid price verification window. On load it rebuilds a "TBOL" working folder under
 * biddingDic and reads the price items from the index XML. It then writes one tree index entry per
 * item and shows those entries in the navigation tree. Selecting a row loads a price editor plugin
 * by reflection into the right-hand panel. The editor reports through transferMessage whether the
 * preview was composed, which sets IsCompound on the current item. "验证完毕" then turns that into
 * IsVerify "01" and rewrites priceFile, and closing the window offers to mark every item as
 * verified. bidPriceTableItemInfo and priceForm hold the current item and its editor between these
 * handlers.
 */
using WELRITEC.BaseModel;
using WELRITEC.EditorPlugins;
using WELRITEC.FormBase;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.PriceModels;
using Comm.Library.Log;
using Comm.Library.XML;
using ObjectListViewEx;
using SkinForm.FormUI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.BaseHelper;

namespace WELRITEC.BidPriceVerifyTool
{
    public partial class FrmMain : FrmSkin
    {
        /// <summary>
        /// Only read by GetPriceDic, where false sends IsSign "01"; both constructors leave it
        /// false.
        /// </summary>
        private bool isView = false;
        /// <summary>
        /// Price item for the row now selected. It is matched by PackId in the selection handler
        /// and then read by CopyFile, GetPriceDic, RefreshBtn, btnConfirm_Click and
        /// TransferMessage.
        /// </summary>
        private BidPriceTableItemInfo bidPriceTableItemInfo;
        /// <summary>
        /// Last tree row handled by the selection handler. Re-selecting the same row is ignored
        /// because the handler compares against this field.
        /// </summary>
        private BidFileIndexItem selectBidFileItem;
        /// <summary>
        /// Tree row whose Editor holds the live price form; RessiveMsg writes the signature flag
        /// onto it.
        /// </summary>
        private BidFileIndexItem priceFileItem;
        private readonly OpenFileDialog dg;
        private CtrlPDFPreview pdfEditor;
        private string packId;
        /// <summary>
        /// Path of the price index XML chosen in InitializePriceInfo. The confirm button and the
        /// closing handler later rewrite the whole list to this same path.
        /// </summary>
        private string priceFile;
        /// <summary>
        /// Root folder for pack folders; CopyFile creates pack subfolders here and the editor is
        /// initialised with a path under it.
        /// </summary>
        string biddingPath
        {
            get { return Path.Combine(biddingDic, ""); }
        }
        string bidPath
        {
            get { return Path.Combine(biddingDic, ""); }
        }
        /// <summary>
        /// Working folder that InitializePriceInfo deletes and rebuilds on every load through
        /// CopyFile("TBOL", false).
        /// </summary>
        string bidPathTBOL
        {
            get { return Path.Combine(biddingDic, "TBOL"); }
        }
        /// <summary>
        /// Tree index XML inside the TBOL folder, used when that folder exists; TreeXmlPath is the
        /// fallback at the root.
        /// </summary>
        string TreeXmlPathTBOL
        {
            get { return Path.Combine(bidPathTBOL, SecondPriceHelper.BidFileIndexTreeXmlName); }
        }
        string TreeXmlPath
        {
            get { return Path.Combine(bidPath, SecondPriceHelper.BidFileIndexTreeXmlName); }
        }
        /// <summary>
        /// Current editor plugin instance. It is replaced, and the old form disposed, each time a
        /// price row is selected.
        /// </summary>
        IPluginInterfaceBase priceForm = null;
        string biddingDic = "";
        /// <summary>
        /// Price items deserialized from priceFile. Items are matched by reference when their
        /// IsCompound or IsVerify flags are updated.
        /// </summary>
        List<BidPriceTableItemInfo> bidPriceTableItemInfoList = new List<BidPriceTableItemInfo>();
        /// <summary>
        /// Copies of the saved entries that the tree actually displays, so the tree does not hold
        /// the serialized objects.
        /// </summary>
        List<BidFileIndexItem> bidFileListWithOperNode = new List<BidFileIndexItem>();
        /// <summary>
        /// Entries written to the tree index XML, one per price item.
        /// </summary>
        List<BidFileIndexItem> bidFileSaveList = new List<BidFileIndexItem>();

        public FrmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// biddingDic must be given before Load runs, because every path property is built from it.
        /// </summary>
        public FrmMain(string biddingDic)
        {
            InitializeComponent();
            this.biddingDic = biddingDic;
            isView = false;                                                 //非预览
        }

        /// <summary>
        /// Order matters here. Price info must load first, since the tree is built from it.
        /// transferMessage must exist before LoadData, because LoadData's default selection can
        /// create an editor that is handed this delegate.
        /// </summary>
        private void FrmEdit_Load(object sender, EventArgs e)
        {
            if (!InitializePriceInfo())
            {
                LogHelper.WriteLog("未找到报价项，退出编辑窗口");
                FrmMessage.ShowModal("未找到报价项，请联系客服人员！");
                Close();
                return;
            }
            // Registers this form with the shared helpers so other code can reach the main window.
            BidFileMakerHelper.BidFileMakerMainForm = this;
            LoadHelper.ParentForm = this;
            transferMessage = new TransferMessageHandle(TransferMessage);
            LoadData();
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// When the user moves to a different row, this first lets the old editor save any changed
        /// data. It then records the new row, and for "BidPrice" rows it rebuilds a fresh editor
        /// and docks it in pnl_Edit. Any exception is only logged, so a failed load leaves the
        /// panel as it was or empty.
        /// </summary>
        private void tlv_Navigation_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tlv_Navigation.SelectedObject != null)                  //如果存在节点
                {
                    if (tlv_Navigation.SelectedObject != selectBidFileItem)   //如果选择的文件项和编辑的文件项不同
                    {
                        // The save prompt runs on the old editor before it is disposed below;
                        // reordering these steps would lose unsaved data.
                        if (priceForm != null)
                        {
                            if (priceForm.IsFillData() && priceForm.IsChangeData())
                            {
                                if (FrmMessage.Show("您填写了数据，是否要保存合成PDF文件？", "提示", FrmMessageType.QuestionYesNo) == DialogResult.Yes)
                                {
                                    priceForm.SaveData();
                                }
                            }
                        }
                        // Recorded even for rows that are not price rows, so clicking the same row
                        // again does nothing.
                        selectBidFileItem = (BidFileIndexItem)tlv_Navigation.SelectedObject;
                        if (selectBidFileItem.ChapterType.Equals("BidPrice"))  //如果选择的文件项是报价
                        {
                            // Links the tree row back to its price item. Rows built in
                            // CreateBidFileIndexTreeFile carry the item's PackId in PId.
                            bidPriceTableItemInfo = bidPriceTableItemInfoList.Find(obj => obj.PackId == selectBidFileItem.PId);
                            priceFileItem = selectBidFileItem;
                            // Both branches use the "TBOL" folder, so every editor works inside
                            // the same working folder.
                            if (bidPriceTableItemInfo != null && bidPriceTableItemInfo.PackId != null)
                            {
                                packId = "TBOL";
                            }
                            else
                            {
                                packId = "TBOL";
                            }
                            Form oldPriceUI = priceForm as Form;
                            if (oldPriceUI != null)
                            {
                                oldPriceUI.Dispose();
                                priceForm = null;
                            }
                            // Clearing Editor forces the reflection branch below to run, so a new
                            // editor instance is created on every selection.
                            priceFileItem.Editor = null;
                            if (priceFileItem.Editor == null)
                            {
                                // Loads the plugin assembly from disk and creates the editor by
                                // type name; the result is used only if it implements
                                // IPluginInterfaceBase.
                                Assembly ass = Assembly.LoadFrom(SecondPriceHelper.PriceDllPath);
                                object _obj = ass.CreateInstance("WELRITEC.BidPrice.FrmPrice");                   //利用反射创建投标人报价表对象
                                if (_obj != null)
                                {
                                    IPluginInterfaceBase _report = _obj as IPluginInterfaceBase;             //保存投标人报价表对象
                                    if (_report != null)
                                    {
                                        priceForm = _report;
                                        priceFileItem.Editor = priceForm;
                                        // The editor receives the TBOL folder, the row, the
                                        // settings from GetPriceDic, the transferMessage callback
                                        // and the row's FileId. If InitData returns false, only
                                        // DialogResult is set to Cancel and loading continues.
                                        if (!priceForm.InitData(Path.Combine(biddingPath, packId), priceFileItem, GetPriceDic(), transferMessage, priceFileItem.FileId))
                                        {
                                            this.DialogResult = DialogResult.Cancel;
                                        }
                                        // The subscription is made on the new instance only, after
                                        // the old form was disposed above.
                                        priceForm.ReceiveMessage += RessiveMsg;                              //合成pdf文件回调函数
                                    }
                                }
                            }
                            var priceUI = priceFileItem.Editor as Form;
                            pnl_Edit.Controls.Clear();
                            // A Form must stop being top-level before it can be added as a child
                            // control of a panel.
                            priceUI.TopLevel = false;
                            priceUI.TopMost = false;
                            priceUI.Visible = true;
                            priceUI.Dock = DockStyle.Fill;
                            pnl_Edit.Controls.Add(priceUI);
                            RefreshBtn();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message ?? "");
            }
        }

        /// <summary>
        /// Returns false when the row under the mouse is empty or is a root node, and true
        /// otherwise. It reads MouseMoveHitTest, not the OlvHit argument.
        /// </summary>
        private bool tlv_Navigation_BeforeSelectedIndexChanged(object sender, object OlvHit)
        {
            BidFileIndexItem selectItem = tlv_Navigation.MouseMoveHitTest.RowObject as BidFileIndexItem; 
            if (selectItem == null || selectItem.IsRootNode)                //控制树节点切换
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            //创建索引文件
            CreateBidFileIndexTreeFile();
            //设置树
            SetupBidTree();
            //设置列
            SetupBidColumn();
            //初始化显示状态
            InitTreeViewListShowState();
        }

        /// <summary>
        /// Sets up the name column: every row shows the "price.png" icon, and the text comes from
        /// the row's Name, or null for objects that are not BidFileIndexItem.
        /// </summary>
        private void SetupBidColumn()
        {
            try
            {
                //根据操作类型获取不同的文本颜色和小图标
                FlagRendererEx flagRender = new FlagRendererEx() ;
                flagRender.Add(SysImageListHelper.OperTypes.Delete, Properties.Resources.bidFileDelete, SecondPriceHelper.deleteStr, Color.Black);
                flagRender.Add(SysImageListHelper.OperTypes.Add, Properties.Resources.Add, SecondPriceHelper.ImportResponseStr, Color.Black); //应答文件
                flagRender.Add(SysImageListHelper.OperTypes.Import, Properties.Resources.Import, SecondPriceHelper.ImportStr, Color.Black);
                SysImageListHelper imageListHelper = new SysImageListHelper(tlv_Navigation) ;

                olvColName.ImageGetter = delegate (Object x)
                {
                    return imageList1.Images["price.png"];
                };
                //设置文件名和导入状态的文本列
                olvColName.AspectGetter = delegate (Object x)
                {
                    BidFileIndexItem item = x as BidFileIndexItem;
                    if (item != null)
                    {
                        return item.Name;
                    }
                    return null;
                };
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("设置文件列表列失败", e);
            }
        }

        /// <summary>
        /// 初始化树形列表的显示状态
        /// </summary>
        private void InitTreeViewListShowState()
        {
            // Clears any rows already shown so that reloading does not stack objects, then binds
            // the display copies, expands them and selects the default row.
            if (BaseModel.BidFile.BaseCommonHelper.IsHasData(tlv_Navigation.Objects))
            {
                tlv_Navigation.ClearObjects(); 
            }
            tlv_Navigation.SetObjects(bidFileListWithOperNode);
            tlv_Navigation.ExpandAll();
            // Setting the index selects that row, which lets the selection handler load the first
            // editor without a click.
            tlv_Navigation.SelectedIndex = GetDefaultSelectedIndex();
        }


        /// <summary>
        /// Returns 0, the first row, whenever the price list exists, and -1 (no selection) when it
        /// is null.
        /// </summary>
        private int GetDefaultSelectedIndex()
        {
            int index = -1;
            if (bidPriceTableItemInfoList != null)
            {
                index = 0;//第一个文档
            }
            return index;
        }

        /// <summary>
        /// 设置树
        /// </summary>
        private void SetupBidTree()
        {
            try
            {
                // A node is expandable only when its child list has entries; for example, a node
                // with 0 children shows no expander.
                tlv_Navigation.CanExpandGetter = delegate (Object x)
                {
                    BidFileIndexItem node = x as BidFileIndexItem;
                    if (node != null)
                    {
                        return node.BidFileIndexItemList.Count == 0 ? false : true;
                    }
                    return false;
                };
                // Children are returned only for nodes with an empty PId. Entries built here carry
                // a PackId, so any that have one are shown with no children even if their list is
                // filled.
                tlv_Navigation.ChildrenGetter = delegate (Object x)
                {
                    BidFileIndexItem node = x as BidFileIndexItem;
                    if (node != null)
                    {
                        if (string.IsNullOrEmpty(node.PId))
                        {
                            return node.BidFileIndexItemList;
                        }
                    }
                    return new ArrayList();
                };
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("文件列表设置树失败", e);
            }
        }

        /// <summary>
        /// 创建索引文件
        /// </summary>
        private void CreateBidFileIndexTreeFile()
        {
            tlv_Navigation.TreeColumnRenderer = treeRenderer1;
            treeRenderer1.IsShowLines = false;
            bidFileSaveList = new List<BidFileIndexItem>();
            bidFileListWithOperNode = new List<BidFileIndexItem>();
            LogHelper.WriteLog("创建索引文件" + TreeXmlPath);
            //添加标段节点
            foreach (var bi in bidPriceTableItemInfoList)
            {
                bidFileSaveList.Add(new BidFileIndexItem()
                {
                    Name = bi.Name,
                    Type = "BidPrice",
                    ChapterType = "BidPrice",
                    IsHaveSignature = "false",
                    IsHaveWaterMark = "false",
                    FileId = Guid.NewGuid().ToString("N"),
                    FileName = "BidPriceVerify.pdf",
                    PId = bi.PackId,
                });

            }
            // The index goes into the TBOL folder when that folder exists; InitializePriceInfo
            // normally has just recreated it.
            if (Directory.Exists(bidPathTBOL))
            {
                //构建索引文件
                XmlSerializerHelper.SerializerToFile<List<BidFileIndexItem>>(bidFileSaveList, "bidFileItemList", TreeXmlPathTBOL);
            }
            else
            {
                XmlSerializerHelper.SerializerToFile<List<BidFileIndexItem>>(bidFileSaveList, "bidFileItemList", TreeXmlPath);
            }

            // Each display copy gets the original's child entries appended by reference, so the
            // children are shared between the two lists.
            foreach (var bi in bidFileSaveList)
            {
                var biTemp = BidFileIndexItem.DeepCopyByReflect(bi);
                foreach (var bi_child in bi.BidFileIndexItemList)
                {
                    biTemp.BidFileIndexItemList.Add(bi_child);
                }
                bidFileListWithOperNode.Add(biTemp);
            }
        }

        /// <summary>
        /// 复制文件到对应包
        /// </summary>
        /// <param name="packId"></param>
        private void CopyFile(string packId, bool isCopy = true)
        {
            try
            {
                string packPath = Path.Combine(biddingPath, packId);
                if (isCopy)
                {
                    if (string.IsNullOrEmpty(bidPriceTableItemInfo.IsVerify)||bidPriceTableItemInfo.IsVerify=="00")
                    {
                        LogHelper.WriteLog(bidPriceTableItemInfo.PackName + "没有验证");
                        //当次不该标段未进入验证界面时，删除该验证工具对应文件夹下的内容，防止进入对应界面且没有进行其他操作时
                        //仍然可以在没有更改的情况下解锁下一个标段
                        if (Directory.Exists(packPath))//清理资源
                        {
                            DirectoryInfo deleteDir = new DirectoryInfo(packPath);
                            deleteDir.Delete(true);
                        }
                    }
                    
                }
                else
                {
                    if (Directory.Exists(packPath))//清理资源
                    {
                        DirectoryInfo deleteDir = new DirectoryInfo(packPath);
                        deleteDir.Delete(true);
                    }
                }
                // Copying happens only when the folder is missing, so a verified pack kept in copy
                // mode keeps its existing contents.
                if (!Directory.Exists(packPath))
                {
                    LogHelper.WriteLog("开始Copy招标文件到：" + packId);
                    Directory.CreateDirectory(packPath);
                    // The folder list is read after packPath was created, which is why packPath
                    // itself is skipped in the loop below.
                    string[] folderList = Directory.GetDirectories(biddingPath);
                    if (File.Exists(Path.Combine(biddingPath, "BidPriceTableIndex.xml")))
                    {
                        File.Copy(Path.Combine(biddingPath, "BidPriceTableIndex.xml"), Path.Combine(packPath, "BidPriceTableIndex.xml"), true);
                    }
                    foreach (string item in folderList)
                    {
                        if (item.Equals(packPath))
                        {
                            continue;
                        }
                       // Of the root subfolders, only "BidOpeningList" is copied. Its own files,
                       // and the files one level down in each of its subfolders, are flattened
                       // into one target folder. Deeper levels are not copied, and on equal names
                       // the later copy overwrites the earlier.
                       if (item.Equals(Path.Combine(biddingPath, "BidOpeningList")))
                        {
                            //复制招标文件文件包下的开标一览表
                            string[] subFoders = Directory.GetDirectories(item);
                            string[] fileList = Directory.GetFiles(item);
                            if (!Directory.Exists(Path.Combine(packPath,"BidOpeningList")))
                            {
                                Directory.CreateDirectory( Path.Combine(packPath, "BidOpeningList"));
                            }
                            foreach (var subFder in subFoders)
                            {
                                string[] SubfileList = Directory.GetFiles(subFder);
                                foreach (var subFile in SubfileList)
                                {
                                    LogHelper.WriteLog("开始复制：" + Path.GetFileName(subFile));
                                    File.Copy(subFile, Path.Combine(Path.Combine(packPath, "BidOpeningList"), Path.GetFileName(subFile)), true);
                                    LogHelper.WriteLog("复制完成");
                                }
                            }
                            foreach (var fInfo in fileList)
                            {
                                LogHelper.WriteLog("开始复制：" + Path.GetFileName(fInfo));
                                File.Copy(fInfo, Path.Combine(Path.Combine(packPath, "BidOpeningList"), Path.GetFileName(fInfo)), true);
                                LogHelper.WriteLog("复制完成");
                            }
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so a copy that stops partway leaves a partial folder
                // behind.
                LogHelper.WriteLog("复制文件异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 初始化报价项目信息
        /// </summary>
        private bool InitializePriceInfo()
        {
            CopyFile("TBOL", false);
            if (Directory.Exists(bidPathTBOL))
                priceFile = Path.Combine(bidPathTBOL, SecondPriceHelper.BidPriceTableIndexXmlName);
            else
                priceFile = Path.Combine(bidPath, SecondPriceHelper.BidPriceTableIndexXmlName);
            if (System.IO.File.Exists(priceFile))
            {
                LogHelper.WriteLog("查找报价项");
                bidPriceTableItemInfoList = XmlSerializerHelper.DeserializerFromFile<List<BidPriceTableItemInfo>>(priceFile, "BidPriceTableInfoList");
                return bidPriceTableItemInfoList != null;
            }
            else
            {
                LogHelper.WriteLog("BMSP001");
                return false;
            }
        }

        /// <summary>
        /// 获取报价数据
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetPriceDic()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (bidPriceTableItemInfo == null || bidPriceTableItemInfo.PriceTableType == null)
            {

                dic.Add("PriceTableType", "01");
            }
            else
            {
                dic.Add("PriceTableType", bidPriceTableItemInfo.PriceTableType);
            }
            dic.Add("IsHasBill", false.ToString());
            dic.Add("BidPath", Path.Combine(bidPath, "TBOL"));
            dic.Add("PackId", bidPriceTableItemInfo.PackId);
            dic.Add("PackCode", "");
            dic.Add("TenderNo", "");
            dic.Add("TenderNoNumber", "");
            dic.Add("OrganizationName", "");
            dic.Add("isPack", "01");
            dic.Add("IsSign", isView ? "00" : "01");
            return dic;
        }
        /// <summary>
        /// Handles only the SignatureSecret action. When Data converts to true, the row is marked
        /// as signed; a false value never clears an earlier true.
        /// </summary>
        private void RessiveMsg(BroadcastMsg msg)
        {
            if (msg.Action.Equals(ActionTypeEnum.SignatureSecret))
            {
                bool isSign = Convert.ToBoolean(msg.Data);
                if (isSign)
                {
                    priceFileItem.IsHaveSignature = "true";                 //是否进行签章
                }
            }
        }
        /// <summary>
        /// Callback that the editor uses to report a preview result. "success" or "failed", in any
        /// letter case, sets IsCompound to "01" or "00" on the current item, found by reference.
        /// Any other message is ignored, and the flag is held in memory until the confirm button
        /// saves the list.
        /// </summary>
        private void TransferMessage(object message)
        {
            try
            {
                if (message != null)
                {
                    if (message.ToString().ToLower() == "failed" || message.ToString().ToLower() == "success")
                    {
                        foreach (var bidPrice in bidPriceTableItemInfoList)
                        {
                            if (bidPrice == bidPriceTableItemInfo)
                            {
                                if (message.ToString().ToLower() == "failed")
                                {
                                    bidPrice.IsCompound = "00";
                                    LogHelper.WriteLog("标段：[" + bidPrice.PackName + "][" + bidPrice.PackId + "]合成预览失败");
                                }
                                else if (message.ToString().ToLower() == "success")
                                {
                                    bidPrice.IsCompound = "01";
                                    LogHelper.WriteLog("标段：[" + bidPrice.PackName + "][" + bidPrice.PackId + "]合成预览成功");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("验证失败:" + e.Message);
            }
        }
        /// <summary>
        /// Created in Load and handed to each editor through InitData; TransferMessage is its
        /// target.
        /// </summary>
        public TransferMessageHandle transferMessage;
        private Panel pnl_Edit;
        private Panel pnl_Top;

        private TreeRendererEx treeRenderer1;
        private ImageList imageList1;
        public TreeListView tlv_Navigation;
        private OLVColumn olvColName;
        private PictureBox pictureBox1;
        private Comm.Controls.VCL.PanelRound pnlSignUpSummary;
        private Label labMemo;
        private Button btnConfirm;
        private OLVColumn olvIsVerify;

        /// <summary>
        /// 刷新验证工具的控件
        /// </summary>
        private void RefreshBtn()
        {
            if (bidPriceTableItemInfo == null||bidPriceTableItemInfo.IsVerify == null)//默认显示验证按钮控件
            {
                btnConfirm.Visible = true;
                btnConfirm.Text = "验证完毕";
            }
            else if (bidPriceTableItemInfo.IsVerify.Equals("00"))
            { 
                btnConfirm.Visible = true;
                btnConfirm.Text = "验证完毕";
            }
            else if (bidPriceTableItemInfo.IsVerify.Equals("01")) 
            { 
                btnConfirm.Visible = false;
            }
        }

        /// <summary>
        /// 验证按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                if (bidPriceTableItemInfo == null)
                {
                    return;
                }
                else
                {
                    if (!string.IsNullOrEmpty(bidPriceTableItemInfo.IsVerify) && bidPriceTableItemInfo.IsVerify == "01")
                    { 
                        FrmMessage.ShowModal("标段：【" + bidPriceTableItemInfo.PackName + "】已验证成功！");
                        return;
                    }
                    else if (string.IsNullOrEmpty(bidPriceTableItemInfo.IsCompound) || bidPriceTableItemInfo.IsCompound == "00")
                    {
                        FrmMessage.ShowModal("请合成预览，确认无误后再点击“验证完毕”按钮！");
                        return;
                    }
                    if (bidPriceTableItemInfo.IsCompound.Equals("01"))
                    {
                        foreach (var bidPrice in bidPriceTableItemInfoList)
                        {
                            if (bidPrice == bidPriceTableItemInfo)
                            {
                                bidPrice.IsVerify = "01";
                                LogHelper.WriteLog("标段：[" + bidPrice.PackName + "][" + bidPrice.PackId + "]验证成功");
                            }

                        }
                        XmlSerializerHelper.SerializerToFile(bidPriceTableItemInfoList, "BidPriceTableInfoList", priceFile);
                    }
                }
                RefreshBtn(); 
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("验证失败:" + ex.Message);
            }
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stays true only when every item has IsVerify set to a value other than "00". For
            // example, with items "01" and null, the loop stops at the second item and the prompt
            // below appears.
            bool hasNotVerify = true;
            foreach (var bidPrice in bidPriceTableItemInfoList)
            {
                if (string.IsNullOrEmpty(bidPrice.IsVerify) || bidPrice.IsVerify == "00")
                {
                    hasNotVerify = false;
                    break;
                }
            }
            // Closing is never cancelled here. The prompt only decides whether every item,
            // including ones never opened, is marked "01" and saved before the window closes.
            if (!hasNotVerify) //如果没有验证完毕关闭窗体进行确认是否已经验证完毕
            {
                if (FrmMessage.Show("是否验证完毕？", "提示", FrmMessageType.QuestionYesNo) == DialogResult.Yes)
                {
                    try
                    {
                        if (bidPriceTableItemInfoList == null)
                        {
                            return;
                        }
                        else
                        {
                            foreach (var bidPrice in bidPriceTableItemInfoList)
                            {
                                bidPrice.IsVerify = "01";
                                LogHelper.WriteLog("标段：[" + bidPrice.PackName + "][" + bidPrice.PackId + "]验证成功");
                            }
                            XmlSerializerHelper.SerializerToFile(bidPriceTableItemInfoList, "BidPriceTableInfoList", priceFile);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("验证失败:" + ex.Message);
                    }
                }
                else
                {
                    LogHelper.WriteLog("关闭窗体:未确认验证");
                }
            }
            else
            {
                LogHelper.WriteLog("关闭窗体");
            }
        }
    }
}
