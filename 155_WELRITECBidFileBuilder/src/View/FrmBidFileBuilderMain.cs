/*
 * Runs the bid-file building step: a document tree (cbfTree) on the left, a panel in the middle
 * that hosts each node's editor plugin (pnlShow), and a right-hand tool bar with a "fill" panel
 * for the editor's extra form and a "bind" panel for the factor control. Selecting a node goes
 * through ShowFile and LoadItemPluginInfo, which build or reuse the node's editor, and editors
 * answer through TransferMessage (plain strings) and ReveivePluginMsg (BroadcastMsg).
 * LeaveCurrentStep checks every node. It then merges each root's children into one PDF through
 * ComposePdf and CreateRootNodeAndAppendFile, and afterwards merges factors when isFactorChange is
 * set. Most UI work is passed through BaseCommonHelper.ControlInvoke on
 * BidFileMakerHelper.BidFileMakerMainForm, and currentBidFileIndexItem is the state shared by the
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

//框架类
using Comm.Controls.VCL;
using ObjectListViewEx;
using WELRITEC.SetpNaviPlugins;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseHelper;
using WELRITEC.BidFileBuilder.View.Controls;
using WELRITEC.FrmMessageBox;

//工具类
using WELRITEC.EditorPlugins;
using Comm.Library.Log;
using WELRITEC.EditorHelper.Controller;
using WELRITEC.BidFileBuilder.Common;
using WELRITEC.BidFileBuilder.Controller;
using WELRITEC.FormBase.Common;
using WELRITEC.BidFileBaseData.Controller;
using WELRITEC.BidFileBaseData;
using Comm.Library.XML;
using Comm.Library.AsposeHelper;
using Aspose.Pdf;


namespace WELRITEC.BidFileBuilder.View
{
    /// <summary>
    /// 投标文件制作工具主窗口
    /// </summary>
    public partial class FrmBidFileBuilderMain : Form, ISetpNaviPluginInterfaceBase//显示界面FormBase
    {
     
        /// <summary>
        /// 当前选中的节点 
        /// 当选中的节点变更时会触发SelectChange事件，同时更新当前选中的节点
        /// </summary>
        public BidFileIndexItem currentBidFileIndexItem = null;
   
        #region ---响应左侧选中节点改变操作---
        /// <summary>
        /// Callback type that ctrlFactorAndResp1 raises when the chapter bound to a factor changes.
        /// The Shown handler wires it to FactorChange, which only raises isFactorChange.
        /// </summary>
        public delegate void FactorChangeHandle();
        #endregion

        #region ---修改文件选中项---

        /// <summary>
        /// Callback type that the tree calls with the newly selected node. The Shown handler wires
        /// it to ChangeCurrentFile, which refreshes the factor panel for that node.
        /// </summary>
        public delegate void ChangeCurrentFileHandle(BidFileIndexItem bii);

        #endregion

        #region ---切换文件时查询响应文件内容节点跳转---

        /// <summary>
        /// Callback type the factor control uses to ask for the page shown in the current editor.
        /// It is wired to CurrentFilePageNum, which returns -1 when there is no page to report.
        /// </summary>
        public delegate int CurrentFilePageNumHandle();

        #endregion

        public  delegate void ShowPageNumHandle(int pageNum);

        #region ---滚动条跨行动滚动显示---
        public const int WM_MOUSEMOVE = 0x0200;//200  

        public const int WM_MOUSELEAVE = 0x02A3;//675  
        #endregion

  

        #region --- 解决右键菜单乱飘问题
     
        /// <summary>
        /// Created by InitializeCtrlFactroAndResp in the constructor, not by the designer, so it
        /// stays null while InitializeComponent runs; the SizeChanged handler checks for that. It
        /// is hosted in pnlRespContent, and pnlRResp_Click and the bind button add it back if it
        /// has been removed.
        /// </summary>
        public CtrlFactorAndResp ctrlFactorAndResp1;

        /// <summary>
        /// Forwards the factor control's button rectangle, so HiddenContextMenu can test a click
        /// point without reaching into the child control; it needs ctrlFactorAndResp1 to exist.
        /// </summary>
        public System.Drawing.Rectangle RFButtonRectangle
        {
            get
            {
                return ctrlFactorAndResp1.RFButtonRectangle;
            }
        }
        public System.Drawing.Rectangle RFSearchRectangle
        {
            get
            {
                return ctrlFactorAndResp1.RFSearchRectangle;
            }
        }
        #endregion

        #region --- 清空区域 ---

        public delegate void OpenBlankPageCleanHandle();

        #endregion

        #region ---切换文档项查询响应查看节点---
        /// <summary>
        /// Callback type that receives a page number from the factor control. It is wired to
        /// ShowFileByRespItem, which passes the page on to the tree.
        /// </summary>
        public delegate void ShowFileByRespItemHandle(int pageNum);
        #endregion

        #region ---投标价格文件查询---

        public delegate void OpenFrmPriceHandle(bool showForm = true);

        #endregion

        /// <summary>
        /// Backing field for IsHaveMainFunctions; it starts as true, and nothing in this class
        /// changes it except the property setter.
        /// </summary>
        private bool isHaveMainFunctions = true;

        public delegate void OpenBillHandle(BidFileIndexItem bii = null);

        public delegate void OpenDllHandle(object o, string pluginName, string dName, List<string> paras);

        #region ---在某个章节中添加文件---

        

        public delegate void ImportFileHandle(string text, bool show, string filePath);

        #endregion

        public delegate void HideTipHandle();

        #region --投标性质状态时刷新响应状态

        public delegate void InitFactorRespItemHandle();
        #endregion

        public delegate void SaveBillHandle();

        public delegate void SavePriceHandle();

        #region ---改变TreeView.enabledChange---

        public  delegate void SetTreeviewEnabledHandle(bool trueOrFalse);

        public SetTreeviewEnabledHandle setTreeviewEnabled;

        #endregion

        #region---关闭pdf编辑器---

        /// <summary>
        /// Callback type the tree uses to ask for all open editors to be closed. The Shown handler
        /// wires it to ClosePdfDoc.
        /// </summary>
        public delegate void ClosePDFEditorHandle();

        #endregion

        /// <summary>
        /// 文件编辑器的回调方法
        /// </summary>
        public  EditorPlugins.TransferMessageHandle 
            transferMessage;
        string evalMemo = "";
        /// <summary>
        /// Raised by FactorChange and at the start and end of CreateRootNodeAndAppendFile. While it
        /// is true, LeaveCurrentStep broadcasts ChangePrice, calls MergeFactor and reopens the root
        /// editors, then clears it, so that work runs once per change.
        /// </summary>
        bool isFactorChange = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmBidFileBuilderMain()
        {
            LogHelper.WriteLog("加载FrmBidFileBuilderMain界面控件开始");
            // InitializeComponent must come first, because InitializeCtrlFactroAndResp adds the
            // factor control to pnlRespContent and that panel only exists afterwards.
            InitializeComponent();
            LogHelper.WriteLog("加载FrmBidFileBuilderMain界面控件结束");
            InitializeCtrlFactroAndResp();
        
            //往事件的委托中注册方法
            transferMessage = new TransferMessageHandle(TransferMessage);
            // Installs a static hook on DataCheckController so its checks can select a node in
            // this window's tree. Because the field is static, a second instance of this form
            // would replace the first one's hook.
            DataCheckController.ShowItem = new DataCheckController.ShowItemHandle(ShowItem);
        }

        #region ---初始化下方评审指标和评审响应窗体----

        /// <summary>
        /// Builds the factor control in code and docks it to fill pnlRespContent. The designer
        /// creates that panel hidden, so the control only appears once the bind view or
        /// pnlRResp_Click shows the panel. CurrentMainFormSize starts at zero until
        /// FrmBidFileBuilderMain_SizeChanged sets it.
        /// </summary>
        private void InitializeCtrlFactroAndResp()
        {
            this.ctrlFactorAndResp1 = new WELRITEC.BidFileBuilder.View.Controls.CtrlFactorAndResp();
            this.pnlRespContent.Controls.Add(this.ctrlFactorAndResp1);

            this.ctrlFactorAndResp1.BackColor = System.Drawing.Color.White;
            this.ctrlFactorAndResp1.CurrentMainFormLocation = new System.Drawing.Point(0, 0);
            this.ctrlFactorAndResp1.CurrentMainFormSize = new System.Drawing.Size(0, 0);
            this.ctrlFactorAndResp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlFactorAndResp1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlFactorAndResp1.Location = new System.Drawing.Point(0, 0);
            this.ctrlFactorAndResp1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlFactorAndResp1.Name = "ctrlFactorAndResp1";
            this.ctrlFactorAndResp1.Size = new System.Drawing.Size(304, 612);
            this.ctrlFactorAndResp1.TabIndex = 1;
        }
        #endregion

        #region ---初始化数据
        /// <summary>
        /// 主窗口的初始化方法
        /// 读目录树对应的pXml，复原文档目录树结构
        /// </summary>
        public bool InitData(bool isSelectFristIndexItem)
        {
            // Loading is delegated to cbfTree.Init through Init. Any exception is logged and shown
            // in a modal box, and false is returned instead of being thrown, so callers only need
            // to check the result.
            try
            {
                Init(isSelectFristIndexItem);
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
        /// 展示界面
        /// </summary>
        public void InitView(bool isView = false)
        {

        }


        #endregion

        #region ---离开当前步骤处理----

        /// <summary>
        /// 离开当前步骤时的处理
        /// 判断当前 投标文件节点树是否都已完善
        /// </summary>
        /// <returns>离开当前步骤是否合法：true，合法；false，不合法</returns>
        public bool LeaveCurrentStep()
        {
            #region 检查关联节点是否添加相关文档

            // A root whose child list exists but is empty stops the step with a message naming
            // that root. A root whose list is null is not caught here.
            foreach (BidFileIndexItem firstLeveItem in BidFileIndexHelper.BidFileIndexItemList)
            {
                if (firstLeveItem.BidFileIndexItemList != null && firstLeveItem.BidFileIndexItemList.Count == 0)
                {
                    WELRITEC.FrmMessageBox.FrmMessage.ShowModal(string.Format("{0}下未导入文件，请导入文件后再继续。", firstLeveItem.Name));
                    return false;
                }
            }

            #endregion

            #region 基础数据检查

            //重新上传基础数据时有删除部分页签投标文件信息
            //需要根据已删除的页签重新添加节点信息
            bool isSuccessBidFileIndexItemList = DataCheckController.CheckConstraintsItem();
            // Each base-data check stops the step on its first failure without building a message
            // here; only the node check below collects every failing node before reporting.
            if (!isSuccessBidFileIndexItemList)
            {
                return false;
            }

            bool project = DataCheckController.IsProjectManagerFill();
            if (!project)
            {
                return false;
            }

            #endregion
            
            #region 各节点信息填写检查
            // Keyed by root name with the list of unfinished items under that root. Because the
            // keys are names, two roots with the same name would make Add throw.
            Dictionary<string, List<BidFileIndexItem>> dicIsNotComplete = new Dictionary<string, List<BidFileIndexItem>>();
            // The two modes gather the items to check differently: by-folder mode asks each root
            // through GetFileIndexItemsByOperType with an empty filter, while the other mode
            // checks only the root's direct children.
            if (Consts.CollectFileMethod == CollectFileMethodEnum.By_Folder)
            {
                //先添加填写完成项
                foreach (BidFileIndexItem firstLeveItem in BidFileIndexHelper.BidFileIndexItemList)
                {
                    List<BidFileIndexItem> lstNoCompleteItem = new List<BidFileIndexItem>();
                    List<BidFileIndexItem> fileIndexItemList = firstLeveItem.GetFileIndexItemsByOperType("");
                    foreach (BidFileIndexItem item in fileIndexItemList)
                    {
                        bool isStoreBidFileIndexItem = false;
                        // The flag is true only for the node currently open in the editor, so
                        // IsNodeFinish can tell that item apart from the others; the root node
                        // never gets it.
                        if (this.currentBidFileIndexItem != null && !this.currentBidFileIndexItem.IsRootNode && this.currentBidFileIndexItem.Id == item.Id)
                        {
                            isStoreBidFileIndexItem = true;
                        }
                        bool isComplete = DataCheckController.IsNodeFinish(item, MainOperType.b_做好标书, isStoreBidFileIndexItem);

                        //防止误删除未添加文档的节点的情况
                        if (!isComplete )
                        {
                            lstNoCompleteItem.Add(item);
                        }
                    }
                    //如果有未添加文件的节点则添加到dic中
                    if (lstNoCompleteItem.Count > 0)
                    {
                        dicIsNotComplete.Add(firstLeveItem.Name, lstNoCompleteItem);
                    }
                }
            }
            else
            {
                //先添加填写完成项
                foreach (BidFileIndexItem firstLeveItem in BidFileIndexHelper.BidFileIndexItemList)
                {
                    List<BidFileIndexItem> lstNoCompleteItem = new List<BidFileIndexItem>();
                    foreach (BidFileIndexItem item in firstLeveItem.BidFileIndexItemList)
                    {
                        bool isStoreBidFileIndexItem = false;
                        if (this.currentBidFileIndexItem != null && !this.currentBidFileIndexItem.IsRootNode && this.currentBidFileIndexItem.Id == item.Id)
                        {
                            isStoreBidFileIndexItem = true;
                        }
                        bool isComplete = DataCheckController.IsNodeFinish(item, MainOperType.b_做好标书, isStoreBidFileIndexItem);

                        //防止误删除未添加文档的节点的情况
                        if (!isComplete)
                        {
                            lstNoCompleteItem.Add(item);
                        }
                    }
                    //如果有未添加文件的节点则添加到dic中
                    if (lstNoCompleteItem.Count > 0)
                    {
                        dicIsNotComplete.Add(firstLeveItem.Name, lstNoCompleteItem);
                    }
                }
            }

            // The collected dictionary is handed to BillSpecialCheck before its count is tested,
            // so whatever that call leaves in it decides whether the step is blocked.
            MainController.BillSpecialCheck(dicIsNotComplete);

            if (dicIsNotComplete.Count > 0)
            {
                // The message has, for each root, a heading line followed by the unfinished node
                // names in brackets, one per line, grouped in the order OperType "01", "02", "03",
                // then any other type. Example: under root A, item X with "03" and item Y with
                // "01" print as the heading, then [Y], then [X].
                string strIsNotCompleteTip = String.Empty;
                foreach (var one in dicIsNotComplete)
                {
                    List<BidFileIndexItem> lstChildStoreBii = one.Value;
                    string strStore = string.Empty;
                    string strReplace = string.Empty;
                    string strFill = string.Empty;
                    string strOutput = string.Empty;
                    foreach (var item in lstChildStoreBii)
                    {
                        // Null entries in a list are skipped rather than printed.
                        if (item != null)
                        {
                            switch (item.OperType)
                            {
                                case "01":
                                    {
                                        strStore = strStore + "[" + item.Name.Value + "]" + Environment.NewLine;
                                        break;
                                    }
                                case "02":
                                    {
                                        strReplace = strReplace + "[" + item.Name.Value + "]" + Environment.NewLine;

                                        break;
                                    }
                                case "03":
                                    {
                                        strFill = strFill + "[" + item.Name.Value + "]" + Environment.NewLine;
                                        break;
                                    }
                                default:
                                    {
                                        strOutput = strOutput + "[" + item.Name.Value + "]" + Environment.NewLine;
                                        break;
                                    }
                            }
                        }
                    }
                    strIsNotCompleteTip =
                     strIsNotCompleteTip + @"请完善[" + one.Key + "]以下节点的内容!" + Environment.NewLine +
                     strStore
                     + strReplace
                     + strFill
                     + strOutput;
                }
                FrmMessage.ShowModal(strIsNotCompleteTip);
                return false;
            }
            #endregion

            //检查将所有文档都编辑过才合成Pdf
            if (BidFileIndexHelper.BidFileIndexItemList.FindAll(c => !c.IsGeneratePDF).Count > 0)
            {
                if (this.ComposePdf())
                {
                    // CreateRootNodeAndAppendFile sets isFactorChange on entry and again through
                    // FactorChange, so after a successful compose this branch runs. It pushes
                    // price data out, merges the factors, clears the flag and reopens the root
                    // editors.
                    if (isFactorChange)
                    {
                        //保存前将报价表数据更新指标评审中去
                        if (PluginSendMessageEvent != null)
                        {
                            PluginSendMessageEvent(new StepNaviBroadMsg()
                            {
                                SenderName = this.Name,
                                Action = StepOperationType.ChangePrice,
                                Data = ""
                            });
                        }
                        //更新指标并保存指标到文件中
                        MainController.MergeFactor();
                        isFactorChange = false;
                        OpenPdfDoc();//初始化时为投标文件制作完成页签下的子节点打开了编辑器，重合成Pdf时需要保存子节点修改内容，因此需要打开编辑器
                    }
                    //投标文件中出现新的评标基础数据时重新保存基础数据信息，
                    //之前已经存入的自动填写完成时已经修改OtherSystermFactorSenderName属性，因此先保存下
                    EvalFactorHelper.Instance().SaveStuctAutoValueToSelf();

                    //关闭文挡
                    ClosePdfDoc();
                    return true;
                }
            }
            else
            {
                //保存前将报价表数据更新指标评审中去
                if (isFactorChange)
                {
                    if (PluginSendMessageEvent != null)
                    {
                        PluginSendMessageEvent(new StepNaviBroadMsg()
                        {
                            SenderName = this.Name,
                            Action = StepOperationType.ChangePrice,
                            Data = ""
                        });
                    }
                    //更新指标并保存指标到文件中
                    MainController.MergeFactor();
                    isFactorChange = false;
                    OpenPdfDoc();//初始化时为投标文件制作完成页签下的子节点打开了编辑器，重合成Pdf时需要保存子节点修改内容，因此需要打开编辑器
                }

                //关闭文挡
                ClosePdfDoc();
                return true;
            }
            // Reached only when ComposePdf failed; ComposePdf has already reopened the editors in
            // that case.
            return false;
        }

        /// <summary>
        ///  关闭doc文档
        /// </summary>
        public void ClosePdfDoc()
        {
            // Walks every item returned by GetAllChildBidFileIndexItem under each root and asks
            // each plugin editor to CloseDoc on the main form's thread. Items with no editor, or
            // an editor that is not a plugin, are skipped.
            foreach (BidFileIndexItem firstLevelItem in BidFileIndexHelper.BidFileIndexItemList)
            {
                List<BidFileIndexItem> fileIndexItemList = firstLevelItem.GetAllChildBidFileIndexItem();
                foreach (BidFileIndexItem item in fileIndexItemList)
                {
                    if (item.Editor != null &&
                    item.Editor is EditorPlugins.IPluginInterfaceBase)
                    {
                        //清除后再次打开会关闭文档，因此需要关闭
                        IPluginInterfaceBase ipib = item.Editor as IPluginInterfaceBase;
                        BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, ipib.CloseDoc, false);
                    }
                }
            }
        }
        #endregion

        #region ---恢复为原来的评价指标--

        /// <summary>
        /// 恢复为原来的评价指标
        /// </summary>
        public void RestFactor()
        {
            // Restores the factor view by reusing pnlRResp_Click, which re-adds, shows and
            // re-initialises the factor control.
            pnlRResp_Click(null, null);
        }

        #endregion

        #region ---关闭投标制作完成工具前的事件处理---
        /// <summary>
        /// Runs on the main form's thread and returns false only when something inside throws. The
        /// results of IsNodeFinish are not used, so only exceptions affect the outcome.
        /// </summary>
        public bool FormCloseBefore()
        {
            bool isfinish = false;
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate()
            {
                try
                {
                    //判断当前选择的状态是否与之前保存的状态一致
                    BidFileIndexItem currentNode = cbfTree.GetCurrentNode();
                    if (currentNode != null)
                    {
                        // Sets the global Consts.CurrentOperType before the current node is
                        // checked; the change stays in place after this method returns.
                        Consts.CurrentOperType = MainOperType.t_其他类型;
                        bool isComplete = DataCheckController.IsNodeFinish(currentNode, Consts.CurrentOperType, true);
                    }
                    foreach (BidFileIndexItem firstLevelItem in BidFileIndexHelper.BidFileIndexItemList)
                    {
                        List<BidFileIndexItem> fileIndexItemList = firstLevelItem.GetFileIndexItemsByOperType("03");
                        foreach (BidFileIndexItem item in fileIndexItemList)
                        {
                            // Items with OperType "03" are checked only when a node is selected,
                            // and that node itself is skipped because it was checked just above.
                            // With no selection, none of them are checked.
                            if (currentNode != null && currentNode.Id != item.Id)
                            {
                                bool isStoreBidFileIndexItem = false;
                                if (this.currentBidFileIndexItem != null && !this.currentBidFileIndexItem.IsRootNode && this.currentBidFileIndexItem.Id == item.Id)
                                {
                                    isStoreBidFileIndexItem = true;
                                }
                                bool isComplete = DataCheckController.IsNodeFinish(item, MainOperType.b_做好标书, isStoreBidFileIndexItem);
                            }
                        }
                    }
                    isfinish = true;
                }
                catch (Exception ex)
                {
                    FrmMessage.ShowModal("关闭窗口检查投标文件是否有变更失败，请您重新打开软件后再试。");
                    isfinish = false;
                    LogHelper.WriteLog("关闭窗体时判断编辑栏是否有更改失败", ex);
                }
            }, false);
            return isfinish;
        }

        #endregion

        #region ISetpNaviPluginInterfaceBase 成员

        /// <summary>
        /// Part of the step-navigation plugin contract; it reads and writes isHaveMainFunctions
        /// directly.
        /// </summary>
        public bool IsHaveMainFunctions { get { return isHaveMainFunctions; } set { isHaveMainFunctions = value; } }

        /// <summary>
        /// Returns the form's Name, which the designer sets to "FrmBidFileBuilderMain";
        /// LeaveCurrentStep also sends this name as SenderName.
        /// </summary>
        public string PluginName
        {
            get { return this.Name; }
        }

        /// <summary>
        /// 导航插件向外面发送的消息
        /// </summary>
        public SetpNaviPluginHelper.StepNaviPluginSendMessage PluginSendMessageEvent { get; set; }
      


        /// <summary>
        /// Incoming step-navigation broadcasts are accepted and not acted on.
        /// </summary>
        public void ReceiveMessageEvent(StepNaviBroadMsg stepNaviBroadMsg)
        {
       
        }
        #endregion

        /// <summary>
        /// 向有子节点的根节点编辑器发送打开文档的消息
        /// </summary>
        public void OpenPdfDoc()
        {
            // Only roots that have at least one child are reopened, each in its own ControlInvoke
            // call, by sending ActionTypeEnum.Open to the root's plugin editor. ComposePdf calls
            // this after a failure to undo the earlier ClosePdfDoc.
            var itemss = BidFileIndexHelper.BidFileIndexItemList.Where(c => c.BidFileIndexItemList != null && c.BidFileIndexItemList.Count > 0);

            foreach (BidFileIndexItem rootNode in itemss)
            {
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate()
                {

                    if (rootNode.Editor != null &&
                    rootNode.Editor is EditorPlugins.IPluginInterfaceBase)
                    {
                        BroadcastMsg broadcastMsg1 = new BroadcastMsg()
                        {
                            Action = ActionTypeEnum.Open
                        };
                        (rootNode.Editor as EditorPlugins.IPluginInterfaceBase).SendMessage(broadcastMsg1);
                    }
                }, false);
            }
        }

        #region ---右键菜单---
        /// <summary>
        /// 右键菜单点空白的隐藏方法，在主窗体上点击的时候判断鼠标的位置
        /// 右键菜单在评价指标和响应内容区域打开
        /// </summary>
        /// <param name="mousePosition"></param>
         public void HiddenContextMenu(System.Drawing.Point mousePosition)
        {
            // The search popup is hidden only when the point lies outside both the search
            // rectangle and the button rectangle. The point and the rectangles must therefore use
            // the same coordinate space.
            if (!RFSearchRectangle.Contains(mousePosition)
                && !RFButtonRectangle.Contains(mousePosition))
            {
                 ctrlFactorAndResp1.ctrlFactorToSearch1.Visible = false;
            }
        }
         #endregion
        #region 在评审文件打开情况下保存文件
        /// <summary>
        /// Returns false only when no node is selected or the plugin's own save fails. It returns
        /// true when the editor is missing, is not a plugin, or has no changes.
        /// </summary>
        public bool SaveData()
        {
           
            BidFileIndexItem selcetNode = cbfTree.GetCurrentNode();
            if (selcetNode == null)
                return false;
            if (selcetNode.Editor != null)
            {
                IPluginInterfaceBase plugin = selcetNode.Editor as IPluginInterfaceBase;
                if (plugin != null)
                {
                    if (plugin.IsChangeData())
                    {
                        // After a successful save the root's merged PDF is deleted.
                        // CreateRootNodeAndAppendFile skips only roots whose merged file still
                        // exists, so this root is rebuilt on the next compose, and
                        // IsFactorDeleRespItem makes that compose reload the response list.
                        if (plugin.SaveData())
                        {
                            //保存后删除根节点对应的合成文件
                            BidFileIndexHelper.DeleteRootNodePDF(selcetNode);
                            Consts.IsFactorDeleRespItem = true;
                            //保存后设置生成PDF标示
                            DocTreeController.SetDocGenerateAttr(selcetNode.Type);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        #endregion

        #region ---处理控件回调----

        /// <summary>
        /// 接收编辑器回调的方法
        /// </summary>
        /// <param name="message"></param>
        private void ReveivePluginMsg(BroadcastMsg message)
        {
            // Messages are ignored until the tree has objects, and a null message is ignored too.
            if (this.cbfTree.tlvBidFile.Objects == null || message == null)
                return;
            // This request adds a new node, so bAddNewNode is set to true before the selector
            // opens; the import branch below clears it so that the file goes into the given node.
            if (message.Action.Equals(ActionTypeEnum.ShowFileForm))
            {
                cbfTree.bAddNewNode = true;
                cbfTree.ShowFileSelectFrm();//需要打开文件选择窗体
            }
            else if (message.Action.Equals(ActionTypeEnum.ImportFile) && message.ObjectData != null)//导入文件到子节点中
            {
                Comm.Library.Log.LogHelper.WriteLog("导入文件到子节点中");
                BidFileIndexItem bii=message.ObjectData as BidFileIndexItem;
                cbfTree.bAddNewNode = false;

                cbfTree.OpenFileSelectForm(bii); //需要打开文件选择窗体
            }
            else if (message.Action.Equals(ActionTypeEnum.ShowTip) && message.ObjectData != null)
            {
                // The editor's extra form is created once and cached on bii.ExtraEditor; later
                // tips reuse the cached form. In either case message.Data then picks which
                // tool-bar buttons ShowRightToolBar shows.
                BidFileIndexItem bii = message.ObjectData as BidFileIndexItem;

                if (bii.Editor != null &&
                   bii.Editor is EditorPlugins.IPluginInterfaceBase)
                {
                    IPluginInterfaceBase ipib = bii.Editor as IPluginInterfaceBase;
                    if (bii.ExtraEditor == null)
                    {
                        object extracontrol = ipib.ExtraEditForm();
                        Control frm = extracontrol as Control;
                        if (frm != null)
                        {
                            AddExtraFormToForm(frm);
                            bii.ExtraEditor = extracontrol;
                        }
                    }
                    else
                    {
                        Control frm = bii.ExtraEditor as Control;
                        if (frm != null)
                        {
                            AddExtraFormToForm(frm);
                        }
                    }
                }
                ShowRightToolBar(message.Data);
              
            }
            else if (message.Action.Equals(ActionTypeEnum.ChangePrice))
            {
                //保存报价表数据到参数中
                foreach (object obj in this.cbfTree.tlvBidFile.Objects)
                {
                    BidFileIndexItem rootNode = obj as BidFileIndexItem;
                    if (rootNode != null)
                    {
                        ChangePriceValue(rootNode, message);
                    }
                }
                return;
            }

            // Every other action, including the three handled above (they do not return), is
            // forwarded to the tree: to each direct child of a root that has children, otherwise
            // to the root itself. Only one level below each root is reached.
            foreach (object obj in this.cbfTree.tlvBidFile.Objects)
            {
                BidFileIndexItem bii = obj as BidFileIndexItem;
                if (bii != null)
                {
                    if (bii.BidFileIndexItemList != null && bii.BidFileIndexItemList.Count > 0)
                    {
                        bii.BidFileIndexItemList.ForEach(c => SendMsgToEditor(c, message));
                    }
                    else
                    {
                        SendMsgToEditor(bii, message);
                    }
                }
            }
        }
        
       /// <summary>
       /// A SAVE action resets IsFillSuccess on price files. The editor whose node Name equals the
       /// sender is skipped, so it does not get its own message back.
       /// </summary>
       private void SendMsgToEditor(BidFileIndexItem childItem, BroadcastMsg message)
        {
           if (childItem.IsBidPriceFile && message.Action.Equals(ActionTypeEnum.SAVE))//如果是投标价格文件则在投标价格编辑器保存完成后状态更新为填充未成功状态
           {
               childItem.IsFillSuccess = false;
           }
           if (childItem.Name != message.SenderName && childItem.Editor is IPluginInterfaceBase)
           {
               (childItem.Editor as IPluginInterfaceBase).SendMessage(message);
           }
           
        }
        /// <summary>
       /// 更新投标文件制作下子节点中主键值对应的相应文件
       /// </summary>
       /// <param name="bidFileIndexItem"></param>
       /// <param name="message"></param>
        private void ChangePriceValue(BidFileIndexItem bidFileIndexItem, BroadcastMsg message)
        {
            // Recurses through the tree, running each child's call through ControlInvoke. At a
            // leaf it acts only for PriceFile, BidOfferLetter and TenderLetter chapters whose file
            // exists under BidEditPath. If no editor has been built yet, it builds one first so
            // that the message reaches documents that have never been opened.
            if (bidFileIndexItem.BidFileIndexItemList != null && bidFileIndexItem.BidFileIndexItemList.Count > 0)
            {
                bidFileIndexItem.BidFileIndexItemList.ForEach(c => BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() => ChangePriceValue(c, message)),false));
            }
            else if (bidFileIndexItem.ChapterType == "PriceFile" || bidFileIndexItem.ChapterType == "BidOfferLetter" || bidFileIndexItem.ChapterType == "TenderLetter")
            {
                if (File.Exists(Path.Combine(Consts.BidEditPath, bidFileIndexItem.FilePath)))
                {
                    if ((bidFileIndexItem.Editor as IPluginInterfaceBase) == null)
                    {
                        Dictionary<string, string> paramDic = new Dictionary<string, string>();
                        MainController.SetupDllParams(paramDic, 1);//这里需要标示在投标文件生成窗口打开的窗体
                        BidFileIndexItem pItem = DocTreeController.GetBidFileIndexItemParent(BidFileIndexHelper.BidFileIndexItemList, bidFileIndexItem.PId);
                        bool bInvokeSuccess = false;
                        BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(
                            () => bInvokeSuccess = EditorBuildController.Instance().GetEditorObject(bidFileIndexItem, pItem, transferMessage, paramDic, Consts.BidEditPath, pnlShow, this.ReveivePluginMsg, BidFileIndexHelper.BidFileIndexItemList)), false);

                        // When the editor cannot be built, the user is told and this leaf is left
                        // without the message; its siblings are still processed.
                        if (!bInvokeSuccess)
                        {
                            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
                            {
                                LogHelper.WriteLog("插件加载失败!请重新安装工具");
                                FrmMessage.ShowModal("插件加载失败!请重新安装工具");
                            }), false);
                            return;
                        }
                    }

                    (bidFileIndexItem.Editor as IPluginInterfaceBase).SendMessage(message);
                }
            }
        }

        /// <summary>
        /// A plain string protocol, compared case-insensitively. "success" saves attributes for the
        /// current node's type; "initfailed,&lt;text&gt;" shows the text; "closebindfactorview"
        /// closes the bind view; "synchronousdatasuccess,&lt;type&gt;" saves attributes for that
        /// type. Every other string is ignored.
        /// </summary>
        private void TransferMessage(object message)
        {
            if (message != null)
            {
                if (message.ToString().ToLower() == "success")
                {
                    //保存成功还需要保存文件属性
                    SetAttrAfterPluginHasChange();
                    cbfTree.RefreshOlvNode();
                }
                else if (message.ToString().ToLower().Contains("initfailed"))
                {
                    // The text is taken from the lower-cased message, so "InitFailed,Load Error"
                    // is shown as "load error". When nothing remains after the prefix, no box
                    // appears.
                    string showMsg = message.ToString().ToLower().Replace("initfailed,", "");
                    if (!string.IsNullOrEmpty(showMsg))
                    {
                        BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
                        {
                            FrmMessage.ShowModal(showMsg);
                        }), false);
                    }
                }
                else if (message.ToString().ToLower() == "closebindfactorview")
                {
                    CloseBindView();       
                }
                else if (message.ToString().ToLower().Contains("synchronousdatasuccess"))//报价文件、编制文件同步数据成功
                {
                    // Here the prefix is removed from the original casing with a case-sensitive
                    // Replace. "synchronousdatasuccess,X" yields "X", but a different casing
                    // leaves the whole string as the type.
                    string itemType = message.ToString().Replace("synchronousdatasuccess,", "");
                    //保存成功还需要保存文件属性
                    SetAttrAfterPluginHasChange(itemType);
                    cbfTree.RefreshOlvNode();
                }
            }
        }

        #region ---切换文档项查询响应查看节点--

        /// <summary>
        /// Forwards a page number from the factor control to the tree, which moves to the matching
        /// node.
        /// </summary>
        private void ShowFileByRespItem(int pageNum)
        {
            cbfTree.ShowFileByRespItem(pageNum);
        }

        #endregion

        #region ---切换文档项查询响应查看节点--

        /// <summary>
        /// Refreshes the factor control for the newly selected file through pnlRResp_Click, which
        /// also shows pnlRespContent. For a root node the editor's extra form is removed, and
        /// SetFactorAndRespVisible then hides whichever panel is empty.
        /// </summary>
        private void ChangeCurrentFile(BidFileIndexItem bii)//更新评价指标 响应内容 列表
        {
            if (ctrlFactorAndResp1 != null)
            {
                ctrlFactorAndResp1.selectFile = bii;
                this.pnlRResp_Click(null, null);
            }
            if (bii.IsRootNode)//切换到根节点时隐藏掉编辑器内部的指标选择和评审响应窗体信息
            {
                this.pnlDllExtraContent.Controls.Clear();
                SetFactorAndRespVisible();
            }
        }
        #endregion

        #region ---当前文档项currentBidFileIndexItem查询pageNum--

        /// <summary>
        /// Returns -1 when there is no current item, it has no editor, or the editor is not a
        /// plugin; otherwise it returns the page the plugin reports.
        /// </summary>
        private int CurrentFilePageNum()
        {
            if (currentBidFileIndexItem != null && currentBidFileIndexItem.Editor != null)
            {
                IPluginInterfaceBase plugin = currentBidFileIndexItem.Editor as IPluginInterfaceBase;
                if (plugin != null)
                {
                    return plugin.GetCurrentPage();
                }
            }
            return -1;
        }

        #endregion

        #region  ---响应左侧选中节点改变操作---
        /// <summary>
        /// Public so that DataCheckController can select a node through the hook set in the
        /// constructor; it does nothing if the tree has not been created.
        /// </summary>
        public void ShowItem(BidFileIndexItem bii)
        {
            if (cbfTree != null)
            {
                cbfTree.ShowItem(bii);
            }
        }


        /// <summary>
        /// Only raises the flag. LeaveCurrentStep does the related work and then clears it.
        /// </summary>
        void FactorChange()//指标对应的章节发生变化回调的方法
        {
            isFactorChange = true;
        }
        #endregion


        #region ---初始化数据
        /// <summary>
        /// 加载数据
        /// </summary>
        private void Init(bool isSelectedFrist = true)
        {
            // Loads the tree, telling it whether to select the first item. The Shown handler calls
            // it after the tree callbacks are wired.
            cbfTree.Init(isSelectedFrist);
        }
        #endregion

        #region ---启动pdf文档编辑控件-

        /// <summary>
        /// Callback type stored in cbfTree.ofh; the Shown handler points it at ShowFile.
        /// </summary>
        public delegate void OpenFileHandle(BidFileIndexItem bii, bool show);

        /// <summary>
        /// 打开文件，包括加载控件、设置属性、显示界面
        /// </summary>
        /// <param name="bii">选择的目录树节点，为null的时候不做处理</param>
        /// <param name="show">是否马上显示该文件</param>
        private void ShowFile(BidFileIndexItem bii, bool show)
        {
            // A null node is ignored. Otherwise the node becomes current before loading starts, so
            // later handlers see it even when the editor fails to load. Exceptions inside the
            // loading dialog are logged and count as failure, and the result is not returned to
            // the caller.
            if (bii == null)
            {
                return;
            }
            currentBidFileIndexItem = bii;
            //弹出Loading窗体，在加载XML数据
            LoadHelper.ShowMsg(msg =>
            {
                msg.Message = string.Format(@"正在加载{0}...",bii.Name);
                bool result = false;
                try
                {
                    result = LoadItemPluginInfo(bii);
                }
                catch(Exception ex)
                {
                    LogHelper.WriteLog("插件窗体创建出现异常:", ex);
                    result = false;
                }
                return result;
            });
        }
        /// <summary>
        /// 加载节点对应的编辑器插件
        /// </summary>
        /// <param name="bii"></param>
        /// <returns></returns>
        private bool LoadItemPluginInfo(BidFileIndexItem bii)
        {
            //如果已经加载过控件则设置焦点
            if (bii != null && bii.Editor != null)
            {
                // An existing editor is reused only when it is a Form: it is shown again through
                // AddControlToForm, and its cached extra form goes back into the right panel. An
                // editor of any other type falls through and a new one is built.
                Form editorFromControl = bii.Editor as Form;
                if (editorFromControl != null)
                {
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate()
                    {
                        AddControlToForm(editorFromControl);
                        if (bii.ExtraEditor != null)
                        {
                            Control frm = bii.ExtraEditor as Control;
                            AddExtraFormToForm(frm);
                        }
                    }, false);
                    return true;
                }
            }
            //如果没有加载则加载控件

            Dictionary<string, string> paramDic = new Dictionary<string, string>();
            // A new editor is built inside pnlShow and given transferMessage and ReveivePluginMsg
            // as its callbacks; these are the two routes by which editors report back to this
            // window.
            MainController.SetupDllParams(paramDic, 1);//这里需要标示在投标文件生成窗口打开的窗体
            BidFileIndexItem pItem = DocTreeController.GetBidFileIndexItemParent(BidFileIndexHelper.BidFileIndexItemList, bii.PId);
            bool bInvokeSuccess = false;
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(
                () => bInvokeSuccess = EditorBuildController.Instance().GetEditorObject(bii, pItem, transferMessage, paramDic, Consts.BidEditPath, pnlShow, this.ReveivePluginMsg, BidFileIndexHelper.BidFileIndexItemList)), false);

            // If the build fails, the user is told to reinstall and false is returned before any
            // extra form is requested.
            if (!bInvokeSuccess)
            {
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
                {
                    LogHelper.WriteLog("插件加载失败!请重新安装工具");
                    FrmMessage.ShowModal("插件加载失败!请重新安装工具");
                }), false);
                return false;
            }

            // A new editor is asked for its extra form straight away, and the form is cached on
            // bii.ExtraEditor so that a later reuse or ShowTip can show it without asking again.
            if (bii.Editor != null && bii.Editor is IPluginInterfaceBase)
            {
                IPluginInterfaceBase ipib = bii.Editor as IPluginInterfaceBase;
                object extracontrol = ipib.ExtraEditForm();
                Control frm = extracontrol as Control;
                if (frm != null)
                {
                    AddExtraFormToForm(frm);
                    bii.ExtraEditor = extracontrol;
                }
            }
            LogHelper.WriteLog(string.Format("插件窗体是否存在:{0}", bii.Editor != null));
            LogHelper.WriteLog(string.Format("插件窗体是否可以转换接口{0}", bii.Editor is IPluginInterfaceBase));
            return true;
        }

        /// <summary>
        /// 展示右侧工具条
        /// </summary>
        /// <param name="strToolBarItem"></param>
        private void ShowRightToolBar(string strToolBarItem)
        {
            // An empty or null value hides the whole right side. The known values are
            // "ShowFillBtn", "ShowBindBtn" and the two orders of both joined by a comma; any other
            // value shows panelOperate and leaves the buttons as they were. Afterwards the bind
            // button is hidden if the configuration turns it off, and the tool bar is hidden
            // entirely when neither button is visible.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate()
            {
                if (string.IsNullOrEmpty(strToolBarItem))
                {
                    panelOperate.Visible = false;
                    pnlDllExtraContent.Visible = false;
                    pnlRespContent.Visible = false;
                    panelRightEdit.Visible = false;
                }
                else
                {
                    panelOperate.Visible = true;
                    switch (strToolBarItem)
                    {
                        // panelRightEdit is set visible and then hidden again, so this case ends
                        // with the fill button and pnlDllExtraContent visible, the side panel
                        // closed, and the bind button and factor content hidden.
                        case "ShowFillBtn":
                            btnFill.Visible = true;
                            panelRightEdit.Visible = true;
                            labOpMemo.Text = "完善文档内容";
                            pnlDllExtraContent.Visible = true;
                            panelRightEdit.Visible = false;
                            btnBind.Visible = false;
                            ctrlFactorAndResp1.Visible = false;
                            pnlRespContent.Visible = false;
                            break;
                        // The bind button shows and pnlRespContent is made visible inside the
                        // closed side panel, so it is ready when the bind button opens the panel.
                        case "ShowBindBtn":
                            btnFill.Visible = false;
                            panelRightEdit.Visible = false;
                            pnlDllExtraContent.Visible = false;
                            btnBind.Visible = true;
                            pnlRespContent.Visible = true;
                            labOpMemo.Text = "绑定评审指标";
                            break;
                        // Opens the side panel in fill mode; btnBind's visibility is not set here,
                        // so it keeps whatever it was before.
                        case "ShowFillBtn,ShowBindBtn":
                        case "ShowBindBtn,ShowFillBtn":
                            btnFill.Visible = true;
                            panelRightEdit.Visible = true;
                            labOpMemo.Text = "完善文档内容";
                            pnlDllExtraContent.Visible = true;
                            break;
                    }
                }
                // The setting is read on every call, so the bind button is hidden whenever the
                // configuration turns binding off, whatever the requested value.
                if (!SettingConfig.SystemConfigManager().GetIsShowBindEvalfactor())
                {
                    btnBind.Visible = false;
                }
                if (!btnBind.Visible && !btnFill.Visible)
                {
                    HideRightToolBar();
                }
            }, false);
        }

        /// <summary>
        /// 隐藏右侧工具条
        /// </summary>
        private void HideRightToolBar()
        {
            // Unlike the empty-value case in ShowRightToolBar, this also hides the show/hide
            // toggle, pnlShowHide.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate()
            {
                panelOperate.Visible = false;
                pnlDllExtraContent.Visible = false;
                pnlRespContent.Visible = false;
                panelRightEdit.Visible = false;
                pnlShowHide.Visible = false;
            }, false);
        }

        #region --添加扩展窗体和评价指标响应窗体

        /// <summary>
        /// 将编辑器的扩展窗体添加到右侧区域
        /// </summary>
        /// <param name="extraForm"></param>
        private void AddExtraFormToForm(Control extraForm)
        {
            // Opens the side panel in fill mode with only the fill button selected. Controls.Clear
            // removes the previous extra form without disposing it, so a form cached on another
            // node's ExtraEditor can be added again later.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate()
            {
                panelRightEdit.Visible = true;
                btnFill.Visible = true;
                btnFill.BtnState = CtrlRightBtn.BtnSelectedState.Selected;
                btnFill.SetBtnState(CtrlRightBtn.BtnSelectedState.Selected);
                btnBind.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
                btnBind.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
                //增加扩展窗体之前需要清空之前的控件
                pnlDllExtraContent.Controls.Clear();
                pnlDllExtraContent.Controls.Add(extraForm);
                extraForm.Visible = true;
                pnlDllExtraContent.Visible = true;
                pnlDllExtraContent.BringToFront();
            }, false);
        }
        #endregion

        #region ---添加控件到投标文件主窗体右侧上侧投标文件内容区域--
        private void AddControlToForm(Form f)
        {
            if (!pnlShow.Controls.Contains(f))
            {
                // A Form must stop being top-level before it can be hosted as a child control of
                // pnlShow.
                f.TopLevel = false;
                pnlShow.Controls.Add(f);
            }
            else
            {
                // Bringing to front, resizing and LoadControl happen only on later shows, not on
                // the first add. The other editors are hidden, as on a first add: under Mono an
                // editor added later stacks above this one while it is shown.
                foreach (Control ctl in pnlShow.Controls)
                    ctl.Visible = ctl == f;
                f.BringToFront();
                f.Size = pnlShow.Size;
                f.Visible = true;

                IPluginInterfaceBase ipib = f as IPluginInterfaceBase;
                if (ipib != null)
                {
                    ipib.LoadControl();
                }
            }
        }
        #endregion

        #region ---往投标文件主窗口右侧栏评审相应表、指标编辑器 添加控件---

        /// <summary>
        /// Each panel is shown only if it contains a control. pnlRespContent holds
        /// ctrlFactorAndResp1 from the constructor onward, so it is shown unless that control has
        /// been removed.
        /// </summary>
        private void SetFactorAndRespVisible()
        {
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate ()
                        {
                            pnlDllExtraContent.Visible = pnlDllExtraContent.Controls.Count == 0 ? false : true;
                            pnlRespContent.Visible = pnlRespContent.Controls.Count == 0 ? false : true;
                        }, false);
        }
        #endregion
        #endregion
        #endregion

        #region 窗体拉伸及布局刷新事件


        #region ---拉伸显示区域时刷新布局---
        void pnlShow_SizeChanged(object sender, EventArgs e)
        {
            // Moves the show/hide toggle whenever the middle area is resized.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate()
            {
                SetPnlShowHideLocation();
           }, false);
        }
        /// <summary>
        /// 主窗口大小改变时重新计算中间区域宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmBidFileBuilderMain_SizeChanged(object sender, EventArgs e)
        {
            // Mono raises SizeChanged from InitializeComponent's auto-scaling, before the
            // constructor has created the factor control.
            if (ctrlFactorAndResp1 == null) return;
            // The middle panel takes whatever width the other three columns leave, including the
            // widths of hidden panels. For example, a form Width of 1012 with left 300, right 300
            // and operate 39 gives 1012 - 300 - 300 - 39 = 373.
            ctrlFactorAndResp1.CurrentMainFormSize = this.Size;
            panelEx1.Width=this.Width - pnlLeft.Width - panelRightEdit.Width - panelOperate.Width ;
            SetPnlShowHideLocation();
        }
        #endregion

    #region 启动时自动操作
        void FrmBidFileBuilderMain_Shown(object sender, EventArgs e)
        {
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate()
            {
            // Restores the widths saved by the splitter handlers, falling back to 300 when no
            // positive value has been stored.
            int leftControlWidth = BidFileIndexHelper.GetFactorLeftControlWidth("LeftControlWidth");
            if (leftControlWidth > 0)
            {
                this.pnlLeft.Width = leftControlWidth;
            }
            else
            {
                this.pnlLeft.Width = 300;
            }
            int RightControlWidth = BidFileIndexHelper.GetFactorLeftControlWidth("RightControlWidth");
            if (RightControlWidth > 0)
            {
                this.panelRightEdit.Width = RightControlWidth;
            }
            else
            {
                this.panelRightEdit.Width = 300;
            }
        
            
                //注册打开和关闭编辑器的事件处理
                cbfTree.ofh = new OpenFileHandle(ShowFile);
                // The tree callbacks are wired before Init so they are already in place while the
                // tree loads.
                cbfTree.closePDFEditor = new ClosePDFEditorHandle(ClosePdfDoc);//关闭查看器

                ctrlFactorAndResp1.CurrentFilePageNum = null;
                ctrlFactorAndResp1.CurrentFilePageNum = new CurrentFilePageNumHandle(CurrentFilePageNum);//查询指标关联页码
                ctrlFactorAndResp1.FactorChange = new FactorChangeHandle(FactorChange);//指标对应的章节发生变化回调的方法
                cbfTree.ChangeCurrentFile = null;
                cbfTree.ChangeCurrentFile = new ChangeCurrentFileHandle(ChangeCurrentFile);//切换文档项查询响应查看节点
                ctrlFactorAndResp1.ShowFileByRespItem = null;
                ctrlFactorAndResp1.ShowFileByRespItem = new ShowFileByRespItemHandle(ShowFileByRespItem);//切换文档项查询响应查看节点
                Init();
          }, false);
            // Only the bind button's label is translated here; the bind panel's title is
            // translated each time btnBind_OnCtrlClickEvent opens it.
            if (Consts.GetLangHelperInstance().GetIsSupportLanguage())//如果支持多语言切换则进行多语言替换
            {
                this.btnBind.MemoText =
                    LangHelperConsts.GetLangHelperInstance().GetValueByKey("FrmBidFileBuilderMain_btnBind", btnBind.MemoText);
            
            }
        
            //如果右侧边栏没有显示并且右侧操作按钮区域显示
            if (!pnlShowHide.Visible && panelOperate.Visible)
            {
                panelRightEdit_SizeChanged(null, null);
                pnlShowHide.Visible = true;
            }
        }
        #endregion
        #endregion
       
        #region 主窗显示窗口
        /// <summary>
        /// Ensures the factor control sits in pnlRespContent, re-runs InitFactor for the current
        /// file, and brings both the control and the panel to the front. RestFactor and
        /// ChangeCurrentFile call it directly.
        /// </summary>
        void pnlRResp_Click(object sender, EventArgs e)
        {
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate()
            {
            if (!pnlRespContent.Controls.Contains(this.ctrlFactorAndResp1))
            {
                pnlRespContent.Controls.Add(this.ctrlFactorAndResp1);
            }
            this.ctrlFactorAndResp1.Visible = true;
            this.ctrlFactorAndResp1.BringToFront();
            this.ctrlFactorAndResp1.InitFactor();
            
                this.pnlRespContent.Visible = true;
                this.pnlRespContent.BringToFront();
           }, false);

           
        }
        #region --添加文件相关--

        /// <summary>
        /// Shared by the attachment panel, its icon and its label. With a root selected, the
        /// selector opens for that root's type; with a child selected, the parent is looked up by
        /// PId among the top-level roots and its type is used. With no selection, or no parent
        /// found, nothing happens.
        /// </summary>
        private void panAddAttachment_Click(object sender, EventArgs e)
        {
            if (cbfTree.tlvBidFile.SelectedObject != null)
            {
                BidFileIndexItem selectedBidFileIndexItem = cbfTree.tlvBidFile.SelectedObject as BidFileIndexItem;
                if (selectedBidFileIndexItem.IsRootNode)
                {
                    cbfTree.ShowFileSelectFrm(selectedBidFileIndexItem.Type);
                }
                else
                {
                    BidFileIndexItem bidFileIndexItem = BidFileIndexHelper.BidFileIndexItemList.Find(list => list.Id == selectedBidFileIndexItem.PId);//查找根节点
                    if (bidFileIndexItem != null)
                        cbfTree.ShowFileSelectFrm(bidFileIndexItem.Type);
                }
            }
        }
        #endregion


        #region  投标文件主窗口 左右两侧宽度记录
        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            //获取左侧区域的宽度设置到SettingConfig.xml中去
            int leftControlWidth = this.pnlLeft.Width;
            //调用common方法写入文本
            BidFileIndexHelper.SetAppSettingsKeyValue("LeftControlWidth", leftControlWidth.ToString());
        }
        /// <summary>
        /// 右侧编辑器栏宽度改变时记录宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void splitter2_SplitterMoved(object sender, SplitterEventArgs e)
        {
            

            // The right panel's width is stored under "RightControlWidth", which the Shown handler
            // and lblShowHide_Click read back; the toggle is then moved to follow the new edge.
            int RightControlWidth = this.panelRightEdit.Width;

            BidFileIndexHelper.SetAppSettingsKeyValue("RightControlWidth", RightControlWidth.ToString());
            SetPnlShowHideLocation();
        }
        #endregion
        #region 右侧编辑器
        /// <summary>
        /// 设置文件树和右侧编辑区是否可用
        /// </summary>
        /// <param name="isShow">可用或者不可用</param>
        public void SetLeftAndRightControlEnabled(bool isShow)
        {
            // Enables or disables the tree and the right editing panel together; the middle editor
            // area is left as it is.
            this.cbfTree.Enabled = isShow;
            this.panelRightEdit.Enabled = isShow;
        }

        /// <summary>
        ///  根据填写按钮是否显示调整绑定按钮的位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrlRightBtnFill_VisibleChanged(object sender, EventArgs e)
        {
            // Keeps the bind button 2 pixels below the fill button while the fill button is shown.
            // With fill at Top 0 and Height 88, bind moves to Y 90; otherwise it moves to the top.
            if (btnFill.Visible)
            {
                this.btnBind.Location = new System.Drawing.Point(0, btnFill.Top + btnFill.Height + 2);
            }
            else
            {
                this.btnBind.Location = new System.Drawing.Point(0, 0);
            }
        }

        /// <summary>
        /// 右侧填写内容按钮点击事件
        /// </summary>
        private void btnFill_OnCtrlClickEvent()
        {
            //如果编辑区域是显示的并且按钮是选中状态则隐藏
            if (panelRightEdit.Visible && btnFill.BtnState == CtrlRightBtn.BtnSelectedState.Selected)
            {
                panelRightEdit.Visible = false;
                btnFill.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
                btnFill.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
                btnBind.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
                btnBind.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
            }
            else
            {
                panelRightEdit.Visible = true;
                labOpMemo.Text = "完善文档内容";
                this.pnlDllExtraContent.Visible = true;
                this.pnlDllExtraContent.BringToFront();
                btnBind.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
                btnBind.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
                btnFill.BtnState = CtrlRightBtn.BtnSelectedState.Selected;
                btnFill.SetBtnState(CtrlRightBtn.BtnSelectedState.Selected);
            }
            // Moves the show/hide toggle, because opening or closing the panel moves the edge it
            // is placed against.
            panelRightEdit_SizeChanged(null, null);

        }

        #region 显示绑定相应指标视图
        /// <summary>
        /// 点击显示绑定评价指标视图
        /// </summary>
        private void btnBind_OnCtrlClickEvent()
        {
            //如果编辑区域是显示的并且按钮是选中状态则隐藏
            if(panelRightEdit.Visible && btnBind.BtnState == CtrlRightBtn.BtnSelectedState.Selected)
            {
                CloseBindView();
            }
            else
            {
                panelRightEdit.Visible = true;
                labOpMemo.Text = "绑定评审指标";
                if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())//如果支持多语言切换则进行多语言替换
                {
                    labOpMemo.Text =
                        LangHelperConsts.GetLangHelperInstance().GetValueByKey("FrmBidFileBuilderMain_labOpMemo", labOpMemo.Text);
                }
                
                if (!this.pnlRespContent.Controls.Contains(this.ctrlFactorAndResp1))
                {
                    pnlRespContent.Controls.Add(this.ctrlFactorAndResp1);
                }
                this.ctrlFactorAndResp1.Visible = true;
                this.ctrlFactorAndResp1.BringToFront();
                this.ctrlFactorAndResp1.InitFactor();
                
                    this.pnlRespContent.Visible = true;
                    this.pnlRespContent.BringToFront();
                
                btnFill.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
                btnFill.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
                btnBind.BtnState = CtrlRightBtn.BtnSelectedState.Selected;
                btnBind.SetBtnState(CtrlRightBtn.BtnSelectedState.Selected);

                //切换到绑定响应指标状态时通知编辑器重置报价
                IPluginInterfaceBase ipib = currentBidFileIndexItem.Editor as IPluginInterfaceBase;
                if (ipib != null)
                {
                    ipib.SendMessage(new BroadcastMsg()
                    {
                        Action = ActionTypeEnum.ResetPrice
                    });
                }
            }
            panelRightEdit_SizeChanged(null, null);
        }

        /// <summary>
        /// 关闭编辑工具右侧绑定指标视图
        /// </summary>
        public void CloseBindView() 
        {
            // Closes the whole right panel and clears both buttons, whichever mode was open;
            // TransferMessage calls it on "closebindfactorview".
            panelRightEdit.Visible = false;
            btnFill.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
            btnFill.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
            btnBind.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
            btnBind.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
        }

        /// <summary>
        /// 关闭右侧编辑区域
        /// </summary>
        public void CloseBlankPageView()
        {
            // Does the same as CloseBindView, as a separate public entry point.
            panelRightEdit.Visible = false;
            btnFill.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
            btnFill.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
            btnBind.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
            btnBind.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
        }
        #endregion

        #region --关闭右侧编辑器--

        private void picCloseRightEdit_MouseEnter(object sender, EventArgs e)
        {
            // Hover image for the close icon; MouseLeave restores the normal image.
            picCloseRightEdit.BackgroundImage = Properties.Resources.folded_red;
        }

        private void picCloseRightEdit_MouseLeave(object sender, EventArgs e)
        {
            picCloseRightEdit.BackgroundImage = Properties.Resources.folded;
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picCloseRightEdit_Click(object sender, EventArgs e)
        {
            // Closing from the header icon resets both buttons in the same way as CloseBindView.
            panelRightEdit.Visible = false;
            btnFill.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
            btnFill.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
            btnBind.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
            btnBind.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
        }
        #endregion
        #endregion
        /// <summary>
        /// 插件退出后保存数据并设置文件属性
        /// </summary>
        private void SetAttrAfterPluginHasChange(string itemType = "")
        {
            //保存成功还需要保存文件属性
            string firstType = "";
            // The type picks the root through ChangeBidFileIndexItemType: an explicit itemType
            // wins, otherwise the current node's type is used, so currentBidFileIndexItem must be
            // set when itemType is empty. That root is marked unsigned, without watermark and not
            // generated, and its merged PDF is deleted, so the next compose rebuilds it.
            if (!string.IsNullOrEmpty(itemType))
            {
                firstType = itemType;
            }
            else
            {
                firstType = currentBidFileIndexItem.Type;
            }
            BidFileIndexHelper.SetDocPropEncryptAttr(true);
            BidFileIndexItem rootNode = BidFileIndexHelper.BidFileIndexItemList.Find(x => x.Type == BidFileIndexHelper.ChangeBidFileIndexItemType(firstType) && x.IsRootNode);
            if (rootNode != null)
            {
                rootNode.IsHaveSignature = "false";
                rootNode.IsHaveWaterMark = "false";
                rootNode.IsGeneratePDF = false;
                BidFileIndexHelper.DeleteRootNodePDF(rootNode);
                BidFileIndexHelper.SaveBidFileIndexItemList();
            }
            // The tree list is saved even when no root matches, and IsFactorDeleRespItem is raised
            // so the next compose reloads the response list.
            BidFileIndexHelper.SaveBidFileIndexItemTreeList();
            Consts.IsFactorDeleRespItem = true;
        }

     
        #region --关闭投标文件生成工具时合成PDF---

        /// <summary>
        /// 合成PDF
        /// </summary>
        private bool ComposePdf()
        {
            // Wraps the merge in a loading dialog. On success it reminds the user to check the
            // result. On failure or an exception it calls OpenPdfDoc, because
            // CreateRootNodeAndAppendFile closed the editors before merging.
            return LoadHelper.ShowMsg<bool>(msg =>
            {
                bool pdfMakeSuccess = false;
                try
                {
                    BidFileIndexHelper.SetDocPropEncryptAttr(true);

                    //在一级节点新建空白pdf文档，生成pdf时逐个添加下一级节点
                    bool addSuccess = CreateRootNodeAndAppendFile();
                    if (!addSuccess)
                    {
                        pdfMakeSuccess = false;//合成失败就要回到原来情况
                        OpenPdfDoc();//二级章节打开文件
                    }
                    else
                    {
                        BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => FrmMessage.ShowModal("请仔细检查投标文件是否正确，以免影响评审！"), false);
                        pdfMakeSuccess = true;
                    }
                    
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("合成PDF失败", ex);
                    pdfMakeSuccess = false;//合成失败就要回到原来情况
                    OpenPdfDoc();
                }
                return pdfMakeSuccess;
            });
        }

        /// <summary>
        /// 新建pdf并生成相应书签在复制目标文件
        /// </summary>
        /// <returns></returns>
        private bool CreateRootNodeAndAppendFile()
        {
            // For each root without a merged file, it appends the root's children into one new
            // PDF, adds bookmarks, saves the file as <FileId>.pdf under BidEditPath and refreshes
            // the root's metadata. It then saves the tree, optionally reloads responses, and
            // merges factors. Any failure returns false, and pendingDoc lets the catch blocks
            // dispose the document still in progress.
            return LoadHelper.ShowMsg<bool>(delegate(MsgStatus showMsg)
            {
                Document pendingDoc = null;
                try
                {
                    // Raised at the start, so LeaveCurrentStep runs its factor-merge branch after
                    // any compose attempt that returns true.
                    isFactorChange = true;
                    int bidCoverPageCount = 0;//投标封面和目录所占用的页码
                    // Editors are closed before their files are read into the merged document.
                    ClosePdfDoc();
                    //遍历根节点生成合成文件
                    foreach (BidFileIndexItem rootNode in BidFileIndexHelper.BidFileIndexItemList)
                    {
                        showMsg.Message = string.Format("正在生成{0}文件中", rootNode.Name);
                        //根节点的文件已经生成，跳过循环
                        if (File.Exists(Path.Combine(Consts.BidEditPath, rootNode.FileId + ".pdf")))
                        {
                            // A root whose merged file already exists is left as it is; only
                            // missing ones are rebuilt. A root without a FileId gets a new
                            // 32-character GUID before its path is built.
                            continue;
                        }
                        else
                        {
                            rootNode.FileId = string.IsNullOrEmpty(rootNode.FileId) ? Guid.NewGuid().ToString("N") : rootNode.FileId;
                        }
                        int gfPageNum = 0;//根节点合成文件 用于生成书签页码
                        string destDocPath = Path.Combine(Consts.BidEditPath, rootNode.FileId + ".pdf");//逐次生成的pdf文件命名不变 依然保持为根节点FileID
                        rootNode.PageNumInGenerateFile = 1;//先将根节点在合成文件中的页码设置为第一页以防循环遍历下级节点出错
                        // A root with no children gets no merged file and no call to
                        // RefreshRootInfo.
                        if (rootNode.BidFileIndexItemList != null && rootNode.BidFileIndexItemList.Count > 0)
                        {
                            //子节点数量为1
                            if (rootNode.BidFileIndexItemList.Count == 1)
                            {
                                // A root whose single child is a PDF is copied instead of merged.
                                // The destination was confirmed missing above, so File.Copy does
                                // not hit an existing file, and the child starts on page 1.
                                if (Path.GetExtension(rootNode.BidFileIndexItemList[0].FileName).ToLower() == ".pdf")
                                {
                                    //下级节点就是最终文件
                                    rootNode.BidFileIndexItemList[0].PageNumInGenerateFile = 1;
                                    //precedeOutputFile 需要合并的最终文件
                                    string precedeOutputFile = Path.Combine(Consts.BidEditPath, rootNode.BidFileIndexItemList[0].FileId + ".pdf");
                                    destDocPath = Path.Combine(Consts.BidEditPath, rootNode.FileId + ".pdf");
                                    //copy到根目录
                                    File.Copy(precedeOutputFile, destDocPath);
                                    //截取copy文件的页码，如果不是pdf文件为1
                                    gfPageNum = Path.GetExtension(destDocPath).ToLower().Equals(".pdf") ? AsposePdfHelper.GetPdfPageCount(destDocPath) : 1;
                                    //刷新根节点的页码文件大小等信息
                                    RefreshRootInfo(rootNode, destDocPath, gfPageNum);
                                    rootNode.PdfFileName = rootNode.FileId + ".pdf";
                                    continue;
                                }
                            }
                            //生成目标文件
                            Document generateDoc = AsposePdfHelper.CreatePdf();
                            pendingDoc = generateDoc;
                            if (generateDoc == null)
                            {
                                return false;
                            }
                            // Uses the PageCount already recorded on the direct children, before
                            // anything is appended. For example, if the limit were 1000, children
                            // of 600 and 500 pages (1100) would fail before any file is read.
                            if (rootNode.BidFileIndexItemList.Sum(c => c.PageCount) > Consts.GenerateFileCountLimit)
                            {
                                SetGenerateFailed(string.Format("文件总页数超过{0}页，合成文档失败。请重新整合数据后再重试", Consts.GenerateFileCountLimit), generateDoc);
                                return false;
                            }
                            IAsposePdfController asposeController = new ProxyPdfController(PdfController.Instance);//代理模式
                            if (Consts.CollectFileMethod == CollectFileMethodEnum.By_Folder)
                            {
                                List<BidFileIndexItem> leveltwoItems = rootNode.GetPDFFileList();
                                // Where is lazy: the foreach is what actually appends the files,
                                // in order, and the first append that fails returns false and
                                // stops the remaining appends. Finishing the loop means every file
                                // was appended.
                                var unFinishAppendItems = leveltwoItems.Where(c => AppendFileToPdf(rootNode, c, generateDoc, ref gfPageNum, ref bidCoverPageCount) == false);
                                foreach (BidFileIndexItem item in unFinishAppendItems)
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                // nodeIndex is the insert position handed to AddFileToDocument and
                                // AddAttachmentFile; OldAppendFileToPdf advances it after each
                                // successful append.
                                int nodeIndex = 0;
                                var unFinishAppendItems = rootNode.BidFileIndexItemList.Where(c =>
                                    OldAppendFileToPdf(rootNode, c, generateDoc, ref nodeIndex, ref gfPageNum,
                                        ref bidCoverPageCount) == false);
                                foreach (BidFileIndexItem item in unFinishAppendItems)
                                {
                                    return false;
                                }
                            }


                            //书签添加
                            BidFileIndexItem bookMarkNode = BidFileIndexItem.Clone<BidFileIndexItem>(rootNode);
                            try
                            {
                                if (!GenerateBookMark(bookMarkNode, generateDoc, asposeController))
                                {
                                    return false;
                                }

                                showMsg.Message = "正在将文件保存到本地";
                                // If saving or bookmarking throws, the document is disposed and
                                // the exception goes on to the outer catch blocks, which show the
                                // message.
                                generateDoc.Save(destDocPath, Aspose.Pdf.SaveFormat.Pdf);
                            }
                            catch
                            {
                                generateDoc.Dispose();
                                throw;
                            }
                            if (generateDoc != null)
                            {
                                generateDoc.Dispose();
                            }
                            pendingDoc = null;
                            EmptyMemory.ClearMemory();

                            //刷新根节点的页码文件大小等信息
                            RefreshRootInfo(rootNode, destDocPath, gfPageNum);
                            rootNode.PdfFileName = rootNode.FileId + ".pdf";
                        }
                    }
                    //对象转换为Xml文件
                    showMsg.Message = "请稍后...";
                    BidFileIndexHelper.SaveBidFileIndexItemTreeList();

                    //刷新指标绑定响应,加载评价指标时需要刷新指标列表中的内容，不然可能会出现评价指标内容和右侧内容不统一的问题
                    if (Consts.ListRespItem != null && Consts.IsFactorDeleRespItem)
                    {
                        Consts.ListRespItem = MainController.GetAllItemResp();
                        EvalFactorHelper.Instance().SaveRespItemList(Consts.ListRespItem);
                    }

                    MainController.MergeFactor();
                    FactorChange();
                    Consts.IsFactorDeleRespItem = true;
                }
                catch (OutOfMemoryException ex)
                {
                    LogHelper.WriteLog("合成PDF失败", ex);
                    if (pendingDoc != null)
                    {
                        pendingDoc.Dispose();
                    }
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => FrmMessage.ShowModal("您当前的投标文档总页数太多或章节中PDF文件太大，请适当减少PDF的页数或大小。"), false);
                    return false;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("合成PDF失败", ex);
                    if (pendingDoc != null)
                    {
                        pendingDoc.Dispose();
                    }
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => FrmMessage.ShowModal("合成PDF失败,请关闭投标文件制作工具再试:" + ex.Message), false);
                    return false;
                }
                return true;
            });
        }
        /// <summary>
        /// 追加rootNode章节下的文件到targetPDF中
        /// </summary>
        /// <param name="item"></param>
        /// <param name="targetPdf"></param>
        /// <param name="gfPageNum"></param>
        /// <param name="bidCoverPageCount"></param>
        /// <returns></returns>
        bool AppendFileToPdf(BidFileIndexItem rootNode, BidFileIndexItem item, Aspose.Pdf.Document targetPdf, ref int gfPageNum, ref int bidCoverPageCount)
        {
            // In no-CA mode a BidPrice chapter is skipped and counts as success unless the
            // configuration asks for it in the PDF. Otherwise the item's PdfFileName must exist,
            // and on success the item starts one page after the current end. Example: a document
            // of 5 pages plus a 3-page item puts the item on page 6 and sets gfPageNum to 8.
            if (item.ChapterType != null && item.ChapterType == "BidPrice"
                && Consts.ISNoCaTender && !BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsBidPriceGeneratePDFInNoCA())//非CA情况导出时不要报价表
            {
                return true;
            }
            else if (!File.Exists(Path.Combine(Consts.BidEditPath, item.PdfFileName)))
            {
                SetGenerateFailed("[" + item.Name + "] 相关文件无法对应，请重新编辑数据导入或者生成", targetPdf);
                return false;
            }
            else
            {
                //追加根节点编辑文件
                string precedeOutputFile = Path.Combine(Consts.BidEditPath, item.PdfFileName);
                if (File.Exists(precedeOutputFile))
                {
                    if (MainController.AddFileToDocument(targetPdf, precedeOutputFile, item, rootNode))
                    {
                        item.IsNeedMerge = "false";
                        item.PageNumInGenerateFile = gfPageNum + 1;
                    }
                    else
                    {
                        SetGenerateFailed("追加" + item.Name.Value + "失败", targetPdf);
                        return false;
                    }
                }
                gfPageNum = targetPdf.Pages == null ? 0 : targetPdf.Pages.Count;
                return true;
            }
        }

        /// <summary>
        /// Older collection mode. Chapters whose type starts with "EQ_" are checked according to
        /// whether they have data; every other chapter goes through CheckFileIntegrality. Then one
        /// file is chosen: a PDF (or EQ data) as FileId.pdf, an EQ chapter without data through
        /// NotHasDataFileName, or any other extension as an attachment. When the chosen file does
        /// not exist, nothing is appended and true is still returned.
        /// </summary>
        bool OldAppendFileToPdf(BidFileIndexItem rootNode, BidFileIndexItem item, Aspose.Pdf.Document targetPdf, ref int nodeIndex, ref int gfPageNum, ref int bidCoverPageCount)
        {
            if (item.ChapterType != null && item.ChapterType == "BidPrice"
                && Consts.ISNoCaTender && !BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsBidPriceGeneratePDFInNoCA())//非CA情况导出时不要报价表
            {
                return true;
            }

            if (item.ChapterType != null && item.ChapterType.StartsWith("EQ_"))
            {
                if (item.IsHasEQData)
                {
                    if (!CheckFileIntegrality(item, targetPdf))
                    {
                        return false;
                    }
                }
                else
                {
                    // An EQ chapter without data must name a fallback file, and that file must
                    // exist under BidEditPath; otherwise the merge fails with the "cannot match"
                    // message.
                    if (string.IsNullOrEmpty(item.NotHasDataFileName))
                    {
                        SetGenerateFailed("[" + item.Name + "] 相关文件无法对应，请重新编辑数据导入或者生成", targetPdf);
                        return false;
                    }
                    if (!string.IsNullOrEmpty(item.NotHasDataFileName))
                    {
                        if (!File.Exists(Path.Combine(Consts.BidEditPath, item.NotHasDataFileName)))
                        {
                            SetGenerateFailed("[" + item.Name + "] 相关文件无法对应，请重新编辑数据导入或者生成", targetPdf);
                            return false;
                        }
                    }
                }
            }
            else
            {
                if (!CheckFileIntegrality(item, targetPdf))
                {
                    return false;
                }
            }

            string filePath = String.Empty;
            //获取文件的扩展名
            string fileExtension = Path.GetExtension(item.FileName).ToLower();

            //将pdf追加到目标文件
            if (fileExtension == ".pdf" || (item.ChapterType != null && item.ChapterType.StartsWith("EQ_") && item.IsHasEQData))//企业资质
            {
                filePath = Path.Combine(Consts.BidEditPath, item.FileId + ".pdf");
                if (File.Exists(filePath))
                {
                    if (MainController.AddFileToDocument(targetPdf, nodeIndex, filePath, item, rootNode))
                    {
                        // nodeIndex moves forward only after a successful append, so the next file
                        // is inserted after this one.
                        nodeIndex++;
                        item.IsNeedMerge = "false";
                        item.PageNumInGenerateFile = gfPageNum + 1;
                    }
                    else
                    {
                        SetGenerateFailed("追加" + item.Name.Value + "失败", targetPdf);
                        return false;
                    }
                }
            }
            else if (item.ChapterType != null && item.ChapterType.StartsWith("EQ_") && !item.IsHasEQData)
            {
                //没有企业资质数据时追加对应的文件
                filePath = Path.Combine(Consts.BidEditPath, item.NotHasDataFileName);
                if (File.Exists(filePath))
                {
                    if (MainController.AddFileToDocument(targetPdf, nodeIndex, filePath, item, rootNode))
                    {
                        nodeIndex++;
                        item.IsNeedMerge = "false";
                        item.PageNumInGenerateFile = gfPageNum + 1;
                    }
                    else
                    {
                        SetGenerateFailed("追加" + item.Name.Value + "失败", targetPdf);
                        return false;
                    }
                }
            }
            else
            {
                //生成其他附件 例如doc txt等格式
                filePath = Path.Combine(Consts.BidEditPath, item.FileId + fileExtension);
                // Non-PDF files such as doc or txt are added through AddAttachmentFile at
                // nodeIndex; the item's start page is still recorded as one past the current end.
                if (File.Exists(filePath))
                {
                    if (MainController.AddAttachmentFile(targetPdf, nodeIndex, filePath, item, rootNode))
                    {
                        item.PageNumInGenerateFile = gfPageNum + 1;
                        nodeIndex++;
                    }
                    else
                    {
                        SetGenerateFailed("追加附件" + item.Name.Value + "失败", targetPdf);
                        return false;
                    }
                }
            }
            gfPageNum = targetPdf.Pages == null ? 0 : targetPdf.Pages.Count;
            return true;
        }

        /// <summary>
        /// 检验文件信息的完整性
        /// </summary>
        /// <param name="item"></param>
        /// <param name="targetPdf"></param>
        /// <returns></returns>
        bool CheckFileIntegrality(BidFileIndexItem item, Aspose.Pdf.Document targetPdf)
        {
            // Fails when FileName's value or FileId is empty, or when the file named by FileId
            // plus the lower-cased extension of FileName is missing. Example: FileName "a.DOCX"
            // with FileId "abc" looks for "abc.docx" under BidEditPath.
            if (string.IsNullOrEmpty(item.FileName.Value) || string.IsNullOrEmpty(item.FileId))
            {
                SetGenerateFailed("[" + item.Name + "] 相关文件无法对应，请重新编辑数据导入或者生成", targetPdf);
                return false;
            }
            if (!string.IsNullOrEmpty(item.FileName.Value) && !string.IsNullOrEmpty(item.FileId))
            {
                if (!File.Exists(Path.Combine(Consts.BidEditPath, item.FileId + Path.GetExtension(item.FileName).ToLower())))
                {
                    SetGenerateFailed("[" + item.Name + "] 相关文件无法对应，请重新编辑数据导入或者生成", targetPdf);
                    return false;
                }
            }
            return true;
        }

        #region 生成目录
        /// <summary>
        /// The catalogue is inserted at the page right after the cover pages. tocPageCount is the
        /// number of pages it added: with gfPageNum 20 before and 22 pages after, it is 2.
        /// </summary>
        bool GenerateCatalogue(BidFileIndexItem rootNode, Document targetPdf, IAsposePdfController iAsposePdf
            , bool isShowTip, int gfPageNum, int bidCoverPageCount, out int tocPageCount)
        {
            tocPageCount = 0;
            bool insertSuccess = LoadHelper.ShowMsg<bool>(delegate(MsgStatus showMsg)
           {
               showMsg.Message = "开始生成目录";
               string outputFile = string.Empty;
               if (iAsposePdf.InsertPageHeading(targetPdf, rootNode.BidFileIndexItemList, bidCoverPageCount + 1, 1, out outputFile))
               {
                   targetPdf.ProcessParagraphs();
                   showMsg.Message = "设置目录页成功";
               }
               else
               {
                   SetGenerateFailed("设置目录页失败", targetPdf);
                   return false;
               }
               return true;
           });
            tocPageCount = targetPdf.Pages.Count - gfPageNum;
            return insertSuccess;
        }
        #endregion
        /// <summary>
        /// 添加文件到pdf中生成书签
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="targetPdf"></param>
        /// <param name="iAsposePdf"></param>
        /// <returns></returns>
        bool GenerateBookMark(BidFileIndexItem rootNode, Document targetPdf, IAsposePdfController iAsposePdf)
        {
            // In no-CA mode without price PDFs, the BidPrice child is removed from the list it is
            // given (a clone, in CreateRootNodeAndAppendFile). An empty list fails with a message,
            // and otherwise AddBookmarkToFile's error text is logged and replaced by a message
            // naming the root.
            return LoadHelper.ShowMsg<bool>(delegate(MsgStatus showMsg)
            {
                //给文件添加书签
                showMsg.Message = "开始设置书签";
                string errMsg;
                if (Consts.ISNoCaTender && !BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsBidPriceGeneratePDFInNoCA())//非CA情况且价格表不生成PDF时移除价格表节点
                {
                    BidFileIndexItem bii = rootNode.BidFileIndexItemList.Find(o => o.ChapterType == "BidPrice");
                    if (bii != null)
                    {
                        rootNode.BidFileIndexItemList.Remove(bii);
                    }
                }

                if (rootNode.BidFileIndexItemList.Count == 0)
                {
                    LogHelper.WriteLog("树节点为0");
                    SetGenerateFailed("设置书签失败：未获取到左侧结构列表，请关闭投标文件制作工具，然后重新编辑！", targetPdf);
                    return false;
                }
                else
                {
                    if (iAsposePdf.AddBookmarkToFile(targetPdf, rootNode.BidFileIndexItemList, out errMsg))
                    {
                        showMsg.Message = "设置书签成功";
                    }
                    else
                    {
                        LogHelper.WriteLog("设置书签失败：" + errMsg);
                        SetGenerateFailed(string.Format("设置书签失败：{0}下添加的附件有误，请重新添加或者将源文件另存为PDF格式后再添加！", rootNode.Name), targetPdf);
                        return false;
                    }
                    return true;
                }
            });
        }

        #region 页眉页脚
        bool GenerateHeaderFooter(BidFileIndexItem rootNode, Document targetPdf
            , bool isShowTip, int bidCoverPageCount, int tocPageCount)
        {
            // Builds the page-to-title maps from the children, then writes headers and footers
            // into the document; any failure disposes the document through SetGenerateFailed.
            return LoadHelper.ShowMsg<bool>(delegate(MsgStatus showMsg)
          {
              //循环pdf文件，添加文件头和文件脚
              Dictionary<int, string> firstLevelTitle = new Dictionary<int, string>();
              Dictionary<int, string> secondLevelTitle = new Dictionary<int, string>();
              //生成标题清单
              GetTitleInfo(rootNode.BidFileIndexItemList, tocPageCount, firstLevelTitle, secondLevelTitle, bidCoverPageCount);

              showMsg.Message = "正在设置页眉页脚";
              if (SetHeaderFooterInfo(targetPdf, firstLevelTitle, secondLevelTitle))
              {
                  showMsg.Message = "设置页眉页脚成功";
              }
              else
              {
                  SetGenerateFailed("设置页眉页脚失败", targetPdf);
                  return false;
              }
              return true;
          });
        }

        /// <summary>
        /// 获取标题信息
        /// </summary>
        /// <param name="bidFileIndexItemList"></param>
        /// <param name="firstLevelTitle"></param>
        /// <param name="secondLevelTitle"></param>
        void GetTitleInfo(List<BidFileIndexItem> bidFileIndexItemList, int tocPageCount,
            Dictionary<int, string> firstLevelTitle, Dictionary<int, string> secondLevelTitle, int bidCoverCount)
        {
            // multi counts how many of the catalogue and the cover are present (0 to 2) and
            // offsets the chapter numbers. Every item except the cover and the catalogue is
            // shifted by tocPageCount in place. Example: a cover and a 2-page catalogue give multi
            // 2, so the item at index 1 on page 5 moves to page 7 and is titled "3. Name".
            int multi = (tocPageCount > 0 ? 1 : 0) + (bidCoverCount > 0 ? 1 : 0);
            foreach (BidFileIndexItem bii in bidFileIndexItemList)
            {
                if (bii.ChapterType != Consts.BidCoverNodeName && bii.ChapterType != Consts.BidCatalogueNodeName)
                {
                    bii.PageNumInGenerateFile += tocPageCount;
                    //如果节点有子节点，那么就有页眉页脚，则需要向页眉页脚指标添加信息
                    if (bii.BidFileIndexItemList != null && bii.BidFileIndexItemList.Count > 0)
                    {
                        //先添加一级标题
                        string str = (bidFileIndexItemList.IndexOf(bii) + multi).ToString() + ".";
                        // Both maps are keyed by page, so two titles starting on the same page
                        // make Add throw; the exception goes up to the caller.
                        firstLevelTitle.Add(bii.PageNumInGenerateFile, str + " " + bii.Name);

                        //如果不是企业资质则继续添加二级标题
                        if (bii.ChapterType != Consts.EnterpriseQualificationNodeName)
                        {
                            foreach (BidFileIndexItem item4 in bii.BidFileIndexItemList)
                            {
                                if (item4.PageNumInGenerateFile > 0)
                                {
                                    // A child's start page is its parent's page plus its own page
                                    // minus 1. The child's number is the running count of all
                                    // second-level titles so far, which does not restart for each
                                    // parent. Example: parent page 7, child page 4, first
                                    // second-level entry gives page 10 with "3.1.  Name".
                                    var startPage = bii.PageNumInGenerateFile + item4.PageNumInGenerateFile - 1;
                                    secondLevelTitle.Add(startPage, str + (secondLevelTitle.Count + 1).ToString() + @".  " + item4.Name);
                                }
                            }
                        }
                    }
                    else
                    {
                        firstLevelTitle.Add(bii.PageNumInGenerateFile, (bidFileIndexItemList.IndexOf(bii) + multi).ToString() + ". " + bii.Name);
                    }
                }
            }
        }
        /// <summary>
        /// 设置投标文件的页眉页脚
        /// </summary>
        /// <param name="generateDoc"></param>
        /// <param name="firstLevelTitle"></param>
        /// <param name="secondLevelTitle"></param>
        /// <returns></returns>
        bool SetHeaderFooterInfo(Document generateDoc, Dictionary<int, string> firstLevelTitle, Dictionary<int, string> secondLevelTitle)
        {
            try
            {
                //投标封面和目录页眉页脚不做设置
                int ignorePageNumber = 0;
                var pageCount = generateDoc.Pages.Count;
                if (firstLevelTitle != null && firstLevelTitle.Count > 0)
                {
                    // Pages before the first first-level title (the cover and catalogue) get no
                    // header or footer. Example: a first key of 3 leaves pages 1 and 2 untouched.
                    ignorePageNumber = firstLevelTitle.Keys.First() - 1;
                }

                // First pass: writes the headers. "F001" carries the first-level title and "F002"
                // the second-level title for the page found by IndexOf; pages with no title get an
                // empty header map.
                foreach (Aspose.Pdf.Page page in generateDoc.Pages)
                {
                    int pageNum = generateDoc.Pages.IndexOf(page);
                    Dictionary<string, string> headerPair = new Dictionary<string, string>();
                    if (firstLevelTitle.ContainsKey(pageNum))
                    {
                        headerPair.Add("F001", firstLevelTitle[pageNum]);
                        if (secondLevelTitle.ContainsKey(pageNum))
                        {
                            headerPair.Add("F002", secondLevelTitle[pageNum]);
                        }
                    }
                    else if (secondLevelTitle.ContainsKey(pageNum))
                    {
                        headerPair.Add("F002", secondLevelTitle[pageNum]);
                    }
                    if (page.Number > ignorePageNumber)
                    {
                        AsposePdfHelper.SetHeaderInfo(page, headerPair);
                    }
                }

                // Second pass: writes the footers, using page.Number and the page count taken
                // before the loops, for each page after the skipped leading pages.
                foreach (Aspose.Pdf.Page page in generateDoc.Pages)
                {
                    int pageNum = page.Number;
                    Dictionary<string, string> headerPair = new Dictionary<string, string>();
                    if (firstLevelTitle.ContainsKey(pageNum))
                    {
                        headerPair.Add("F001", firstLevelTitle[pageNum]);
                        if (secondLevelTitle.ContainsKey(pageNum))
                        {
                            headerPair.Add("F002", secondLevelTitle[pageNum]);
                        }
                    }
                    else if (secondLevelTitle.ContainsKey(pageNum))
                    {
                        headerPair.Add("F002", secondLevelTitle[pageNum]);
                    }
                    if (page.Number > ignorePageNumber)
                    {
                        int currentLocation = generateDoc.Pages.IndexOf(page);
                        AsposePdfHelper.SetFooterInfo(page, pageNum, pageCount);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("设置页眉页脚出错", ex);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// 刷新根节点的属性信息
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="filePath"></param>
        /// <param name="pageCount"></param>
        void RefreshRootInfo(BidFileIndexItem rootNode, string filePath, int pageCount)
        {
            // When the merged file exists, it moves the factor references to the root's FileId,
            // copies page count, size and name onto the root, and marks it generated without
            // signature or watermark. If the file is missing, the root's file fields are cleared
            // and FileSize is set to -1.
            if (File.Exists(filePath))
            {
                if (Consts.IsFactorDeleRespItem)
                {
                    //更新指标文档  
                    MainController.ChangeFactorFileId(rootNode.FileId, rootNode.FileId);
                }
                else
                {
                    MainController.ChangeFactorFileId(rootNode.FileId);
                }
                rootNode.PageCount = pageCount;
                rootNode.FileSize = new FileInfo(filePath).Length;
                rootNode.FileName = Path.GetFileName(filePath);
                rootNode.IsHaveWaterMark = "false";
                rootNode.IsHaveSignature = "false";
                rootNode.IsGeneratePDF = true;
                //固定文件路径
                string destDocPath = rootNode.FileId + ".pdf";
                rootNode.PdfFileName = destDocPath;
                // The merged file heads the list of files to encrypt; a price root keeps the price files its price
                // page recorded after it.
                List<NeedEncryptFileInfo> priceFiles = rootNode.IsBidPriceFile && rootNode.NeedEncryptFileNameList != null ? rootNode.NeedEncryptFileNameList.FindAll(o => o.EncryptFileType != rootNode.Type) : new List<NeedEncryptFileInfo>();
                rootNode.NeedEncryptFileNameList = new List<NeedEncryptFileInfo>();
                rootNode.NeedEncryptFileNameList.Add(new NeedEncryptFileInfo() { EncryptFileName = destDocPath, EncryptFileType = rootNode.Type });
                rootNode.NeedEncryptFileNameList.AddRange(priceFiles);
            }
            else
            {
                rootNode.FileId = string.Empty;
                rootNode.FileSize = -1;
                rootNode.FileName = string.Empty;
                rootNode.PageCount = 0;
                rootNode.PdfFileName = "";
                rootNode.NeedEncryptFileNameList = null;
            }
        }

        /// <summary>
        /// 当投标文档合成报错，显示保存的错误信息并清空pdf文档，释放pdf文档占用的内存
        /// </summary>
        /// <param name="msg">错误信息</param>
        /// <param name="generateDoc">pdf文档</param>
        public void SetGenerateFailed(string msg, Aspose.Pdf.Document generateDoc)
        {
            // Shows the message on the main form's thread and disposes the document; the callers
            // then return false and do not use it again.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => FrmMessage.ShowModal(msg), false);
      
            if (generateDoc != null)
            {
                generateDoc.Dispose();
            }
        }
        #endregion

        #region --右侧工具面板显示和隐藏--
        /// <summary>
        /// Hides the right panel if it is open; otherwise it reopens it at the saved width, or 300
        /// when none is saved. The toggle is then moved to the new edge.
        /// </summary>
        private void lblShowHide_Click(object sender, EventArgs e)
        {
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate()
            {
            //隐藏右侧工具面板后再次显示时恢复上一次的宽度
            if (panelRightEdit.Visible)
            {
                panelRightEdit.Visible = false;
            }
            else
            {
                int RightControlWidth = BidFileIndexHelper.GetFactorLeftControlWidth("RightControlWidth");
                if (RightControlWidth > 0)
                {
                    this.panelRightEdit.Width = RightControlWidth;
                    this.panelRightEdit.Visible = true;
                }
                else
                {
                    this.panelRightEdit.Width = 300;
                    this.panelRightEdit.Visible = true;
                }
            }
            }, false);
            SetPnlShowHideLocation();
        }

        private void pnlShowHide_SizeChanged(object sender, EventArgs e)
        {
            // The toggle changes width on hover (27 to 57 and back), so it is moved again to stay
            // aligned with the panel's edge.
            SetPnlShowHideLocation();
        }

        /// <summary>
        /// 鼠标悬浮状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblShowHide_MouseEnter(object sender, EventArgs e)
        {
            // Widens the toggle to 57 pixels and labels it with the action a click would take,
            // based on whether the right panel is open.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate()
            {
            if (panelRightEdit.Visible)
            {
                lblShowHide.Image = Properties.Resources.zhedie;
                lblShowHide.Text = @"收起 ";
            }
            else
            {
                lblShowHide.Image = Properties.Resources.backsecond2;
                lblShowHide.Text = @"展开 ";
            }
            pnlShowHide.Width = 57;
            }, false);
        }

        /// <summary>
        /// 鼠标离开状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblShowHide_MouseLeave(object sender, EventArgs e)
        {
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate()
            {
            // Clears the label and shrinks the toggle back to 27 pixels; the SizeChanged handler
            // then moves it back to the edge.
            lblShowHide.Text = "";
            pnlShowHide.Width = 27;
            }, false);
        }

        /// <summary>
        /// 控制右侧编辑框背景比右侧边栏宽或者与其齐平
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelRightEdit_SizeChanged(object sender, EventArgs e)
        {
            // Also wired to panelOperate.SizeChanged, and called with null arguments by the button
            // handlers and the Shown handler, so the sender is not used.
            SetPnlShowHideLocation();
        }

        /// <summary>
        /// 设置右侧收起展开按钮的位置
        /// </summary>
        private void SetPnlShowHideLocation()
        {
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate()
            {
            // The toggle sits just left of the right-most visible column and is centred on it
            // vertically. Example: panelRightEdit at X 651, toggle width 27 and heights 614 and 50
            // give (623, 282). When neither column is visible, the toggle is hidden and moved to
            // (0, 0).
            int hideWidth = 0;
            int topHeight = 0; //锚点高度
            if (panelRightEdit.Visible)
            {
                hideWidth = panelRightEdit.Location.X - pnlShowHide.Width - 1;
                topHeight = panelRightEdit.Height - pnlShowHide.Height;
                //收起说明
                lblShowHide.Image = Properties.Resources.zhedie;

            }
            else if (!panelRightEdit.Visible && panelOperate.Visible)
            {
                hideWidth = panelOperate.Location.X - pnlShowHide.Width - 1;
                topHeight = panelOperate.Height - pnlShowHide.Height;
                //展开说明
                lblShowHide.Image = Properties.Resources.backsecond2;
            }
            else if (!panelRightEdit.Visible && !panelOperate.Visible)
            {
                pnlShowHide.Visible = false;
            }
            pnlShowHide.Location = new System.Drawing.Point(hideWidth, topHeight / 2);
            }, false);
        }

        /// <summary>
        /// 右侧操作栏出现隐藏时同步显示收起展开按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelOperate_VisibleChanged(object sender, EventArgs e)
        {
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate()
            {
            // The toggle's visibility follows the operate panel, so it appears whenever the tool
            // bar does.
            if (panelOperate.Visible)
            {
                pnlShowHide.Visible = true;
            }
            else
            {
                pnlShowHide.Visible = false;
            }
           }, false);
        }


        /// <summary>
        /// 右侧编辑区显示隐藏时刷新收起展开按钮位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelRightEdit_VisibleChanged(object sender, EventArgs e)
        {
            // Opening or closing the right panel moves the column edge, so the toggle is moved and
            // its image switched between fold and unfold.
            SetPnlShowHideLocation();
        }
        #endregion
        #endregion
    }
}
