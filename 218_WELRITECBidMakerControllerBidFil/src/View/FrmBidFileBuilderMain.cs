/*
 * Runs one step of a bid-document builder: a tree of root groups and their child nodes on the
 * left, a centre area that shows a PDF preview, an import prompt or an embedded plugin editor, and
 * a right panel switched by the fill, bind and blank-page buttons. Selecting a node reaches
 * ShowFile through the handlers that Init wires into cbfTree, and ShowFile either reuses the
 * node's cached Editor or asks MainController to invoke a plugin DLL, whose form OpenDll embeds.
 * Leaving the step runs LeaveCurrentStep, which validates every group and, when needed, calls
 * ComposePdf to merge each group's child files into one PDF with bookmarks through Aspose. State
 * is shared through static helpers (BidFileIndexHelper, Consts, MainController) and the
 * bidFileIndexItem field, which holds the node last opened by ShowFile. Init must run before nodes
 * are opened, because it installs every callback the tree and factor panel use.
 */
using Comm.Controls.VCL;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BidFileBaseData;
using WELRITEC.BidFileBaseData.Controller;
using WELRITEC.BidFileBaseData.View.Control;
using WELRITEC.BidFileMakingToolController;
using WELRITEC.BidFileMakingToolController.Framework.Base;
using WELRITEC.BidFileMakingToolController.Framework.IBase;
using WELRITEC.BidMakerController.BidFileBuilder.Common;
using WELRITEC.BidMakerController.BidFileBuilder.Controller;
using WELRITEC.BidMakerController.BidFileBuilder.View.Controls;
using WELRITEC.BlankPageLibrary.Controls;
using WELRITEC.FormBase.Common;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.EditorPlugins;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.PluginEvalFactorHelper;
using WELRITEC.SetpNaviPlugins;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.FillBidFile.View;
using Document = Aspose.Pdf.Document;
using Page = Aspose.Pdf.Page;
using SaveFormat = Aspose.Pdf.SaveFormat;

namespace WELRITEC.BidMakerController.BidFileBuilder.View
{
    /// <summary>
    /// 标书文件生成窗口
    /// </summary>
    public class FrmBidFileBuilderMain : Form, INavControl, IPageView, IDependency
    {
        /// <summary>
        /// Init assigns an instance wrapping ShowFileByRespItem to
        /// ctrlFactorAndResp1.ShowFileByRespItem, so the factor panel can make the tree jump to a
        /// page.
        /// </summary>
        public delegate void ShowFileByRespItemHandle(int pageNum);        //根据评分项显示文件 

        /// <summary>
        /// Init hands OpenDll to MainController.OpenDll; OpenDll only embeds objects that are Forms
        /// and that also implement IPluginInterfaceBase.
        /// </summary>
        public delegate void OpenDllHandle(object o, string pluginName, string dName, List<string> paras);              //调用窗体到主界面显示

        /// <summary>
        /// Wired to cbfTree.ChangeCurrentFile in Init, so the tree reports each newly selected node
        /// to ChangeCurrentFile.
        /// </summary>
        public delegate void ChangeCurrentFileHandle(BidFileIndexItem bii);             //引听当前文件的更改

        public delegate void FactorChangeHandle();                  //评审项变更

        /// <summary>
        /// Backed by CurrentFilePageNum, which returns -1 when neither a plugin editor nor a
        /// preview control can give a page.
        /// </summary>
        public delegate int CurrentFilePageNumHandle();             //获取当前文件的页码

        /// <summary>
        /// Wired to cbfTree.ShowPageNum in Init, so the tree can move the preview to a page.
        /// </summary>
        public delegate void ShowPageNumHandle(int pageNum);            //跳转当前当前文件的位置

        /// <summary>
        /// Wired to cbfTree.closePDFEditor in Init, so the tree can close the preview and the
        /// import control.
        /// </summary>
        public delegate void ClosePDFEditorHandle();                    //关闭PDF编辑器

        public delegate void HideTipHandle();                           //隐藏提示

        public delegate void ImportFileHandle(string text, bool show, string filePath);     //导入文件

        public delegate void InitFactorRespItemHandle();                //初始化评审项

        public delegate void OpenBillHandle(BidFileIndexItem bii = null);       //打开清单

        public delegate void OpenBlankPageCleanHandle();                //打开空白页处理

        /// <summary>
        /// cbfTree.ofh holds an instance wrapping ShowFile; a false show argument makes ShowFile
        /// close the open preview before loading the node.
        /// </summary>
        public delegate void OpenFileHandle(BidFileIndexItem bii, bool show);   //打开文件

        public delegate void OpenFrmPriceHandle(bool showForm = true);  //打开报价窗体

        public delegate void SaveBillHandle();                          //保存清单

        public delegate void SavePriceHandle();                         //保存报价

        /// <summary>
        /// Node currently shown in the centre area, assigned inside ShowFile's UI-thread block for
        /// every non-root node. OpenDll, CurrentFilePageNum, the bind and blank-page buttons and
        /// LeaveCurrentStep dereference it, so they expect ShowFile to have opened a node first.
        /// </summary>
        public BidFileIndexItem bidFileIndexItem;                                       //文档选择items

        /// <summary>
        /// Created once in the constructor and handed to each plugin's InitData, so plugins report
        /// status strings back to TransferMessage.
        /// </summary>
        public EditorPlugins.TransferMessageHandle transferMessage;                     //插件传送消息的处理

        /// <summary>
        /// The preview is built once in the constructor; the methods below still test it for null,
        /// and a null preview makes them show lblShowNoPdf instead.
        /// </summary>
        PDFSignatureLibrary.CtrlPDFPreview PDFEditor = null;                            // PDF控件
        /// <summary>
        /// Replaced with a new empty list on every Init call.
        /// </summary>
        List<Dictionary<string, Form>> dllFormList = null;                             //界面上添加的插件
        /// <summary>
        /// Filled by LoadEvalMemo for the opened node, shown in labMemo and passed to
        /// FrmMoreFactorMemo when labMore is clicked.
        /// </summary>
        private string evalMemo = "";                                                   //与文件关联的评分因素
        private string lagValue = "";                                                   //当前文档的ID

        /// <summary>
        /// 刷新状态
        /// </summary>
        private bool isFactorChange = false;                                            //刷新标记，确定是否评审项变更

        /// <summary>
        /// 是否含有自身的功能页面
        /// </summary>
        private bool isHaveMainFunctions = true;
        #region 事件
        /// <summary>
        /// 设置树视图是否可用
        /// </summary>
        /// <param name="trueOrFalse"></param>
        public delegate void SetTreeviewEnabledHandle(bool trueOrFalse);

        /// <summary>
        /// 鼠标移动消息 -根据position 参数传送鼠标指针位置，低位为X坐标，高位为Y坐标，坐标是相对于工作区域的左上角而言的。
        /// </summary>
        public const int WM_MOUSEMOVE = 0x0200;

        /// <summary>
        /// 鼠标移出事件
        /// </summary>
        public const int WM_MOUSELEAVE = 0x02A3;

        /// <summary>
        /// 树视图可用状态处理句柄
        /// </summary>
        public SetTreeviewEnabledHandle setTreeviewEnabled;

        #endregion

        #region 公共类型

        /// <summary>
        /// The preview control is created here rather than in Init, so ShowPdfFile and the close
        /// methods can use it before the form is first shown. DataCheckController.ShowItem is a
        /// shared slot, so it ends up pointing at the most recently constructed form.
        /// </summary>
        public FrmBidFileBuilderMain()
        {
            InitializeComponent();
            LogHelper.WriteLog("标书制作初始化PDF控件开始");
            PDFEditor = new PDFSignatureLibrary.CtrlPDFPreview();
            LogHelper.WriteLog("标书制作初始化PDF控件结束");
            transferMessage = new EditorPlugins.TransferMessageHandle(TransferMessage);
            // DataCheckController can now select a node in this form's tree through ShowItem,
            // which forwards it to cbfTree.
            DataCheckController.ShowItem = new DataCheckController.ShowItemHandle(ShowItem);
        }

        /// <summary>
        /// 获取评审项定位区域
        /// </summary>
        public System.Drawing.Rectangle RFButtonRectangle { get { return ctrlFactorAndResp1.RFButtonRectangle; } }

        /// <summary>
        /// 搜索筛选条件的范围
        /// </summary>
        public System.Drawing.Rectangle RFSearchRectangle { get { return ctrlFactorAndResp1.RFSearchRectangle; } }

        #endregion

        #region 接口实现

        /// <summary>
        /// 插件离开前的操作，用于导航条处理
        /// </summary>
        /// <returns>true:继续下一步；false:不继续下一步</returns>
        public bool LeaveCurrentStep()
        {
            // A group whose child list exists but is empty blocks the step, and the first such
            // group found ends the check with a message; a group whose child list is null passes
            // this check.
            foreach(BidFileIndexItem bii in BidFileIndexHelper.BidFileIndexItemList)
            {
                if (bii.BidFileIndexItemList != null&&bii.BidFileIndexItemList.Count == 0)
                {
                    FrmMessageBox.FrmMessage.ShowModal(string.Format("{0}下未导入文件，请导入文件后再继续。", bii.Name));
                    return false;
                }
            }
            // Constraint checking is left to DataCheckController; when it returns false the step
            // stops without further checks or messages from this method.
            bool isfinish = DataCheckController.CheckConstraintsItem();

            if (!isfinish)
                return false;
            
            //选中的子集检查
            Dictionary<string, List<BidFileIndexItem>> finishOrNot = new Dictionary<string, List<BidFileIndexItem>>();
            // Collects, per group, the children that IsNodeFinish reports unfinished for a
            // Generate operation; groups with no unfinished child get no entry.
            foreach (BidFileIndexItem bii in BidFileIndexHelper.BidFileIndexItemList)
            {
                List<BidFileIndexItem> rootNodeFinish = new List<BidFileIndexItem>();
                foreach (BidFileIndexItem item in bii.BidFileIndexItemList)
                {
                    bool IsControl = false;
                    // The node currently shown, matched by Id with bidFileIndexItem, is checked
                    // with IsControl true and every other child with false.
                    if (bidFileIndexItem.Id == item.Id)
                        IsControl = true;
                    bool isNodeFinish = DataCheckController.IsNodeFinish(item, MainOperType.Generate, IsControl);
                    if (!isNodeFinish)
                        rootNodeFinish.Add(item);
                }

                // A group with at least one unfinished child is keyed by its name, so two groups
                // with the same name would collide here.
                if (rootNodeFinish.Count > 0)
                    finishOrNot.Add((string)bii.Name, rootNodeFinish);
            }

            //特殊检查
            MainController.BillSpecialCheck(finishOrNot);

            // BillSpecialCheck works on the dictionary before this count is taken, so whatever
            // entries it adds or leaves decide whether the step is blocked.
            if (finishOrNot.Count > 0)
            {
                string msg = string.Empty;
                foreach (KeyValuePair<string, List<BidFileIndexItem>> kv in finishOrNot)
                {
                    List<BidFileIndexItem> v = kv.Value;

                    string mes = string.Empty;
                    string otherMes = string.Empty;
                    string mes2 = string.Empty;
                    string otherMes2 = string.Empty;
                    // Null entries are skipped. Names are grouped by OperType: every "01" item
                    // first, then "02", then "03", then any other code, each as [name] on its own
                    // line; for example B("01") and A("03") in that list give "[B]" then "[A]".
                    foreach (BidFileIndexItem item in v)
                    {
                        if (item == null)
                        {
                            continue;
                        }
                        switch (item.OperType)
                        {
                            case "01":
                                mes += "[" + item.Name.Value + "]\r\n";
                                break;
                            case "02":
                                otherMes += "[" + item.Name.Value + "]\r\n";
                                break;
                            case "03":
                                mes2 += "[" + item.Name.Value + "]\r\n";
                                break;
                            default:
                                otherMes2 += "[" + item.Name.Value + "]\r\n";
                                break;
                        }
                    }

                    // Each blocked group adds one heading line with its key followed by its node
                    // names, and all groups are shown together in one modal box.
                    msg += "请完善[" + kv.Key + "]以下节点的内容!\r\n" + mes + otherMes + mes2 + otherMes2;
                    msg.TrimEnd('\r','\n');
                }

                FrmMessageBox.FrmMessage.ShowModal(msg);
                return false;
            }

            // 提示是否需要更新PDF
            bool isFileChange = MainController.CheckBidListIsChanged();
            // True is returned in three cases: the list changed and ComposePdf succeeded; the list
            // is unchanged, some group has IsGeneratePDF false and ComposePdf succeeded; or no
            // group needs composing. A failed composition falls through to the final false. A
            // successful composition always leaves isFactorChange true, because
            // CreateRootNodeAndAppendFile sets it, so those paths always broadcast
            // RefreshAndFinish.
            if (isFileChange)
            {
                if (ComposePdf())
                {
                    if (isFactorChange)
                    {
                        PluginSendMessageEvent?.Invoke(new StepNaviBroadMsg()
                        {
                            SenderName = this.Name,
                            Action = StepOperationType.RefreshAndFinish
                        });
                        isFactorChange = false;
                        // OpenPdfDoc sends a Save broadcast to every child editor; it does not
                        // open a PDF.
                        OpenPdfDoc();
                    }
                    return true;
                }
            }
            else
            {
                // Only root groups are inspected here; a single group with IsGeneratePDF false is
                // enough to trigger composition.
                if (BidFileIndexHelper.BidFileIndexItemList.FindAll(r => !r.IsGeneratePDF).Count>0)
                {
                    if (ComposePdf())
                    {
                        if (isFactorChange)
                        {
                            PluginSendMessageEvent?.Invoke(new StepNaviBroadMsg()
                            {
                                SenderName = this.Name,
                                Action = StepOperationType.RefreshAndFinish,
                                Data = ""
                            });
                            isFactorChange = false;
                            OpenPdfDoc();
                        }
                        return true;
                    }
                }
                else
                {
                    // Nothing to compose; the navigator is only told to refresh when a factor
                    // change was recorded since the last broadcast.
                    if (isFactorChange)
                    {
                        PluginSendMessageEvent?.Invoke(new StepNaviBroadMsg()
                        {
                            SenderName = this.Name,
                            Action = StepOperationType.RefreshAndFinish,
                            Data = ""
                        });
                        isFactorChange = false;
                        OpenPdfDoc();
                    }
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 关闭打开的PDF文档
        /// </summary>
        public void ClosePdfDoc()
        {
            // Every editor registered in Consts.EditorsDic closes its document on the main form's
            // thread, then the preview closes its file if one is open. CreateRootNodeAndAppendFile
            // calls this before it writes any group PDF.
            foreach (string key in Consts.EditorsDic.Keys)
            {
                if (Consts.EditorsDic[key] is IPluginInterfaceBase iBaseEditor)
                {
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, iBaseEditor.CloseDoc);
                }
            }
            // 关闭当前打开的文档
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
            {
                if (PDFEditor != null)
                {
                    if (PDFEditor.GetPDFIsOpenning())
                    {
                        PDFEditor.ClosePDFFile();
                    }
                }
            });
            // Runs on the calling thread, unlike the two steps above.
            pbShowImage.CloseFile();
        }

        /// <summary>
        /// 还原评审项选择状态
        /// </summary>
        public void RestFactor()
        {
            // Reuses the click handler with null arguments: it re-adds ctrlFactorAndResp1 to its
            // panel if needed, re-initialises the factors and brings the panel forward.
            pnlRResp_Click(null, null);
        }

        /// <summary>
        /// 关闭窗体前的操作
        /// </summary>
        public bool FormCloseBefore()
        {
            // Runs on the main form's thread. isfinish becomes false only when an exception
            // escapes the checks; the results of the IsNodeFinish calls themselves are never used
            // for the return value.
            bool isfinish = false;
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
            {
                try
                {
                    BidFileIndexItem currentItem = cbfTree.GetCurrentNode();
                    if (currentItem != null)
                    {
                        // Consts.CurrentOperType is set to Close only when a node is selected, and
                        // that node is checked with IsControl true.
                        Consts.CurrentOperType = MainOperType.Close;
                        bool issucess = DataCheckController.IsNodeFinish(currentItem, Consts.CurrentOperType, true);
                    }
                    foreach (BidFileIndexItem rootNode in BidFileIndexHelper.BidFileIndexItemList)
                    {
                        List<BidFileIndexItem> rootNodeFinish = new List<BidFileIndexItem>();
                        // 关闭要判断已经完善的节点
                        foreach (BidFileIndexItem item in rootNode.BidFileIndexItemList)
                        {

                            // Only children with OperType "03" are checked on close, each with a
                            // Generate operation.
                            if (item.OperType != "03")
                                continue;

                            // With no selected node every child is skipped, so nothing but the
                            // selection test runs; the selected node is skipped because it was
                            // checked above.
                            if (currentItem == null || currentItem.Id == item.Id)
                                continue;

                            bool IsControl = false;
                            if (bidFileIndexItem.Id == item.Id)
                                IsControl = true;
                            DataCheckController.IsNodeFinish(item, MainOperType.Generate, IsControl);
                        }
                    }
                    isfinish = true;
                }
                catch (Exception ex)
                {
                    // The user is asked to restart, and the exception is logged; the return value
                    // reports the failure to the caller.
                    FrmMessageBox.FrmMessage.ShowModal("关闭窗口检查投标文件是否有变更失败，请您重新打开软件后再试。");
                    isfinish = false;
                    LogHelper.WriteLog("关闭窗体时判断编辑栏是否有更改失败", ex);
                }
            });
            return isfinish;

        }

        /// <summary>
        /// 该界面是否有自身的功能页面
        /// </summary>
        public bool IsHaveMainFunctions
        {
            get
            {
                return isHaveMainFunctions;
            }
            set
            {
                isHaveMainFunctions = value;
            }
        }

        /// <summary>
        /// 插件名称
        /// </summary>
        public string PluginName
        {
            get
            {
                // The form's Name also serves as SenderName in every step-navigator broadcast sent
                // from this class.
                return this.Name;
            }
        }

        /// <summary>
        /// 插件发送消息事件
        /// </summary>
        public SetpNaviPluginHelper.StepNaviPluginSendMessage PluginSendMessageEvent { get; set; }

        /// <summary>
        /// 插件接收管理菜单对应的消息
        /// </summary>
        public void ReceiveMessageEvent(StepNaviBroadMsg stepNaviBroadMsg)
        {

        }

        /// <summary>
        /// 打开PDF文档
        /// </summary>
        public void OpenPdfDoc()
        {
            // Only groups with a non-empty child list are visited. Each child whose Editor
            // implements IPluginInterfaceBase receives an ActionTypeEnum.Save broadcast on the
            // main form's thread, and other children are skipped.
            foreach (var item in BidFileIndexHelper.BidFileIndexItemList.Where(c => c.BidFileIndexItemList != null && c.BidFileIndexItemList.Count > 0))
            {
                foreach (var childItem in item.BidFileIndexItemList)
                {
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                    {
                        if (childItem.Editor is IPluginInterfaceBase pluginInterfaceBase)
                        {
                            pluginInterfaceBase.SendMessage(new EditorPlugins.BroadcastMsg() { Action = ActionTypeEnum.Save });
                        }
                    });
                }
            }
        }

        /// <summary>
        /// 评审项下拉筛选框隐藏
        /// </summary>
        /// <param name="mousePosition">鼠标的坐标</param>
        public void HiddenContextMenu(Point mousePosition)
        {
            // The search drop-down is hidden only when the point lies outside both the search area
            // and the button area, so a click on either keeps it open; the point is compared
            // directly with rectangles from ctrlFactorAndResp1.
            if (!RFSearchRectangle.Contains(mousePosition) && !RFButtonRectangle.Contains(mousePosition))
            {
                ctrlFactorAndResp1.ctrlFactorToSearch1.Visible = false;
            }
        }

        /// <summary>
        /// 保存插件修改的数据
        /// </summary>
        /// <returns>true：修改成功</returns>
        public bool SaveData()
        {
            // Returns false only when no node is selected, the editor's save fails, or the compose
            // index cannot be saved; an unchanged editor, or one that does not implement
            // IPluginInterfaceBase, returns true without saving.
            BidFileIndexItem item = cbfTree.GetCurrentNode();
            if (item == null)
            {
                return false;
            }

            // 如果该文档被修改，则保存；如果保存出错则返回失败，如果没有修改，则不保存。
            if (item.Editor != null)
            {
                if (item.Editor is IPluginInterfaceBase iEditor)
                {
                    if (iEditor.IsChangeData())
                    {
                        if (iEditor.SaveData())
                        {
                            // After a successful save the group's composed PDF is deleted and the
                            // root entry is reset to unsigned, unwatermarked and not generated,
                            // and that reset is saved.
                            BidFileIndexHelper.DeleteRootNodePDF(item);
                            BidFileIndexItem rootNode = BidFileIndexHelper.RootItemAndAttachmentItemList.Find(x => x.IsRootNode);
                            if (rootNode != null)
                            {
                                rootNode.IsHaveSignature = "false";
                                rootNode.IsHaveWaterMark = "false";
                                rootNode.IsGeneratePDF = false;
                                if (!BidFileIndexHelper.SaveBidComposeFileIndexItemList())
                                {
                                    return false;
                                }
                            }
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

        /// <summary>
        /// 是否已加载
        /// </summary>
        public bool IsLoaded { get; set; }

        /// <summary>
        /// 接收命令
        /// </summary>
        public Action<object, SysEventArgs> RevCommand { get; set; }

        /// <summary>
        /// 设置
        /// </summary>
        public void OnSet()
        {
        }

        /// <summary>
        /// 进入页面
        /// </summary>
        public Result OnEnter()
        {
            try
            {
                // Init(true) runs only while IsLoaded is false, and nothing in this class sets
                // IsLoaded; InitSelected runs on every entry.
                if (!IsLoaded)
                {
                    Init(true);
                }
                cbfTree.InitSelected();
                return new Result() { IsSuccess = true };
            }
            catch (Exception ex)
            {
                // Any exception is logged, shown, and returned in an unsuccessful Result with its
                // message.
                LogHelper.WriteLog("初始化签章窗口失败！", ex);
                FrmMessageBox.FrmMessage.ShowModal("初始化签章窗口失败！" + ex.Message);
                return new Result() { IsSuccess = false, Msg = ex.Message };
            }
        }

        /// <summary>
        /// 离开页面
        /// </summary>
        public Result OnLeave()
        {
            return new Result() { IsSuccess = true };
        }
        #endregion

        #region BaseForm
        /// <summary>
        /// 事情插件传进来的消息时，组织所有插件刷新数据
        /// </summary>
        /// <param name="message"></param>
        private void ReveivePluginMsg(EditorPlugins.BroadcastMsg message)
        {
            // Forwards a plugin's broadcast to every node listed in the tree: a node with children
            // passes it to each child, a node without children receives it itself. OpenDll
            // subscribes this handler to each plugin it loads.
            if (cbfTree.tlvBidFile.Objects == null || message == null)
            {
                return;
            }
            foreach (object item in cbfTree.tlvBidFile.Objects)
            {
                if (item is BidFileIndexItem bidFileIndexItem)
                {
                    if (bidFileIndexItem.BidFileIndexItemList != null && bidFileIndexItem.BidFileIndexItemList.Count > 0)
                    {
                        bidFileIndexItem.BidFileIndexItemList.ForEach(c => SendMsgToEditor(c, message));
                    }
                    else
                    {
                        SendMsgToEditor(bidFileIndexItem, message);
                    }
                }
            }
        }

        /// <summary>
        /// 向子节点的编辑控件发送消息
        /// </summary>
        /// <param name="childItem"></param>
        /// <param name="message"></param>
        private void SendMsgToEditor(BidFileIndexItem childItem, EditorPlugins.BroadcastMsg message)
        {
            // A DataChange marks every price-file node as not filled, the sender's own node
            // included, because this runs before the sender filter below.
            if (childItem.IsBidPriceFile && message.Action.Equals(ActionTypeEnum.DataChange))
            {
                childItem.IsFillSuccess = false;
            }
            // The message reaches only editors implementing IPluginInterfaceBase whose node name
            // differs from SenderName, so the sending plugin does not receive its own broadcast.
            if ((string)childItem.Name != message.SenderName && childItem.Editor is IPluginInterfaceBase)
            {
                (childItem.Editor as IPluginInterfaceBase).SendMessage(message);
            }
        }

        /// <summary>
        /// 传送消息事件
        /// </summary>
        /// <param name="message"></param>
        private void TransferMessage(object message)
        {
            if (message != null)
            {
                // The text is compared in lower case. "success" invalidates the composed output
                // through SetAttrAfterPluginHasChange and refreshes the tree; other text falls
                // through to the checks below, and text matching none of them is ignored.
                if (message.ToString().ToLower() == "success")
                {
                    SetAttrAfterPluginHasChange();
                    cbfTree.RefreshOlvNode();
                }
                else if (message.ToString().ToLower().Contains("initfailed"))
                {
                    // The shown text is the lower-cased message minus "initfailed,". For example
                    // "InitFailed,Template missing" shows "template missing", and a bare
                    // "InitFailed" leaves "initfailed", which is still shown.
                    string showMsg = message.ToString().ToLower().Replace("initfailed,", "");
                    if (!string.IsNullOrEmpty(showMsg))
                    {
                        BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                        {
                            FrmMessageBox.FrmMessage.ShowModal(showMsg);
                        });
                    }
                }
                else if (message.ToString().ToLower() == "closebindfactorview")
                {
                    // A plugin can close the bind panel by sending "closebindfactorview".
                    CloseBindView();
                }
            }
        }

        /// <summary>
        /// 跳转至指定页码
        /// </summary>
        /// <param name="pageNum">页码</param>
        private void ShowPageNum(int pageNum)
        {
            // The jump happens only when the preview currently has a file open.
            if (PDFEditor != null)
            {
                if (PDFEditor.GetPDFIsOpenning())
                {
                    PDFEditor.SetCurrentPage(pageNum);
                }
            }
            // A null preview shows the centred hint label instead of jumping.
            if (PDFEditor == null)
            {
                NoPdfControl();
            }
        }

        /// <summary>
        /// 根据评分项 跳转到指定视图的页码
        /// </summary>
        /// <param name="pageNum">页码</param>
        private void ShowFileByRespItem(int pageNum)
        {
            cbfTree.ShowFileByRespItem(pageNum);
        }

        /// <summary>
        /// 设置当前选中的文件
        /// </summary>
        /// <param name="bii">当前选中的文件</param>
        private void ChangeCurrentFile(BidFileIndexItem bii)
        {
            // The factor panel is told which file is selected and then rebuilt through
            // pnlRResp_Click. bii is dereferenced below, so callers must pass a node.
            if (ctrlFactorAndResp1 != null)
            {
                ctrlFactorAndResp1.selectFile = bii;
                pnlRResp_Click(null, null);
            }
            // For a root node, or one whose FileId contains "AddOtherFile", the plugin extra panel
            // is emptied and each right sub-panel is shown only while it holds controls.
            if (bii.IsRootNode || (!string.IsNullOrEmpty(bii.FileId) && bii.FileId.Contains("AddOtherFile")))
            {
                pnlDllExtraContent.Controls.Clear();
                SetFactorAndRespVisible();
            }
        }

        /// <summary>
        /// 返回当前打开文档的页码
        /// </summary>
        /// <returns></returns>
        private int CurrentFilePageNum()
        {
            // In both branches the current node's plugin editor supplies the page when it
            // implements IPluginInterfaceBase. Without such an editor the preview's page is
            // returned, or -1 when no preview exists; bidFileIndexItem must be set.
            if (PDFEditor == null)
            {
                if (bidFileIndexItem.Editor != null)
                {
                    if (bidFileIndexItem.Editor is IPluginInterfaceBase pluginInterface)
                    {
                        return pluginInterface.GetCurrentPage();
                    }
                }
                return -1;
            }
            else
            {
                if (bidFileIndexItem.Editor != null)
                {
                    if (bidFileIndexItem.Editor is IPluginInterfaceBase pluginInterface)
                    {
                        return pluginInterface.GetCurrentPage();
                    }
                }
                return PDFEditor.GetCurrPage();
            }
        }

        /// <summary>
        /// 显示文件
        /// </summary>
        /// <param name="bii">节点信息</param>
        /// <param name="show">是否需要显示</param>
        private void ShowFile(BidFileIndexItem bii, bool show)
        {
            // A null node is ignored.
            if (bii == null)
            {
                return;
            }
            // Root nodes only hide the toolbar and show the import prompt; bidFileIndexItem keeps
            // the previously opened node in this case.
            if (bii.IsRootNode)
            {
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                {
                    HideRightToolBar();
                    ShowImportFileMess(bii);
                });

                return;
            }

            // The centre area is hidden and repainted before its new content is chosen.
            BidFileIndexHelper.SetControlVisible(pnlShow, false);
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, pnlShow.Refresh);

            // With show false the current preview file is closed before the node's content is
            // loaded.
            if (!show)
            {
                // 关闭当前打开的PDF
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                {
                    PDFEditor?.ClosePDFFile();
                });
            }

            // The right buttons are reset, the extra panel is emptied, the response panel is
            // hidden and bidFileIndexItem is updated, all on the main form's thread, so that
            // LoadQuaInfo and OpenDll see the new node.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
            {

                pnlSignUpSummary.Visible = false;
                btnFill.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
                btnFill.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
                btnBind.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
                btnBind.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);

                pnlDllExtraContent.Controls.Clear();
                pnlRespContent.Visible = false;
                bidFileIndexItem = bii;

            });

            // 根据节点类型加载相应的插件
            if (bii.ChapterType == Consts.EnterpriseQualificationNodeName || bii.ChapterType.StartsWith("EQ_"))
            {
                // Plugins are chosen in order and the first match wins: qualification chapters or
                // chapter types starting with "EQ_", attached tables, any node with a FilePath,
                // price files, bills, then plain files. A price file that also has a FilePath goes
                // to the mini-template plugin.
                LoadQuaInfo(bii, Consts.EQPluginName);
            }
            else if (bii.ChapterType == Consts.BidAttacedTableNodeName)
            {
                LoadQuaInfo(bii, Consts.BidAttacedTableNodeName);
            }
            else if (!string.IsNullOrEmpty(bii.FilePath))
            {
                LoadQuaInfo(bii, Consts.MiniTemplatePluginName);
            }
            else if ((bii.IsBidPriceFile || bii.IsGoodsPriceFile) && !bii.IsRootNode && !bii.IsOtherFile)
            {
                // Price and bill nodes are stored in Consts.BidPriceFileItem before loading; goods
                // price files use the "GoodsPrice" plugin and other price files use "price".
                Consts.BidPriceFileItem = bii;
                LoadQuaInfo(bii, bii.IsGoodsPriceFile ? "GoodsPrice" : "price");
            }
            else if (bii.IsBill && !bii.IsRootNode && !bii.IsOtherFile)
            {
                Consts.BidPriceFileItem = bii;
                LoadQuaInfo(bii, "billProject");
            }
            else
            {
                // No plugin applies: the toolbar is shown in its default state, with bind visible,
                // fill hidden and the right panel closed.
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                {
                    ShowRightToolBar(null);
                });
                // A node without a FileId has no imported file yet, so its evaluation memo is
                // loaded and the import prompt is shown.
                if (string.IsNullOrEmpty(bii.FileId))
                {
                    LoadEvalMemo(bii);
                    ShowImportFileMess(bii);
                }
                else if (!string.IsNullOrEmpty(bii.FileExtName))
                {
                    // The extension test is case-insensitive, but the file path keeps the
                    // extension exactly as written in FileName; for example FileId "a1" with
                    // FileName "x.PDF" opens BidEditPath\a1.PDF.
                    if (bii.FileExtName.ToLower() == ".pdf")
                    {
                        LoadEvalMemo(bii);
                        string path = string.Empty;
                        path = Path.Combine(Consts.BidEditPath, bii.FileId + Path.GetExtension(bii.FileName.Value));

                        BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                        {
                            ShowPdfFile(path);
                        });
                    }
                    else
                    {
                        // Non-PDF files are not previewed: the preview is hidden and a tip control
                        // naming the stored file's path is shown in its place.
                        BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                        {
                            HideRightToolBar();
                            if (PDFEditor != null)
                            {
                                PDFEditor.Visible = false;
                            }

                            ctrlOpenOtherFileTip1.InitTip(string.Empty, true, Path.Combine(Consts.BidEditPath, bii.FileId + Path.GetExtension(bii.FileName.Value)));
                            ctrlOpenOtherFileTip1.Visible = true;
                            ctrlOpenOtherFileTip1.BringToFront();
                        });
                    }
                }
                else
                {
                    // A FileId without an extension name only hides the toolbar and closes the
                    // preview.
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                    {
                        HideRightToolBar();
                        PDFEditor?.ClosePDFFile();
                    });
                }
            }
        }

        /// <summary>
        /// Forwards to the tree; the constructor installs this method as
        /// DataCheckController.ShowItem.
        /// </summary>
        public void ShowItem(BidFileIndexItem bii)
        {
            cbfTree?.ShowItem(bii);
        }

        /// <summary>
        /// 评审项变更事件
        /// </summary>
        private void FactorChange()
        {
            // Only records the change; LeaveCurrentStep broadcasts RefreshAndFinish and clears the
            // flag on its next successful pass.
            isFactorChange = true;
        }

        /// <summary>
        /// 关闭PDF编辑器
        /// </summary>
        public void ClosePDFEditor()
        {
            // Closes the preview on the main form's thread if a file is open, then closes the
            // import control on the calling thread; plugin editors are left alone.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
            {
                if (PDFEditor != null)
                {
                    if (PDFEditor.GetPDFIsOpenning())
                    {
                        PDFEditor.ClosePDFFile();
                    }
                }
            });
            pbShowImage.CloseFile();
        }

        /// <summary>
        /// 窗体初始
        /// </summary>
        /// <param name="isSelectedFrist"></param>
        private void Init(bool isSelectedFrist = true)
        {
            // With isSelectedFrist true the side widths come from saved settings written by the
            // splitter handlers, falling back to 300 when the stored value is not positive.
            if (isSelectedFrist)
            {
                int LeftControlWidth = BidFileIndexHelper.GetFactorLeftControlWidth("LeftControlWidth");
                if (LeftControlWidth > 0)
                {
                    pnlLeft.Width = LeftControlWidth;
                }
                else
                {
                    // pnlLeft's designer limits of 200 to 450 pixels also bound whatever width is
                    // applied here.
                    pnlLeft.Width = 300;
                }
                int RightControlWidth = BidFileIndexHelper.GetFactorLeftControlWidth("RightControlWidth");
                if (RightControlWidth > 0)
                {
                    panelRightEdit.Width = RightControlWidth;
                }
                else
                {
                    panelRightEdit.Width = 300;
                }
            }

            // Each handler is assigned, not added, so calling Init again replaces the earlier
            // handlers instead of stacking them.
            cbfTree.ofh = new OpenFileHandle(ShowFile);
            cbfTree.closePDFEditor = new ClosePDFEditorHandle(ClosePDFEditor);

            dllFormList = new List<Dictionary<string, Form>>();
            // MainController keeps this form's OpenDll as its handler, so the most recently
            // initialised form receives plugin forms.
            MainController.OpenDll = new OpenDllHandle(OpenDll);
            ctrlFactorAndResp1.CurrentFilePageNum = null;
            ctrlFactorAndResp1.CurrentFilePageNum = new CurrentFilePageNumHandle(CurrentFilePageNum);
            ctrlFactorAndResp1.FactorChange = new FactorChangeHandle(FactorChange);
            cbfTree.ChangeCurrentFile = null;
            cbfTree.ChangeCurrentFile = new ChangeCurrentFileHandle(ChangeCurrentFile);
            ctrlFactorAndResp1.ShowFileByRespItem = null;
            ctrlFactorAndResp1.ShowFileByRespItem = new ShowFileByRespItemHandle(ShowFileByRespItem);
            cbfTree.ShowPageNum = null;
            cbfTree.ShowPageNum = new ShowPageNumHandle(ShowPageNum);
            // The tree is initialised only after every handler above is in place.
            cbfTree.Init(isSelectedFrist);
        }

        /// <summary>
        /// 加载插件到界面
        /// </summary>
        /// <param name="o">插件对象</param>
        /// <param name="pluginName"></param>
        /// <param name="dName">DLl的名称</param>
        private void OpenDll(object o, string pluginName, string dName, List<string> param = null)      // 这是界面上的重要数据,Editor 是个插件 ExtraEditor是关联的控件,插件中不包含的内容
        {
            // Only Form objects are handled. If o does not implement IPluginInterfaceBase, the
            // first call on iEditor throws, and the catch below logs it and clears the node's
            // Editor.
            try
            {
                if (o is Form)
                {
                    Form f = o as Form;
                    IPluginInterfaceBase iEditor = o as IPluginInterfaceBase;
                    #region 与插件交互
                    // SetupDllParams fills dic for the named DLL using the bookmark index computed
                    // below, and dic is then passed to the plugin's InitData.
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    // Only the group holding the current node is examined. The index is the
                    // current node's position in that group, plus one when there is no cover.
                    // With [cover, A, B] and B current it is 2, and with [A, B] it is also 2. A
                    // node in no group, or no groups at all, leaves 1.
                    int bookmarkIndex = 1;
                    // 判断封面节点有没有，有封面的话，需要传进去当前序号。
                    foreach (var rootItem in BidFileIndexHelper.BidFileIndexItemList)
                    {
                        if (rootItem.BidFileIndexItemList == null || !rootItem.BidFileIndexItemList.Contains(bidFileIndexItem))
                        {
                            continue;
                        }
                        BidFileIndexItem item = rootItem.BidFileIndexItemList.Find(c => c.ChapterType == Consts.BidCoverNodeName);
                        bookmarkIndex = rootItem.BidFileIndexItemList.IndexOf(bidFileIndexItem) + (item != null ? 0 : 1);
                        break;
                    }

                    MainController.SetupDllParams(dName, dic, bookmarkIndex);
                    // InitData runs behind the loading message. When it returns false the method
                    // returns and the node keeps no Editor.
                    bool isOk = FormBase.Common.LoadHelper.ShowMsg<bool>((msg) =>
                    {
                        msg.Message = string.Format("{0}初始化中...", bidFileIndexItem.Name);
                        return iEditor.InitData(Consts.BidEditPath, bidFileIndexItem, dic, transferMessage, cbfTree.tlvBidFile.Objects);
                    }
                    );

                    if (!isOk)
                    {
                        return;
                    }

                    // Removing before adding keeps a single subscription when the same plugin
                    // object is loaded again.
                    iEditor.ReceiveMessage -= ReveivePluginMsg;
                    iEditor.ReceiveMessage += ReveivePluginMsg;

                    // Each successful load registers the plugin under a new 32-digit GUID key, so
                    // ClosePdfDoc reaches it later; loading the same object again adds a second
                    // key.
                    Consts.EditorsDic.Add(Guid.NewGuid().ToString("N"), o);

                    // Nodes backed by a template path re-save the serialized tree once the plugin
                    // has initialised.
                    if (!string.IsNullOrEmpty(bidFileIndexItem.FilePath))
                    {
                        // 刷新序列化文档
                        if (isOk)
                        {
                            BidFileIndexHelper.SaveBidFileIndexItemTreeList();
                        }
                    }
                    #endregion

                    // 获取子控件-即额外的窗体
                    object extraEditor = iEditor.ExtraEditForm();

                    // Embedding happens on the main form's thread: the form is set up as a
                    // borderless filling child, added to pnlShow, and the toolbar is set from the
                    // plugin's answer.
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                    {
                        SetFormProperty(f, pluginName, dName);     // 设置窗体的属性,以及把插件显示到pnlShow区域内
                        AddControlToForm(f);                       // 把插件SHOW到界面上
                        ShowRightToolBar(iEditor);                 // 根据条件显示右边的按钮
                    });

                    // 添加额外窗体到界面 即工具选项类的插件
                    if (extraEditor is Control extraForm)
                    {
                        // The plugin's extra control, when it is a Control, fills the right
                        // panel's extra area and is cached on the node for reuse by LoadQuaInfo.
                        AddExtraFormToForm(extraForm);
                        bidFileIndexItem.ExtraEditor = extraEditor;
                    }

                    // 把插件Form对象保存在界面Item中
                    bidFileIndexItem.Editor = o;
                }
            }
            catch (Exception ex)
            {
                // Any failure leaves the node without an Editor, so the next ShowFile for it
                // invokes the DLL again instead of reusing the form.
                bidFileIndexItem.Editor = null;
                LogHelper.WriteLog("设置插件到界面失败", ex);
            }
        }

        /// <summary>
        /// view 工具栏显示
        /// </summary>
        /// <param name="iEditor"></param>
        private void ShowRightToolBar(IPluginInterfaceBase iEditor)
        {
            // A null editor shows the toolbar with only bind visible and the right panel closed.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
            {
                if (iEditor != null)
                {
                    // An empty answer hides the toolbar and every right panel.
                    string toolItem = iEditor.ShowRightToolBarItem();
                    if (string.IsNullOrEmpty(toolItem))
                    {
                        panelOperate.Visible = false;
                        pnlDllExtraContent.Visible = false;
                        pnlRespContent.Visible = false;
                        panelRightEdit.Visible = false;
                    }
                    else
                    {
                        panelOperate.Visible = true;
                        // Tokens are matched whole after a plain comma split.
                        // "ShowFillBtn,ShowBindBtn" shows both, while "ShowFillBtn, ShowBindBtn"
                        // yields " ShowBindBtn" with a leading space, so only fill is shown.
                        string[] toolBtns = toolItem.Split(',');

                        // ShowFillBtn opens the right panel and the extra area at once; without it
                        // the right panel stays closed even if bind is shown.
                        if (toolBtns.Contains("ShowFillBtn"))
                        {
                            btnFill.Visible = true;
                            panelRightEdit.Visible = true;
                            labOpMemo.Text = "完善文档内容";
                            pnlDllExtraContent.Visible = true;
                        }
                        else
                        {
                            btnFill.Visible = false;
                            panelRightEdit.Visible = false;
                            pnlDllExtraContent.Visible = false;
                        }

                        if (toolBtns.Contains("ShowBindBtn"))
                        {
                            btnBind.Visible = true;
                            pnlRespContent.Visible = true;
                        }
                        else
                        {
                            btnBind.Visible = false;
                            pnlRespContent.Visible = false;
                        }
                    }
                }
                else
                {
                    // Default layout for nodes without a plugin editor.
                    panelOperate.Visible = true;
                    btnBind.Visible = true;
                    btnFill.Visible = false;
                    panelRightEdit.Visible = false;
                }
            });
        }

        /// <summary>
        /// 隐藏工具栏
        /// </summary>
        private void HideRightToolBar()
        {
            // Hides the toolbar and all three right panels on the main form's thread; the buttons'
            // own visibility and states are left unchanged.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
            {
                panelOperate.Visible = false;
                pnlDllExtraContent.Visible = false;
                pnlRespContent.Visible = false;
                panelRightEdit.Visible = false;
            });
        }


        /// <summary>
        /// 内部下标为1默认为默认编辑项
        /// </summary>
        /// <param name="extraForm">窗体</param>
        private void AddExtraFormToForm(Control extraForm)
        {
            // Marks fill as the selected tab, replaces the extra area's content with this one
            // control and brings it forward.
            Action action = new Action(() =>
            {
                panelRightEdit.Visible = true;
                btnFill.Visible = true;
                btnFill.BtnState = CtrlRightBtn.BtnSelectedState.Selected;
                btnFill.SetBtnState(CtrlRightBtn.BtnSelectedState.Selected);
                btnBind.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
                btnBind.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
                btnBlankPage.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
                btnBlankPage.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
                pnlDllExtraContent.Controls.Clear();
                pnlDllExtraContent.Controls.Add(extraForm);
                extraForm.Visible = true;
                pnlDllExtraContent.Visible = true;
                pnlDllExtraContent.BringToFront();
            });
            // Marshalled through ThreadHelper on this form, whereas most other UI work here goes
            // through the main form.
            ThreadHelper.InvokeControl(this, action);
        }

        /// <summary>
        /// 把窗体展示到pnShow区域
        /// </summary>
        /// <param name="f">窗体</param>
        private void AddControlToForm(Form f)
        {
            // A Form can join a control collection only when TopLevel is false, so the first time
            // it is added it is switched to a child first.
            if (!pnlShow.Controls.Contains(f))
            {
                f.TopLevel = false;
                pnlShow.Controls.Add(f);
            }
            else
            {
                // An already embedded form is brought forward and resized to pnlShow instead of
                // being added again.
                f.BringToFront();
                f.Size = pnlShow.Size;
                f.Visible = true;
            }
        }


        /// <summary>
        /// 设置窗体属性
        /// </summary>
        /// <param name="f"></param>
        /// <param name="pluginName"></param>
        /// <param name="dname"></param>
        private string SetFormProperty(Form f, string pluginName, string dname)
        {
            // Returns pluginName + dname, which also becomes the form's Name; OpenDll ignores the
            // returned value. A null form yields "".
            if (f == null)
            {
                return "";
            }
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
            {
                f.TopLevel = false;
                f.FormBorderStyle = FormBorderStyle.None;
                f.Dock = DockStyle.Fill;
                f.Visible = true;
                // Dock Fill keeps the plugin form matched to pnlShow when the layout changes.
                f.Name = pluginName + dname;
            });
            return pluginName + dname;
        }

        /// <summary>
        /// 根据窗体控件的个数， 加载评审因素与应答文件的空间
        /// </summary>
        private void SetFactorAndRespVisible()
        {
            // Each right panel is shown only while it holds at least one control.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
            {
                pnlDllExtraContent.Visible = pnlDllExtraContent.Controls.Count == 0 ? false : true;
                pnlRespContent.Visible = pnlRespContent.Controls.Count == 0 ? false : true;
            });
        }

        /// <summary>
        ///  企业资格审查功能处理
        /// </summary>
        /// <param name="bii"></param>
        /// <param name="pluginName"></param>
        private void LoadQuaInfo(BidFileIndexItem bii, string pluginName)
        {
            // When bidFileIndexItem, already set to bii by ShowFile, has a Form editor, that form
            // and its cached extra control are shown again and no DLL is invoked.
            string dllName = MainController.GetDllName(pluginName, out string opName);
            if (bidFileIndexItem != null && bidFileIndexItem.Editor != null)
            {
                object quaForm = bidFileIndexItem.Editor;
                if (quaForm is Form form)
                {
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                    {
                        form.Visible = true;
                        AddControlToForm(form);
                        if (bidFileIndexItem.ExtraEditor != null)
                        {
                            Control extraForm = bidFileIndexItem.ExtraEditor as Control;

                            AddExtraFormToForm(extraForm);
                        }
                        ShowRightToolBar((IPluginInterfaceBase)bidFileIndexItem.Editor);
                    });
                    return;
                }
            }

            // Otherwise the DLL and operation named by GetDllName are invoked; a failed load shows
            // a reinstall message but the node is still queued in WantToSaveList.
            bool isOk = MainController.InvokeDll(dllName, opName);
            if (!isOk)
            {
                FrmMessageBox.FrmMessage.ShowModal("插件加载失败!请重新安装工具");
            }
            // The two log lines record whether the plugin attached a usable editor to the node.
            BidFileIndexHelper.WantToSaveList.Add(bii);
            LogHelper.WriteLog(string.Format("插件窗体是否存在:{0}", bii.Editor != null));
            LogHelper.WriteLog(string.Format("插件窗体是否可以转换接口{0}", bii.Editor is IPluginInterfaceBase));
        }

        /// <summary>
        /// 弹出资审查模板窗体
        /// </summary>
        /// <param name="bii"></param>
        private void ShowImportFileMess(BidFileIndexItem bii)
        {
            // The import control is tagged with the node so pbShowImage_OnEmptyClick knows which
            // node to import into. It appears when the node has exactly one child whose FileId
            // contains "AddOtherFile", otherwise only when the node has a non-empty PId; a node
            // matching neither shows nothing.
            if (bii.BidFileIndexItemList.Count == 1 && bii.BidFileIndexItemList[0].FileId.Contains("AddOtherFile"))
            {
                pbShowImage.OnEmptyClick -= pbShowImage_OnEmptyClick;
                pbShowImage.OnEmptyClick += pbShowImage_OnEmptyClick;

                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                {
                    pbShowImage.InitPic();
                    pbShowImage.Visible = true;
                    pbShowImage.Tag = bii;
                    pbShowImage.BringToFront();
                    PDFEditor.ClosePDFFile();
                    PDFEditor.Visible = false;
                });
            }
            else
            {
                // The empty-click handler is removed before being added, so repeated prompts keep
                // one subscription.
                if (!string.IsNullOrEmpty(bii.PId))
                {
                    //弹出文件导入界面
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                    {
                        pbShowImage.OnEmptyClick -= pbShowImage_OnEmptyClick;
                        pbShowImage.OnEmptyClick += pbShowImage_OnEmptyClick;

                        pbShowImage.InitPic();
                        pbShowImage.Visible = true;
                        pbShowImage.Tag = bii;
                        pbShowImage.BringToFront();
                        if (PDFEditor != null)
                        {
                            PDFEditor.ClosePDFFile();
                            PDFEditor.Visible = false;
                        }
                    });
                }
            }
        }

        /// <summary>
        /// 判断是否需要合成PDF
        /// </summary>
        private void IsNeedCompose()
        {
            // Runs when the form is first shown. If the compose index XML exists its content
            // replaces RootItemAndAttachmentItemList; a missing file does nothing, and errors are
            // only logged.
            try
            {
                string file = Path.Combine(Consts.BidEditPath, Consts.BidFileIndexXml);
                if (File.Exists(file))
                {
                    // A null or empty list from the XML triggers one composition, as does the
                    // first root entry with a PDF file name and IsGeneratePDF false.
                    BidFileIndexHelper.RootItemAndAttachmentItemList = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(file, Consts.BidFileRootName);
                    if (BidFileIndexHelper.RootItemAndAttachmentItemList == null || BidFileIndexHelper.RootItemAndAttachmentItemList.Count <= 0)
                    {
                        ComposePdf();
                    }
                    else
                    {
                        foreach (BidFileIndexItem bii in BidFileIndexHelper.RootItemAndAttachmentItemList)
                        {
                            if (Path.GetExtension(bii.FileName.Value).ToLower().Contains(".pdf")
                                && !bii.IsGeneratePDF && bii.IsRootNode)
                            {
                                ComposePdf();
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("程序初始化判断是否需要合成文件出错！", ex);
            }
        }



        /// <summary>
        /// 初始PDF控件
        /// </summary>
        private void InitPdfCtrl()
        {
            // A null preview shows the install hint; otherwise the preview is attached to pnlShow
            // on the main form's thread.
            if (PDFEditor == null)
            {
                NoPdfControl();
            }
            else
            {
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => ShowEmptyPdfControl());
            }
        }

        /// <summary>
        /// 设置PDF属性显示图片
        /// </summary>
        private void NoPdfControl()
        {
            // The label is centred in pnlShow; with pnlShow at 274×575 and the label at 212×27 it
            // sits at (31, 274).
            lblShowNoPdf.Visible = true;
            lblShowNoPdf.Location = new Point((pnlShow.Width - lblShowNoPdf.Width) / 2, (pnlShow.Height - lblShowNoPdf.Height) / 2);
            lblShowNoPdf.BringToFront();
        }

        /// <summary>
        /// 设置初始化的PDF控件属性
        /// </summary>
        private void ShowEmptyPdfControl()
        {
            try
            {
                // The preview is added to pnlShow only once and then fills it; failures are logged
                // and not rethrown.
                if (PDFEditor != null)
                {
                    PDFEditor.Visible = true;
                    if (!pnlShow.Controls.Contains(PDFEditor))
                    {
                        pnlShow.Controls.Add(PDFEditor);
                    }

                    PDFEditor.Dock = DockStyle.Fill;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("设置PDF控件属性出错", ex);
            }
        }

        /// <summary>
        /// 显示PDF文档并且跳转到指定页码
        /// </summary>
        /// <param name="path">文件位置</param>
        /// <param name="page">页数</param>
        private void ShowPdfFile(string path, int page = 0)
        {
            try
            {
                // page is passed as given to SetCurrentPage after a successful load, so the
                // default 0 goes to the preview unchanged.
                if (File.Exists(path))
                {
                    InitPdfCtrl();
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => PDFEditor.Visible = true);

                    if (PDFEditor.LoadPDFFile(path))
                    {
                        PDFEditor.SetCurrentPage(page);
                    }
                }
                else
                {
                    // A path that does not exist closes whatever file the preview had open.
                    PDFEditor.ClosePDFFile();
                }
            }
            catch (Exception ex)
            {
                // On any exception the empty preview is shown again and the error is logged.
                ShowEmptyPdfControl();
                LogHelper.WriteLog("显示PDF文件出错", ex);
            }
        }

        /// <summary>
        /// 关闭所有打开的文档
        /// </summary>
        private void CloseAllPDF()
        {
            // One CloseFile broadcast is sent per group with children, so three non-empty groups
            // send three broadcasts; then each child's editor closes its document on the main
            // form's thread.
            foreach (BidFileIndexItem bii in BidFileIndexHelper.BidFileIndexItemList)
            {
                if (bii.BidFileIndexItemList != null && bii.BidFileIndexItemList.Count > 0)
                {

                    //发送监控消息
                    PluginSendMessageEvent?.Invoke(new StepNaviBroadMsg()
                    {
                        SenderName = this.Name,
                        Action = StepOperationType.CloseFile
                    });
                    bii.BidFileIndexItemList.ForEach(c => BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm,
                        () => (c.Editor as IPluginInterfaceBase)?.CloseDoc()));
                }
            }
        }

        #endregion

        #region 界面相关事件

        /// <summary>
        /// 修改文档预览大小
        /// </summary>
        private void pnlShow_SizeChanged(object sender, EventArgs e)
        {
            // The preview is inset by one pixel on every side: a 274×575 pnlShow gives a 272×573
            // preview at (1, 1).
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
            {
                if (PDFEditor != null)
                {
                    PDFEditor.Location = new Point(1, 1);
                    PDFEditor.Size = new Size(pnlShow.Size.Width - 2, pnlShow.Height - 2);
                }
                // The tip control is re-centred with the same formula used for the no-PDF label.
                ctrlOpenOtherFileTip1.Location = new Point((pnlShow.Width - ctrlOpenOtherFileTip1.Width) / 2, (pnlShow.Height - ctrlOpenOtherFileTip1.Height) / 2);
                pnlShow.Refresh();
            });
        }

        /// <summary>
        /// 修改窗体大小实现
        /// </summary>
        private void FrmBidFileBuilderMain_SizeChanged(object sender, EventArgs e)
        {
            // The no-PDF label is re-centred and the factor panel receives the new form size.
            lblShowNoPdf.Location = new Point((pnlShow.Width - lblShowNoPdf.Width) / 2, (pnlShow.Height - lblShowNoPdf.Height) / 2);
            ctrlFactorAndResp1.CurrentMainFormSize = this.Size;
            // The centre width is the form width minus the left, right-edit and toolbar widths,
            // whether or not those panels are visible; the designer sizes give 996 − 376 − 306 −
            // 39 = 275.
            panelEx1.Width = this.Width - pnlLeft.Width - panelRightEdit.Width - panelOperate.Width;
        }

        /// <summary>
        /// 窗体完全显示之后进行窗体加载
        /// </summary>
        private void FrmBidFileBuilderMain_Shown(object sender, EventArgs e)
        {
            // Composition, if needed, runs before Init, so the tree is initialised against the
            // rebuilt index.
            IsNeedCompose();
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => { Init(); });
            // When the language helper supports translation, the bind button's text is replaced by
            // the value stored for its key, with the current text as the default.
            if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
            {
                btnBind.MemoText = LangHelperConsts.GetLangHelperInstance().GetValueByKey("FrmBidFileBuilderMain_btnBind", btnBind.MemoText);
            }
        }

        /// <summary>
        /// 评审项变更，文档改变
        /// </summary>
        private void pnlRResp_Click(object sender, EventArgs e)
        {
            // Used by RestFactor and ChangeCurrentFile as well as clicks; the factor panel is
            // re-initialised on every call.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
            {
                if (!pnlRespContent.Controls.Contains(ctrlFactorAndResp1))
                {
                    pnlRespContent.Controls.Add(ctrlFactorAndResp1);
                }
                ctrlFactorAndResp1.Visible = true;
                ctrlFactorAndResp1.BringToFront();
                ctrlFactorAndResp1.InitFactor();
                pnlRespContent.Visible = true;
                pnlRespContent.BringToFront();
            });
        }

        /// <summary>
        /// 当前选中节点切换到 未选中时的处理
        /// </summary>
        private void pbShowImage_OnEmptyClick(object sender, EventArgs e)
        {
            // The Tag set by ShowImportFileMess decides the target: a root node opens the tree's
            // file selection window, any other node opens the selection form for that node.
            if (pbShowImage.Tag != null)
            {
                BidFileIndexItem bii = pbShowImage.Tag as BidFileIndexItem;
                if (bii != null)
                {
                    cbfTree.currentSelectedItem = bii;

                    if (bii.IsRootNode)
                    {
                        cbfTree.ShowFileSelectFrm();
                    }
                    else
                    {
                        cbfTree.OpenFileSelectForm(bii);
                    }
                }
            }
        }

        /// <summary>
        /// 保存最新目录宽度
        /// </summary>
        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // The width is saved under "LeftControlWidth" and read back by Init.
            int LeftControlWidth = pnlLeft.Width;
            BidFileIndexHelper.SetAppSettingsKeyValue("LeftControlWidth", LeftControlWidth.ToString());
        }

        /// <summary>
        /// 保存最新目录宽度
        /// </summary>
        private void splitter2_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // The right panel width is saved under "RightControlWidth", the key Init reads for
            // panelRightEdit.
            int LeftControlWidth = panelRightEdit.Width;
            BidFileIndexHelper.SetAppSettingsKeyValue("RightControlWidth", LeftControlWidth.ToString());
        }

        /// <summary>
        /// 设置界面左右两边的操作
        /// </summary>
        public void SetLeftAndRightControlEnabled(bool isShow)
        {
            // Disables or enables the tree and the right edit panel together.
            cbfTree.Enabled = isShow;
            panelRightEdit.Enabled = isShow;
        }

        /// <summary>
        /// 第一次选中主控制台时加载 设置默认选中的节点
        /// </summary>
        public void SetSelectFrist()
        {
            // Init runs only when the preview exists and has no file open, with the default
            // isSelectedFrist of true, so the saved widths are reapplied.
            if (PDFEditor != null)
            {
                if (!PDFEditor.GetPDFIsOpenning())
                {
                    Init();
                }
            }
        }

        /// <summary>
        /// 更多窗体显示
        /// </summary>
        private void labMore_Click(object sender, EventArgs e)
        {
            // The memo window is shown non-modally with the memo of the last node passed to
            // LoadEvalMemo.
            FrmMoreFactorMemo frmMoreFactorMemo = new FrmMoreFactorMemo(evalMemo);
            frmMoreFactorMemo.Show();
        }


        /// <summary> 
        /// 加载评审因素 //文件目录下的
        /// </summary>
        private void LoadEvalMemo(BidFileIndexItem docItem)
        {
            // The memo comes from the evaluation factors for the node's chapter type; the summary
            // bar is shown only when that memo is non-empty.
            evalMemo = PluginAutoRespItemHelper.Instance(Consts.BidEditPath).GetEvalMemoByChapterType(docItem.ChapterType);
            if (string.IsNullOrEmpty(evalMemo))
            {
                pnlSignUpSummary.Visible = false;
            }
            else
            {
                pnlSignUpSummary.Visible = true;
                labMemo.Text = evalMemo;
            }
        }

        /// <summary>
        /// 填空题的位置改变
        /// </summary>
        private void ctrlRightBtnFill_VisibleChanged(object sender, EventArgs e)
        {
            // The buttons are stacked with a 2-pixel gap: with fill visible at height 88, bind
            // moves to y 90 and the blank-page button to 180; with fill hidden, bind moves to 0
            // and the blank-page button to 90.
            if (btnFill.Visible)
            {
                btnBind.Location = new Point(0, btnFill.Top + btnFill.Height + 2);
            }
            else
            {
                btnBind.Location = new Point(0, 0);
            }
            btnBlankPage.Location = new Point(0, btnBind.Top + btnBind.Height + 2);
        }

        /// <summary>
        /// 填充按钮处理
        /// </summary>
        private void btnFill_OnCtrlClickEvent()
        {
            // A second click on a selected fill button closes the right panel and clears all three
            // button states.
            if (panelRightEdit.Visible && btnFill.BtnState == CtrlRightBtn.BtnSelectedState.Selected)
            {
                panelRightEdit.Visible = false;

                btnFill.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
                btnFill.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
                btnBind.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
                btnBind.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
                btnBlankPage.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
                btnBlankPage.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
            }
            else
            {
                // Otherwise the right panel opens on the plugin's extra area and fill becomes the
                // only selected button.
                panelRightEdit.Visible = true;
                labOpMemo.Text = "完善文档内容";
                pnlDllExtraContent.Visible = true;
                pnlDllExtraContent.BringToFront();

                btnBind.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
                btnBind.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
                btnFill.BtnState = CtrlRightBtn.BtnSelectedState.Selected;
                btnFill.SetBtnState(CtrlRightBtn.BtnSelectedState.Selected);
                btnBlankPage.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
                btnBlankPage.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
            }

        }

        /// <summary>
        /// 绑定按钮处理
        /// </summary>
        private void btnBind_OnCtrlClickEvent()
        {
            // A second click on a selected bind button closes the panel through CloseBindView.
            if (panelRightEdit.Visible && btnBind.BtnState == CtrlRightBtn.BtnSelectedState.Selected)
            {
                CloseBindView();
            }
            else
            {
                panelRightEdit.Visible = true;
                labOpMemo.Text = "绑定评审指标";
                if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    labOpMemo.Text = LangHelperConsts.GetLangHelperInstance().GetValueByKey("FrmBidFileBuilderMain_labOpMemo", labOpMemo.Text);
                }
                if (!pnlRespContent.Controls.Contains(ctrlFactorAndResp1))
                {
                    pnlRespContent.Controls.Add(ctrlFactorAndResp1);
                }
                ctrlFactorAndResp1.Visible = true;
                ctrlFactorAndResp1.BringToFront();
                ctrlFactorAndResp1.InitFactor();
                pnlRespContent.Visible = true;
                pnlRespContent.BringToFront();
                btnFill.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
                btnFill.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
                btnBind.BtnState = CtrlRightBtn.BtnSelectedState.Selected;
                btnBind.SetBtnState(CtrlRightBtn.BtnSelectedState.Selected);
                btnBlankPage.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
                btnBlankPage.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);

                // Opening the bind view sends a BindFactor broadcast to the current node's editor
                // when it implements IPluginInterfaceBase; bidFileIndexItem must be set.
                IPluginInterfaceBase pluginInterface = this.bidFileIndexItem.Editor as IPluginInterfaceBase;
                if (pluginInterface != null)
                {
                    pluginInterface.SendMessage(new EditorPlugins.BroadcastMsg() { Action = ActionTypeEnum.BindFactor });
                }
            }
        }

        /// <summary>
        /// 空白页处理按钮处理
        /// </summary>
        private void btnBlankPage_OnCtrlClickEvent()
        {
            // Toggles like the other buttons; opening it loads the blank-page tool for the current
            // node.
            if (panelRightEdit.Visible && btnBlankPage.BtnState == CtrlRightBtn.BtnSelectedState.Selected)
            {
                CloseBlankPageView();
            }
            else
            {
                panelRightEdit.Visible = true;
                labOpMemo.Text = "空白页处理";
                ctrlBlankPageClean.Visible = true;
                // The tool receives the edit folder and the current node, so bidFileIndexItem must
                // be set before this button is used.
                ctrlBlankPageClean.InitData(Consts.BidEditPath, bidFileIndexItem);
                pnlBlankPage.Visible = true;
                pnlBlankPage.BringToFront();

                btnFill.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
                btnFill.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
                btnBind.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
                btnBind.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
                btnBlankPage.BtnState = CtrlRightBtn.BtnSelectedState.Selected;
                btnBlankPage.SetBtnState(CtrlRightBtn.BtnSelectedState.Selected);

                // The blank-page view also sends the BindFactor action to the current node's
                // editor.
                IPluginInterfaceBase pluginInterface = this.bidFileIndexItem.Editor as IPluginInterfaceBase;
                if (pluginInterface != null)
                {
                    pluginInterface.SendMessage(new EditorPlugins.BroadcastMsg() { Action = ActionTypeEnum.BindFactor });
                }
            }
        }

        /// <summary>
        /// 关闭绑定界面
        /// </summary>
        public void CloseBindView()
        {
            // Hides the right panel and clears all three button states; TransferMessage calls it
            // for "closebindfactorview".
            panelRightEdit.Visible = false;
            btnFill.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
            btnFill.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
            btnBind.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
            btnBind.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
            btnBlankPage.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
            btnBlankPage.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
        }

        /// <summary>
        /// 关闭空白页处理界面
        /// </summary>
        public void CloseBlankPageView()
        {
            // Performs the same steps as CloseBindView.
            panelRightEdit.Visible = false;
            btnFill.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
            btnFill.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
            btnBind.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
            btnBind.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
            btnBlankPage.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
            btnBlankPage.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
        }

        /// <summary>
        /// 图片区域 鼠标划过切换图片
        /// </summary>
        private void picCloseRightEdit_MouseEnter(object sender, EventArgs e)
        {
            picCloseRightEdit.BackgroundImage = global::WELRITEC.BidMakerController.BidFileBuilder.Properties.Resources.folded_red;
        }

        /// <summary>
        /// 图片区域 鼠标划走时切换图片
        /// </summary>
        private void picCloseRightEdit_MouseLeave(object sender, EventArgs e)
        {
            picCloseRightEdit.BackgroundImage = global::WELRITEC.BidMakerController.BidFileBuilder.Properties.Resources.folded;
        }

        /// <summary>
        ///  编辑栏区域关闭图片点击事件处理
        /// </summary>
        private void picCloseRightEdit_Click(object sender, EventArgs e)
        {
            // Only the fill and bind states are cleared here; the blank-page button keeps its
            // state.
            panelRightEdit.Visible = false;

            btnFill.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
            btnFill.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
            btnBind.BtnState = CtrlRightBtn.BtnSelectedState.Leave;
            btnBind.SetBtnState(CtrlRightBtn.BtnSelectedState.Leave);
        }

        /// <summary>
        /// 跳转指定页码
        /// </summary>
        /// <param name="bidFileIndexItem">节点</param>
        /// <param name="pageNumber">页码</param>
        private void ctrlBlankPageClean_EventGoToPage(BidFileIndexItem bidFileIndexItem, int pageNumber)
        {
            // A node with a plugin editor jumps inside that editor; a node without an editor moves
            // the preview. An editor that does not implement IPluginInterfaceBase does nothing.
            if (bidFileIndexItem.Editor != null)
            {
                if (bidFileIndexItem.Editor is IPluginInterfaceBase iEditor)
                {
                    iEditor.ShowPageNum(pageNumber);
                }
            }
            else
                ShowPageNum(pageNumber);
        }

        /// <summary>
        /// 空白页处理刷新
        /// </summary>
        /// <param name="fileEditPath">文件编辑路径</param>
        /// <param name="bidFileIndexItem">节点</param>
        private void ctrlBlankPageClean_EventRefresh(string fileEditPath, BidFileIndexItem bidFileIndexItem)
        {
            // After a blank-page refresh a plugin editor closes its document and is then told to
            // save; otherwise the preview reloads FileId.pdf from fileEditPath. Either path
            // invalidates the composed output.
            if (bidFileIndexItem.Editor is IPluginInterfaceBase iEditor)
            {
                iEditor.CloseDoc();
                iEditor.SendMessage(new EditorPlugins.BroadcastMsg() { Action = ActionTypeEnum.Save });

                BidFileIndexHelper.SetDocPropEncryptAttr(true);
                SetAttrAfterPluginHasChange();
            }
            else
            {
                // With no plugin editor and no preview control, nothing is refreshed or
                // invalidated.
                if (PDFEditor != null)
                {
                    PDFEditor.ClosePDFFile();
                    PDFEditor.LoadPDFFile(Path.Combine(fileEditPath, bidFileIndexItem.FileId + ".pdf"));

                    BidFileIndexHelper.SetDocPropEncryptAttr(true);
                    SetAttrAfterPluginHasChange();
                }
            }
        }

        /// <summary>
        /// 空白页处理刷新失败
        /// </summary>
        /// <param name="fileEditPath">文件编辑路径</param>
        /// <param name="bidFileIndexItem">节点</param>
        private void ctrlBlankPageClean_FailedEventRefresh(string fileEditPath, BidFileIndexItem bidFileIndexItem)
        {
        }

        /// <summary>
        /// 修改文档之后的相关修改
        /// </summary>
        private static void SetAttrAfterPluginHasChange()
        {
            // Invalidates the composed result: the root entry in RootItemAndAttachmentItemList is
            // reset to unsigned, unwatermarked and not generated, its PDF is deleted and the
            // compose list is saved.
            BidFileIndexHelper.SetDocPropEncryptAttr(true);
            // 文档属性置为false
            BidFileIndexItem rootNode = BidFileIndexHelper.RootItemAndAttachmentItemList.Find(x => { return x.IsRootNode; });
            if (rootNode != null)
            {
                rootNode.IsHaveSignature = "false";
                rootNode.IsHaveWaterMark = "false";
                rootNode.IsGeneratePDF = false;
                BidFileIndexHelper.DeleteRootNodePDF(rootNode);
                BidFileIndexHelper.SaveBidComposeFileIndexItemList();
            }

            // The serialized tree is saved even when no root entry was found.
            BidFileIndexHelper.SaveBidFileIndexItemTreeList();
        }

        #endregion

        #region 文件处理

        /// <summary>
        /// 合成PDF
        /// </summary>
        private bool ComposePdf()
        {
            // Composition runs behind a loading message. A false result or an exception sends a
            // Save broadcast to every child editor through OpenPdfDoc; exceptions are also logged.
            return FormBase.Common.LoadHelper.ShowMsg<bool>((msg) =>
            {
                bool isFinish = false;
                try
                {
                    BidFileIndexHelper.SetDocPropEncryptAttr(true);
                    // CreateRootNodeAndAppendFile catches its own exceptions and reports them, so
                    // most failures arrive here as false.
                    isFinish = CreateRootNodeAndAppendFile();
                    if (!isFinish)
                    {
                        OpenPdfDoc();
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("合成PDF失败", ex);
                    isFinish = false;
                    OpenPdfDoc();
                }

                return isFinish;
            });
        }



        /// <summary>
        /// PDF内容合成
        /// </summary>
        /// <returns></returns>
        private bool CreateRootNodeAndAppendFile()
        {
            // Builds one PDF per root group from its children's files, then regenerates the index
            // files and factor data; every failure shows a message and returns false.
            return FormBase.Common.LoadHelper.ShowMsg<bool>((showMsg) =>
            {
                try
                {
                    // Set before any work, so even a failed composition counts as a factor change
                    // for LeaveCurrentStep.
                    isFactorChange = true;
                    // The list is rebuilt from scratch: AppendFileToPdf adds attachment copies and
                    // RefreshRootInfo adds each group root whose PDF was saved.
                    BidFileIndexHelper.RootItemAndAttachmentItemList = new List<BidFileIndexItem>();
                    //标书封面值--用于特征码添加
                    int bidCoverPageCount = 0;
                    // 第一步要把所有可关闭的资源关闭 Begin

                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                     {
                         //发送监控消息
                         PluginSendMessageEvent?.Invoke(new StepNaviBroadMsg()
                         {
                             SenderName = this.Name,
                             Action = StepOperationType.CloseFile
                         });
                     });

                    // Editors and the preview are closed before any group file is written.
                    ClosePdfDoc();
                    // 第一步要把所有可关闭的资源关闭 End

                    foreach (BidFileIndexItem rootNode in BidFileIndexHelper.BidFileIndexItemList)
                    {
                        showMsg.Message = string.Format("正在生成{0}文件中", rootNode.Name);
                        // A group keeps its FileId or receives a new 32-digit GUID; its output is
                        // written to BidEditPath\FileId.pdf.
                        rootNode.FileId = string.IsNullOrEmpty(rootNode.FileId) ? Guid.NewGuid().ToString("N") : rootNode.FileId;

                        //目标合成文档的页码
                        int gfPageNum = 0;
                        string targetFilePath = Path.Combine(Consts.BidEditPath, rootNode.FileId + ".pdf");

                        // A group's own PDF always starts at page 1.
                        rootNode.PageNumInGenerateFile = 1;

                        // Groups without children produce no file and are not added back to the
                        // rebuilt list.
                        if (rootNode.BidFileIndexItemList != null && rootNode.BidFileIndexItemList.Count > 0)
                        {
                            Document generateDoc = AsposePdfHelper.CreatePdf();
                            if (generateDoc == null)
                            {
                                // A failed CreatePdf returns false without any message.
                                return false;
                            }

                            // The limit is checked against the sum of the children's stored
                            // PageCount values before anything is appended; a sum equal to the
                            // limit is allowed.
                            if (rootNode.BidFileIndexItemList.Sum(c => c.PageCount) > Consts.GenerateFileCountLimit)
                            {
                                SetGenerateFailed(string.Format("文件总页数超过{0}页，合成文档失败。请重新整合数据后再重试", Consts.GenerateFileCountLimit), generateDoc);
                                return false;
                            }

                            // Counts appended files; AppendFileToPdf passes it to MainController
                            // and increments it after each successful append.
                            int NodeIndex = 0;

                            // This controller is used only for the bookmark step below.
                            IAsposePdfController iAsposePdf = new ProxyPdfController(PdfController.Instance);
                            // 逐个追加子节点文件，追加失败则终止
                            foreach (BidFileIndexItem item in (from c in rootNode.BidFileIndexItemList where !AppendFileToPdf(rootNode, c, generateDoc, ref NodeIndex, ref gfPageNum, ref bidCoverPageCount) select c))
                            {
                                // The query yields the children for which AppendFileToPdf fails
                                // and is evaluated lazily, so children are appended in order and
                                // the first failure returns false, leaving later children
                                // unappended. AppendFileToPdf has already shown the message and
                                // disposed the document.
                                return false;
                            }

                            // Bookmarks are built from a clone of the group node, so the group's
                            // own items are not handed to the bookmark step.
                            BidFileIndexItem tempRootNode = BidFileIndexItem.Clone(rootNode);

                            try
                            {
                                // 设置书签
                                if (!GenerateBookMark(tempRootNode, generateDoc, iAsposePdf))
                                {
                                    return false;
                                }

                                showMsg.Message = "正在将文件保存到本地";

                                // The document is saved as PDF to the group's target path.
                                generateDoc.Save(targetFilePath, SaveFormat.Pdf);
                            }
                            catch
                            {
                                // On an exception from the bookmark or save step the document is
                                // disposed and the exception is rethrown to the outer handlers.
                                generateDoc.Dispose();
                                throw;
                            }

                            //释放资源
                            if (generateDoc != null) generateDoc.Dispose();


                            // 释放Aspose组件所占资源
                            EmptyMemory.ClearMemory();

                            // gfPageNum holds the page count after the last append, and it becomes
                            // the group's PageCount.
                            RefreshRootInfo(rootNode, targetFilePath, gfPageNum);
                        }
                    }

                    showMsg.Message = "请稍后...";
                    // 重新生成bidFileIndex.xml
                    ItemListController.RegenerateBidFileIndexXml();
                    // The serialized tree is saved after the index XML has been regenerated.
                    BidFileIndexHelper.SaveBidFileIndexItemTreeList();

                    //重新构建评分项到RespItemList.xml
                    if (Consts.ListRespItem != null)
                    {
                        // Response items are rebuilt and saved only when a list is already loaded;
                        // a null Consts.ListRespItem stays null.
                        Consts.ListRespItem = MainController.GetAllItemResp();
                        EvalFactorHelper.Instance().SaveRespItemList(Consts.ListRespItem);
                    }

                    // 刷新评审项映射
                    MainController.MergeFactor();

                    // 刷新评审项
                    FactorChange();

                    return true;
                }
                catch (OutOfMemoryException ex32)
                {
                    // Out-of-memory errors get their own message asking the user to reduce the
                    // PDFs' size or page count.
                    LogHelper.WriteLog("合成PDF失败", ex32);
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => { FrmMessageBox.FrmMessage.ShowModal("您当前的投标文档总页数太多或章节中PDF文件太大，请适当减少PDF的页数或大小。"); });
                    return false;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("合成PDF失败", ex);
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => { FrmMessageBox.FrmMessage.ShowModal("合成PDF失败,请关闭投标文件制作工具再试:" + ex.Message); });
                    return false;
                }
            });
        }

        /// <summary>
        /// Both FileName and FileId are required, and the stored file BidEditPath\FileId plus the
        /// lower-cased extension must exist; otherwise a message is shown and the document is
        /// disposed. PageNumInGenerateFile becomes the page count before the append plus one: with
        /// a first child of 3 pages it is 1, and the next child starts at 4.
        /// </summary>
        private bool AppendFileToPdf(BidFileIndexItem rootNode, BidFileIndexItem item, Document generateDoc, ref int nodeIndex, ref int gfPageNum, ref int bidCoverPageCount)
        {
            if (string.IsNullOrEmpty(item.FileName.Value) || string.IsNullOrEmpty(item.FileId))
            {
                SetGenerateFailed("[" + (string)item.Name + "] 相关文件无法对应，请重新编辑数据导入或者生成", generateDoc);
                return false;
            }

            // The existence test is case-sensitive only as far as the file system is; the
            // lower-cased extension is used in the path.
            if (!string.IsNullOrEmpty(item.FileName.Value) && !string.IsNullOrEmpty(item.FileId) && !File.Exists(Path.Combine(Consts.BidEditPath, item.FileId + Path.GetExtension((string)item.FileName).ToLower())))
            {
                SetGenerateFailed("[" + (string)item.Name + "] 相关文件无法对应，请重新编辑数据导入或者生成", generateDoc);
                return false;
            }

            string newWillAddFilePath;

            string extName = Path.GetExtension((string)item.FileName).ToLower();
            // PDF files and every "EQ_" chapter are appended from FileId.pdf; if that file is
            // missing there, the child is skipped silently and the method still returns true.
            if (extName == ".pdf" || (item.ChapterType != null && item.ChapterType.StartsWith("EQ_")))
            {

                newWillAddFilePath = Path.Combine(Consts.BidEditPath, item.FileId + ".pdf");
                // 追加pdf文档
                if (File.Exists(newWillAddFilePath))
                {
                    if (MainController.AddFileToDocument(generateDoc, nodeIndex, newWillAddFilePath, item, rootNode))
                    {
                        // PDF-backed children are flagged as no longer needing a merge.
                        nodeIndex++;
                        item.IsNeedMerge = "false";
                        item.PageNumInGenerateFile = gfPageNum + 1;
                    }
                    else
                    {
                        //合成文件失败
                        SetGenerateFailed("追加" + item.Name.Value + "失败", generateDoc);
                        return false;
                    }
                }
            }
            else
            {
                // 追加附件
                newWillAddFilePath = Path.Combine(Consts.BidEditPath, item.FileId + extName);
                if (File.Exists(newWillAddFilePath))
                {
                    // 合成pdf文件
                    if (MainController.AddAttachmentFile(generateDoc, nodeIndex, newWillAddFilePath, item, rootNode))
                    {
                        // 深拷贝
                        BidFileIndexItem newRegenerateItem = BidFileIndexItem.DeepCopyByReflect<BidFileIndexItem>(item);
                        // Attachments are deep-copied with their Type converted by
                        // GetTypeFromPType and added to the rebuilt list; the original node only
                        // receives its start page.
                        newRegenerateItem.Type = BidFileIndexHelper.GetTypeFromPType(newRegenerateItem.Type);

                        BidFileIndexHelper.RootItemAndAttachmentItemList.Add(newRegenerateItem);
                        item.PageNumInGenerateFile = gfPageNum + 1;

                        nodeIndex++;
                    }
                    else
                    {
                        // 合成文件失败
                        SetGenerateFailed("追加附件" + item.Name.Value + "失败", generateDoc);
                        return false;
                    }
                }

            }

            // The running page total is read back from the document, so it reflects whatever pages
            // the append helpers actually added.
            gfPageNum = generateDoc.Pages == null ? 0 : generateDoc.Pages.Count;
            return true;
        }


        /// <summary>
        /// 生成PDF目录【修改页码】
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="targetPdf"></param>
        /// <param name="iAsposePdf"></param>
        /// <param name="isShowTip"></param>
        /// <param name="gfPageNum"></param>
        /// <param name="tocPageCount"></param>
        /// <returns></returns>
        private bool GenerateCatalogue(BidFileIndexItem rootNode, Document targetPdf, IAsposePdfController iAsposePdf, bool isShowTip, int gfPageNum, int bidCoverPageCount, out int tocPageCount)
        {
            // tocPageCount is the number of pages the table of contents added: a document with 10
            // pages before and 12 after gives 2.
            tocPageCount = 0;
            bool isFinish = FormBase.Common.LoadHelper.ShowMsg<bool>((showMsg) =>
                {
                    showMsg.Message = "开始生成目录";
                    string msg;
                    // InsertPageHeading receives the group's children with bidCoverPageCount + 1
                    // and 1; a false return shows a message and disposes the document.
                    if (iAsposePdf.InsertPageHeading(targetPdf, rootNode.BidFileIndexItemList, bidCoverPageCount + 1, 1, out msg))
                    {

                        // ProcessParagraphs lays out the inserted content so that Pages.Count
                        // below includes the new pages.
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
            return isFinish;
        }

        /// <summary>
        /// 生成书签
        /// </summary>
        /// <returns></returns>
        private bool GenerateBookMark(BidFileIndexItem rootNode, Document targetPdf, IAsposePdfController iAsposePdf)
        {
            // The bookmark step works on a clone of the children; an empty list fails before
            // AddBookmarkToFile is called.
            return FormBase.Common.LoadHelper.ShowMsg<bool>((showMsg) =>
            {
                showMsg.Message = "开始设置书签";
                List<BidFileIndexItem> itemList = BidFileIndexItem.Clone(rootNode.BidFileIndexItemList);

                if (itemList.Count == 0)
                {
                    SetGenerateFailed("设置书签成功失败：招标文件无数据", targetPdf);
                    return false;
                }

                string msg;
                // AddBookmarkToFile's message is appended to the failure text shown to the user.
                if (iAsposePdf.AddBookmarkToFile(targetPdf, itemList, out msg))
                {
                    showMsg.Message = "设置书签成功";
                }
                else
                {
                    SetGenerateFailed("设置书签成功失败：" + msg, targetPdf);
                    return false;
                }
                return true;
            });
        }

        /// <summary>
        /// 生成PDF页眉页脚
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="targetPdf"></param>
        /// <param name="isShowTip"></param>
        /// <param name="bidCoverPageCount"></param>
        /// <param name="tocPageCount"></param>
        /// <returns></returns>
        private bool GenerateHeaderFooter(BidFileIndexItem rootNode, Document targetPdf, bool isShowTip, int bidCoverPageCount, int tocPageCount)
        {
            // Collects first- and second-level titles keyed by page, then writes headers and
            // footers; a false result from SetHeaderFooterInfo shows a message and disposes the
            // document.
            return FormBase.Common.LoadHelper.ShowMsg<bool>((showMsg) =>
            {
                // 一级标题
                Dictionary<int, string> firstLevelTitle = new Dictionary<int, string>();
                // 二级标题
                Dictionary<int, string> secondLevelTitle = new Dictionary<int, string>();
                // GetTitleInfo shifts each item's PageNumInGenerateFile by tocPageCount in place,
                // so the items carry shifted page numbers afterwards.
                GetTitleInfo(rootNode.BidFileIndexItemList, tocPageCount, firstLevelTitle, secondLevelTitle, bidCoverPageCount);

                showMsg.Message = "正在设置页眉页脚";
                // 设置页眉页脚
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
        /// 获取标题信息 //主要是查找总目录以及子目录的内容
        /// </summary>
        /// <param name="bidFileIndexItemList"></param>
        /// <param name="tocPageCount"></param>
        /// <param name="firstLevelTitle"></param>
        /// <param name="secondLevelTitle"></param>
        private void GetTitleInfo(List<BidFileIndexItem> bidFileIndexItemList, int tocPageCount, Dictionary<int, string> firstLevelTitle, Dictionary<int, string> secondLevelTitle, int bidCoverCount)
        {
            //将封面加入
            int hjCount = (tocPageCount > 0 ? 1 : 0) + (bidCoverCount > 0 ? 1 : 0); //多加封面


            // hjCount offsets the chapter numbers by one for a table of contents and one for a
            // cover. With both present, the item at index 2 is numbered "4."; skipped cover and
            // catalogue items still take up list positions.
            foreach (BidFileIndexItem rootItem in bidFileIndexItemList)
            {
                // 跳过封面和目录
                if (rootItem.ChapterType == Consts.BidCoverNodeName || rootItem.ChapterType == Consts.BidCatalogueNodeName)
                {
                    // Cover and catalogue items get no title and their page numbers are not
                    // shifted.
                    continue;
                }

                rootItem.PageNumInGenerateFile += tocPageCount;

                if (rootItem.BidFileIndexItemList != null && rootItem.BidFileIndexItemList.Count > 0)
                {
                    // A group's number comes from its position in the list plus hjCount, followed
                    // by a dot.
                    string pindex = (bidFileIndexItemList.IndexOf(rootItem) + hjCount).ToString() + ".";
                    firstLevelTitle.Add(rootItem.PageNumInGenerateFile, pindex + " " + (string)rootItem.Name);
                    // Qualification groups get a first-level title but no second-level titles.
                    if (rootItem.ChapterType != Consts.EnterpriseQualificationNodeName)
                    {
                        // 企业资格审查不添加二级菜单
                        foreach (BidFileIndexItem childItem in rootItem.BidFileIndexItemList)
                        {
                            if (childItem.PageNumInGenerateFile > 0)
                            {
                                // A child's title page is the group's start page plus the child's
                                // page minus one; children with a page of 0 or less get no title.
                                int pindex2 = rootItem.PageNumInGenerateFile + childItem.PageNumInGenerateFile - 1;
                                // The second-level index counts titles already in the dictionary
                                // across all groups, not per group: with hjCount 1, a group at
                                // index 1 gets "2.1." for its first child if no earlier group
                                // added any, and a later group's first child continues from the
                                // running count.
                                secondLevelTitle.Add(pindex2, pindex + (secondLevelTitle.Count + 1).ToString() + ".  " + (string)childItem.Name);
                            }
                        }
                    }
                }
                else
                {
                    // Items without children get only a first-level title keyed by their shifted
                    // page.
                    firstLevelTitle.Add(rootItem.PageNumInGenerateFile, (bidFileIndexItemList.IndexOf(rootItem) + hjCount).ToString() + ". " + (string)rootItem.Name);
                }
            }
        }

        /// <summary>
        /// 设置页眉页脚信息
        /// </summary>
        /// <param name="generateDoc"></param>
        /// <param name="firstLevelTitle"></param>
        /// <param name="secondLevelTitle"></param>
        private bool SetHeaderFooterInfo(Document generateDoc, Dictionary<int, string> firstLevelTitle, Dictionary<int, string> secondLevelTitle)
        {
            try
            {
                // Pages numbered up to prePageCount get no header or footer.
                int prePageCount = 0;// 文档前置文档的页数--也就是封面和编号


                // The total page count is read once, before the loops, and passed to every footer.
                int dcPageCount = generateDoc.Pages.Count; // 用于设置多种页眉页脚

                // prePageCount is one less than the first key the dictionary yields: a first title
                // on page 4 leaves pages 1 to 3 without header or footer.
                if (firstLevelTitle != null && firstLevelTitle.Count > 0)
                {
                    //获取第一个特殊页码值的首位
                    prePageCount = firstLevelTitle.Keys.First() - 1;
                }

                foreach (Page pg in generateDoc.Pages)
                {
                    // Headers look up titles by the page's index in the collection: F001 carries a
                    // first-level title and F002 a second-level one, and a page can carry both.
                    int pn = generateDoc.Pages.IndexOf(pg);
                    Dictionary<string, string> headerInfoPrs = new Dictionary<string, string>();
                    if (firstLevelTitle.ContainsKey(pn))
                    {
                        headerInfoPrs.Add("F001", firstLevelTitle[pn]);
                        if (secondLevelTitle.ContainsKey(pn))
                        {
                            headerInfoPrs.Add("F002", secondLevelTitle[pn]);
                        }
                    }
                    else if (secondLevelTitle.ContainsKey(pn))
                    {
                        headerInfoPrs.Add("F002", secondLevelTitle[pn]);
                    }

                    // The header is applied even when no title matches the page, with an empty
                    // dictionary.
                    if (pg.Number > prePageCount)
                    {
                        AsposePdfHelper.SetHeaderInfo(pg, headerInfoPrs);
                    }
                }


                foreach (Page pg in generateDoc.Pages)
                {
                    // Footers key their lookups on the page number.
                    int pn = pg.Number;
                    Dictionary<string, string> footInfoPrs = new Dictionary<string, string>();
                    if (firstLevelTitle.ContainsKey(pn))
                    {
                        footInfoPrs.Add("F001", firstLevelTitle[pn]);
                        if (secondLevelTitle.ContainsKey(pn))
                        {
                            footInfoPrs.Add("F002", secondLevelTitle[pn]);
                        }
                    }
                    else if (secondLevelTitle.ContainsKey(pn))
                    {
                        footInfoPrs.Add("F002", secondLevelTitle[pn]);
                    }


                    if (pg.Number > prePageCount)
                    {
                        // SetFooterInfo receives only the page number and the total page count.
                        AsposePdfHelper.SetFooterInfo(pg, pn, dcPageCount);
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

        /// <summary>
        /// 刷新根节点信息
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="filePath"></param>
        /// <param name="pageCount"></param>
        private void RefreshRootInfo(BidFileIndexItem rootNode, string filePath, int pageCount)
        {
            // On success the root records the new file's size, name and page count and is marked
            // generated, unwatermarked and unsigned, then it is added to the rebuilt list.
            // ChangeFactorFileId receives the same id as both arguments.
            if (File.Exists(filePath))
            {                
                #region refresh id
                MainController.ChangeFactorFileId(rootNode.FileId, rootNode.FileId);
                #endregion
                rootNode.PageCount = pageCount;
                rootNode.FileSize = new FileInfo(filePath).Length;
                rootNode.FileName = (CData)Path.GetFileName(filePath);
                rootNode.IsHaveWaterMark = "false"; // 新生成的文档无水印和签章
                rootNode.IsHaveSignature = "false";
                rootNode.IsGeneratePDF = true;
                BidFileIndexHelper.RootItemAndAttachmentItemList.Add(rootNode);
            }
            else
            {
                // If the file is missing, the root is cleared and FileSize is set to -1, and any
                // root entry of the same Type already in the list is cleared the same way.
                rootNode.FileId = string.Empty;
                rootNode.FileSize = -1;
                rootNode.FileName = (CData)string.Empty;
                rootNode.PageCount = 0;

                // 如果失败，则找原始生成的根节点，refreshFileId
                if (BidFileIndexHelper.RootItemAndAttachmentItemList != null && BidFileIndexHelper.RootItemAndAttachmentItemList.Count > 0)
                {
                    // Only the first root entry whose Type matches is cleared.
                    BidFileIndexItem rootItem = BidFileIndexHelper.RootItemAndAttachmentItemList.Find(c => c.Type == rootNode.Type && c.IsRootNode);
                    if (rootItem != null)
                    {
                        rootItem.FileId = string.Empty;
                        rootItem.FileSize = -1;
                        rootItem.FileName = (CData)string.Empty;
                        rootItem.PageCount = 0;
                    }
                }
            }
        }

        /// <summary>
        /// 生成文件失败时处理
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="generateDoc"></param>
        public void SetGenerateFailed(string msg, Document generateDoc)
        {
            // The message is shown modally on the main form's thread before the document is
            // disposed; a null document is tolerated.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => { FrmMessageBox.FrmMessage.ShowModal(msg); });

            // Callers still hold the disposed document, and the composition methods return false
            // right after calling this.
            generateDoc?.Dispose();
        }

        /// <summary>
        /// Disposes the designer components container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Comm.Controls.VCL.PanelEx pnlLeft;
        private System.Windows.Forms.Splitter splitter1;
        private Comm.Controls.VCL.PanelEx pnlShow;
        private ObjectListViewEx.TreeRendererEx treeRenderer;

        /// <summary>
        /// 文档目录控件
        /// </summary>
        private WELRITEC.BidMakerController.BidFileBuilder.View.Controls.CtrlBidFile cbfTree;
        /// <summary>
        /// Import prompt in the centre area; its Tag holds the node that an empty click should
        /// import into.
        /// </summary>
        private WELRITEC.BidFileBaseData.View.Control.CtrlImportFile pbShowImage;
        private System.Windows.Forms.Splitter splitter2;
        private Comm.Controls.VCL.PanelEx panelRightEdit;
        /// <summary>
        /// Public factor and response panel; it supplies the search and button rectangles used by
        /// HiddenContextMenu.
        /// </summary>
        public WELRITEC.BidMakerController.BidFileBuilder.View.Controls.CtrlFactorAndResp ctrlFactorAndResp1;
        private Comm.Controls.VCL.PanelEx pnlRespContent;
        /// <summary>
        /// Holds the plugin's extra control while a plugin editor is open.
        /// </summary>
        private Comm.Controls.VCL.PanelEx pnlDllExtraContent;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// 无PDF时显示
        /// </summary>
        private System.Windows.Forms.Label lblShowNoPdf;
        /// <summary>
        /// Shown in place of the preview for imported files that are not PDFs.
        /// </summary>
        private WELRITEC.BidFileBaseData.View.Control.CtrlTipsBox ctrlOpenOtherFileTip1;
        /// <summary>
        /// Memo bar above the centre area, shown only when the opened node has an evaluation memo.
        /// </summary>
        private Comm.Controls.VCL.PanelRound pnlSignUpSummary;
        private System.Windows.Forms.Label labMemo;
        private System.Windows.Forms.Label labMore;
        /// <summary>
        /// Vertical strip holding the fill, bind and blank-page buttons.
        /// </summary>
        private Comm.Controls.VCL.PanelEx panelOperate;
        private System.Windows.Forms.PictureBox picCloseRightEdit;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Label labOpMemo;
        private Comm.Controls.VCL.PanelEx panelEx1;
        /// <summary>
        /// Its position is recomputed whenever the fill button's visibility changes.
        /// </summary>
        private WELRITEC.BidMakerController.BidFileBuilder.View.Controls.CtrlRightBtn btnBind;
        private WELRITEC.BidMakerController.BidFileBuilder.View.Controls.CtrlRightBtn btnFill;
        /// <summary>
        /// Placed below bind with a 2-pixel gap by ctrlRightBtnFill_VisibleChanged.
        /// </summary>
        private WELRITEC.BidMakerController.BidFileBuilder.View.Controls.CtrlRightBtn btnBlankPage;
        private Comm.Controls.VCL.PanelEx pnlBlankPage;
        /// <summary>
        /// Blank-page tool; its refresh and go-to-page events are handled by the ctrlBlankPageClean
        /// handlers above.
        /// </summary>
        private WELRITEC.BlankPageLibrary.Controls.CtrlBlankPageClean ctrlBlankPageClean;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlLeft = new Comm.Controls.VCL.PanelEx();
            this.cbfTree = new WELRITEC.BidMakerController.BidFileBuilder.View.Controls.CtrlBidFile();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlShow = new Comm.Controls.VCL.PanelEx();
            this.ctrlOpenOtherFileTip1 = new WELRITEC.BidFileBaseData.View.Control.CtrlTipsBox();
            this.lblShowNoPdf = new System.Windows.Forms.Label();
            this.pbShowImage = new WELRITEC.BidFileBaseData.View.Control.CtrlImportFile();
            this.treeRenderer = new ObjectListViewEx.TreeRendererEx();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panelRightEdit = new Comm.Controls.VCL.PanelEx();
            this.pnlBlankPage = new Comm.Controls.VCL.PanelEx();
            this.ctrlBlankPageClean = new WELRITEC.BlankPageLibrary.Controls.CtrlBlankPageClean();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.labOpMemo = new System.Windows.Forms.Label();
            this.picCloseRightEdit = new System.Windows.Forms.PictureBox();
            this.pnlDllExtraContent = new Comm.Controls.VCL.PanelEx();
            this.pnlRespContent = new Comm.Controls.VCL.PanelEx();
            this.ctrlFactorAndResp1 = new WELRITEC.BidMakerController.BidFileBuilder.View.Controls.CtrlFactorAndResp();
            this.pnlSignUpSummary = new Comm.Controls.VCL.PanelRound();
            this.labMemo = new System.Windows.Forms.Label();
            this.labMore = new System.Windows.Forms.Label();
            this.panelOperate = new Comm.Controls.VCL.PanelEx();
            this.btnBlankPage = new WELRITEC.BidMakerController.BidFileBuilder.View.Controls.CtrlRightBtn();
            this.btnBind = new WELRITEC.BidMakerController.BidFileBuilder.View.Controls.CtrlRightBtn();
            this.btnFill = new WELRITEC.BidMakerController.BidFileBuilder.View.Controls.CtrlRightBtn();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlLeft.SuspendLayout();
            this.panelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnlShow.SuspendLayout();
            this.panelRightEdit.SuspendLayout();
            this.pnlBlankPage.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseRightEdit)).BeginInit();
            this.pnlRespContent.SuspendLayout();
            this.pnlSignUpSummary.SuspendLayout();
            this.panelOperate.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlLeft.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlLeft.Controls.Add(this.cbfTree);
            this.pnlLeft.Controls.Add(this.panelEx3);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.MaximumSize = new System.Drawing.Size(450, 0);
            this.pnlLeft.MinimumSize = new System.Drawing.Size(200, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlLeft.Size = new System.Drawing.Size(376, 614);
            this.pnlLeft.TabIndex = 1;
            // 
            // cbfTree
            // 
            this.cbfTree.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.cbfTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbfTree.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbfTree.Location = new System.Drawing.Point(1, 41);
            this.cbfTree.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbfTree.Name = "cbfTree";
            this.cbfTree.Size = new System.Drawing.Size(374, 572);
            this.cbfTree.TabIndex = 0;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx3.Controls.Add(this.pictureBox3);
            this.panelEx3.Controls.Add(this.label1);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(1, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(374, 41);
            this.panelEx3.TabIndex = 2;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::WELRITEC.BidMakerController.BidFileBuilder.Properties.Resources.TopCategory;
            this.pictureBox3.Location = new System.Drawing.Point(17, 12);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox3.TabIndex = 1;
            this.pictureBox3.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(39, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "投标文件构成";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(376, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 614);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
            // 
            // pnlShow
            // 
            this.pnlShow.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlShow.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlShow.Controls.Add(this.ctrlOpenOtherFileTip1);
            this.pnlShow.Controls.Add(this.lblShowNoPdf);
            this.pnlShow.Controls.Add(this.pbShowImage);
            this.pnlShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShow.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlShow.Location = new System.Drawing.Point(0, 39);
            this.pnlShow.Name = "pnlShow";
            this.pnlShow.Padding = new System.Windows.Forms.Padding(1);
            this.pnlShow.Size = new System.Drawing.Size(274, 575);
            this.pnlShow.TabIndex = 3;
            this.pnlShow.SizeChanged += new System.EventHandler(this.pnlShow_SizeChanged);
            // 
            // ctrlOpenOtherFileTip1
            // 
            this.ctrlOpenOtherFileTip1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlOpenOtherFileTip1.Location = new System.Drawing.Point(0, 0);
            this.ctrlOpenOtherFileTip1.Name = "ctrlOpenOtherFileTip1";
            this.ctrlOpenOtherFileTip1.Size = new System.Drawing.Size(428, 64);
            this.ctrlOpenOtherFileTip1.TabIndex = 9;
            this.ctrlOpenOtherFileTip1.Visible = false;
            // 
            // lblShowNoPdf
            // 
            this.lblShowNoPdf.AutoSize = true;
            this.lblShowNoPdf.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblShowNoPdf.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblShowNoPdf.Location = new System.Drawing.Point(9, 9);
            this.lblShowNoPdf.Name = "lblShowNoPdf";
            this.lblShowNoPdf.Size = new System.Drawing.Size(212, 27);
            this.lblShowNoPdf.TabIndex = 6;
            this.lblShowNoPdf.Text = "请安装PDF签章控件！";
            this.lblShowNoPdf.Visible = false;
            // 
            // pbShowImage
            // 
            this.pbShowImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbShowImage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pbShowImage.Location = new System.Drawing.Point(1, 1);
            this.pbShowImage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbShowImage.Name = "pbShowImage";
            this.pbShowImage.Size = new System.Drawing.Size(272, 573);
            this.pbShowImage.TabIndex = 5;
            this.pbShowImage.Visible = false;
            // 
            // treeRenderer
            // 
            this.treeRenderer.FillTwoBackColor = true;
            this.treeRenderer.IsShowGlyphs = true;
            this.treeRenderer.IsShowLines = false;
            this.treeRenderer.LittleRectangleBackColor = System.Drawing.Color.Blue;
            this.treeRenderer.LittleRectangleWidth = 5;
            this.treeRenderer.Offset = new System.Drawing.Size(3, 0);
            this.treeRenderer.UseTriangles = false;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter2.Location = new System.Drawing.Point(650, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(1, 614);
            this.splitter2.TabIndex = 4;
            this.splitter2.TabStop = false;
            this.splitter2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter2_SplitterMoved);
            // 
            // panelRightEdit
            // 
            this.panelRightEdit.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelRightEdit.BorderRenderStyle = tBorderRenderStyle4;
            this.panelRightEdit.Controls.Add(this.pnlBlankPage);
            this.panelRightEdit.Controls.Add(this.panelEx2);
            this.panelRightEdit.Controls.Add(this.pnlDllExtraContent);
            this.panelRightEdit.Controls.Add(this.pnlRespContent);
            this.panelRightEdit.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRightEdit.Location = new System.Drawing.Point(651, 0);
            this.panelRightEdit.MaximumSize = new System.Drawing.Size(450, 0);
            this.panelRightEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.panelRightEdit.Name = "panelRightEdit";
            this.panelRightEdit.Padding = new System.Windows.Forms.Padding(1);
            this.panelRightEdit.Size = new System.Drawing.Size(306, 614);
            this.panelRightEdit.TabIndex = 6;
            this.panelRightEdit.Visible = false;
            // 
            // pnlBlankPage
            // 
            this.pnlBlankPage.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlBlankPage.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlBlankPage.Controls.Add(this.ctrlBlankPageClean);
            this.pnlBlankPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBlankPage.Location = new System.Drawing.Point(1, 41);
            this.pnlBlankPage.Name = "pnlBlankPage";
            this.pnlBlankPage.Size = new System.Drawing.Size(304, 572);
            this.pnlBlankPage.TabIndex = 4;
            // 
            // ctrlBlankPageClean
            // 
            this.ctrlBlankPageClean.BackColor = System.Drawing.Color.White;
            this.ctrlBlankPageClean.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlBlankPageClean.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlBlankPageClean.Location = new System.Drawing.Point(0, 0);
            this.ctrlBlankPageClean.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ctrlBlankPageClean.Name = "ctrlBlankPageClean";
            this.ctrlBlankPageClean.Size = new System.Drawing.Size(304, 572);
            this.ctrlBlankPageClean.TabIndex = 0;
            this.ctrlBlankPageClean.FailedEventRefresh += new WELRITEC.BlankPageLibrary.Controls.CtrlBlankPageClean.FailedRefreshEvent(this.ctrlBlankPageClean_FailedEventRefresh);
            this.ctrlBlankPageClean.EventRefresh += new WELRITEC.BlankPageLibrary.Controls.CtrlBlankPageClean.RefreshEvent(this.ctrlBlankPageClean_EventRefresh);
            this.ctrlBlankPageClean.EventGoToPage += new WELRITEC.BlankPageLibrary.Controls.CtrlBlankPageClean.GoToPageEvent(this.ctrlBlankPageClean_EventGoToPage);
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx2.Controls.Add(this.labOpMemo);
            this.panelEx2.Controls.Add(this.picCloseRightEdit);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(1, 1);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.panelEx2.Size = new System.Drawing.Size(304, 40);
            this.panelEx2.TabIndex = 3;
            // 
            // labOpMemo
            // 
            this.labOpMemo.AutoSize = true;
            this.labOpMemo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labOpMemo.Location = new System.Drawing.Point(3, 12);
            this.labOpMemo.Name = "labOpMemo";
            this.labOpMemo.Size = new System.Drawing.Size(87, 19);
            this.labOpMemo.TabIndex = 1;
            this.labOpMemo.Text = "完善文档内容";
            // 
            // picCloseRightEdit
            // 
            this.picCloseRightEdit.BackgroundImage = global::WELRITEC.BidMakerController.BidFileBuilder.Properties.Resources.folded;
            this.picCloseRightEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCloseRightEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCloseRightEdit.Dock = System.Windows.Forms.DockStyle.Right;
            this.picCloseRightEdit.Location = new System.Drawing.Point(280, 1);
            this.picCloseRightEdit.Name = "picCloseRightEdit";
            this.picCloseRightEdit.Size = new System.Drawing.Size(24, 38);
            this.picCloseRightEdit.TabIndex = 0;
            this.picCloseRightEdit.TabStop = false;
            this.picCloseRightEdit.Click += new System.EventHandler(this.picCloseRightEdit_Click);
            this.picCloseRightEdit.MouseEnter += new System.EventHandler(this.picCloseRightEdit_MouseEnter);
            this.picCloseRightEdit.MouseLeave += new System.EventHandler(this.picCloseRightEdit_MouseLeave);
            // 
            // pnlDllExtraContent
            // 
            this.pnlDllExtraContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlDllExtraContent.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlDllExtraContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDllExtraContent.Location = new System.Drawing.Point(1, 1);
            this.pnlDllExtraContent.Name = "pnlDllExtraContent";
            this.pnlDllExtraContent.Size = new System.Drawing.Size(304, 612);
            this.pnlDllExtraContent.TabIndex = 3;
            // 
            // pnlRespContent
            // 
            this.pnlRespContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlRespContent.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlRespContent.Controls.Add(this.ctrlFactorAndResp1);
            this.pnlRespContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRespContent.Location = new System.Drawing.Point(1, 1);
            this.pnlRespContent.Name = "pnlRespContent";
            this.pnlRespContent.Size = new System.Drawing.Size(304, 612);
            this.pnlRespContent.TabIndex = 2;
            this.pnlRespContent.Visible = false;
            // 
            // ctrlFactorAndResp1
            // 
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
            // 
            // pnlSignUpSummary
            // 
            this.pnlSignUpSummary.BackColor = System.Drawing.Color.Transparent;
            this.pnlSignUpSummary.BorderColor = System.Drawing.Color.Gold;
            this.pnlSignUpSummary.BorderLineWidth = 1;
            this.pnlSignUpSummary.Controls.Add(this.labMemo);
            this.pnlSignUpSummary.Controls.Add(this.labMore);
            this.pnlSignUpSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSignUpSummary.Location = new System.Drawing.Point(0, 0);
            this.pnlSignUpSummary.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlSignUpSummary.Name = "pnlSignUpSummary";
            this.pnlSignUpSummary.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.pnlSignUpSummary.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            this.pnlSignUpSummary.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlSignUpSummary.RoundPadding = new System.Windows.Forms.Padding(1, 0, 2, 0);
            this.pnlSignUpSummary.Size = new System.Drawing.Size(274, 39);
            this.pnlSignUpSummary.TabIndex = 124;
            this.pnlSignUpSummary.Visible = false;
            // 
            // labMemo
            // 
            this.labMemo.AutoEllipsis = true;
            this.labMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labMemo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.labMemo.Location = new System.Drawing.Point(7, 0);
            this.labMemo.Name = "labMemo";
            this.labMemo.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labMemo.Size = new System.Drawing.Size(218, 39);
            this.labMemo.TabIndex = 0;
            this.labMemo.Text = "评审内容";
            this.labMemo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labMore
            // 
            this.labMore.AutoEllipsis = true;
            this.labMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.labMore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(255)))));
            this.labMore.Image = global::WELRITEC.BidMakerController.BidFileBuilder.Properties.Resources.showmemo_on;
            this.labMore.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labMore.Location = new System.Drawing.Point(225, 0);
            this.labMore.Name = "labMore";
            this.labMore.Size = new System.Drawing.Size(49, 39);
            this.labMore.TabIndex = 1;
            this.labMore.Text = "更多";
            this.labMore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labMore.Click += new System.EventHandler(this.labMore_Click);
            // 
            // panelOperate
            // 
            this.panelOperate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            tBorderRenderStyle9.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            this.panelOperate.BorderRenderStyle = tBorderRenderStyle9;
            this.panelOperate.Controls.Add(this.btnBlankPage);
            this.panelOperate.Controls.Add(this.btnBind);
            this.panelOperate.Controls.Add(this.btnFill);
            this.panelOperate.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelOperate.Location = new System.Drawing.Point(957, 0);
            this.panelOperate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelOperate.Name = "panelOperate";
            this.panelOperate.Size = new System.Drawing.Size(39, 614);
            this.panelOperate.TabIndex = 2;
            this.panelOperate.Visible = false;
            // 
            // btnBlankPage
            // 
            this.btnBlankPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.btnBlankPage.BtnState = WELRITEC.BidMakerController.BidFileBuilder.View.Controls.CtrlRightBtn.BtnSelectedState.Leave;
            this.btnBlankPage.CtrlImage = null;
            this.btnBlankPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBlankPage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBlankPage.ForeColor = System.Drawing.Color.Black;
            this.btnBlankPage.Location = new System.Drawing.Point(0, 186);
            this.btnBlankPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBlankPage.MemoText = "空白页处理";
            this.btnBlankPage.Name = "btnBlankPage";
            this.btnBlankPage.Size = new System.Drawing.Size(39, 97);
            this.btnBlankPage.TabIndex = 5;
            this.btnBlankPage.Visible = false;
            this.btnBlankPage.OnCtrlClickEvent += new WELRITEC.BidMakerController.BidFileBuilder.View.Controls.CtrlRightBtn.OnCtrlClick(this.btnBlankPage_OnCtrlClickEvent);
            // 
            // btnBind
            // 
            this.btnBind.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.btnBind.BtnState = WELRITEC.BidMakerController.BidFileBuilder.View.Controls.CtrlRightBtn.BtnSelectedState.Leave;
            this.btnBind.CtrlImage = null;
            this.btnBind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBind.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBind.ForeColor = System.Drawing.Color.Black;
            this.btnBind.Location = new System.Drawing.Point(0, 93);
            this.btnBind.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBind.MemoText = "绑定指标";
            this.btnBind.Name = "btnBind";
            this.btnBind.Size = new System.Drawing.Size(39, 88);
            this.btnBind.TabIndex = 4;
            this.btnBind.OnCtrlClickEvent += new WELRITEC.BidMakerController.BidFileBuilder.View.Controls.CtrlRightBtn.OnCtrlClick(this.btnBind_OnCtrlClickEvent);
            // 
            // btnFill
            // 
            this.btnFill.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.btnFill.BtnState = WELRITEC.BidMakerController.BidFileBuilder.View.Controls.CtrlRightBtn.BtnSelectedState.Leave;
            this.btnFill.CtrlImage = null;
            this.btnFill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFill.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFill.ForeColor = System.Drawing.Color.Black;
            this.btnFill.Location = new System.Drawing.Point(0, 0);
            this.btnFill.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnFill.MemoText = "文档内容";
            this.btnFill.Name = "btnFill";
            this.btnFill.Size = new System.Drawing.Size(39, 88);
            this.btnFill.TabIndex = 3;
            this.btnFill.OnCtrlClickEvent += new WELRITEC.BidMakerController.BidFileBuilder.View.Controls.CtrlRightBtn.OnCtrlClick(this.btnFill_OnCtrlClickEvent);
            this.btnFill.VisibleChanged += new System.EventHandler(this.ctrlRightBtnFill_VisibleChanged);
            // 
            // panelEx1
            // 
            tBorderRenderStyle10.LineWidth = 0F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle10;
            this.panelEx1.Controls.Add(this.pnlShow);
            this.panelEx1.Controls.Add(this.pnlSignUpSummary);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(376, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(274, 614);
            this.panelEx1.TabIndex = 10;
            // 
            // FrmBidFileBuilderMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(996, 614);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.panelRightEdit);
            this.Controls.Add(this.panelOperate);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "FrmBidFileBuilderMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmBidFileBuilderMain";
            this.Shown += new System.EventHandler(this.FrmBidFileBuilderMain_Shown);
            this.SizeChanged += new System.EventHandler(this.FrmBidFileBuilderMain_SizeChanged);
            this.pnlLeft.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlShow.ResumeLayout(false);
            this.pnlShow.PerformLayout();
            this.panelRightEdit.ResumeLayout(false);
            this.pnlBlankPage.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseRightEdit)).EndInit();
            this.pnlRespContent.ResumeLayout(false);
            this.pnlSignUpSummary.ResumeLayout(false);
            this.panelOperate.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Closes the preview's file when one is open, without switching to the main form's thread.
        /// </summary>
        private void bt()
        {
            if (PDFEditor != null)
            {
                if (PDFEditor.GetPDFIsOpenning())
                {
                    PDFEditor.ClosePDFFile();
                }
            }
        }

        #endregion
    }
}
