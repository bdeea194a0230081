/*
 * Lets the user bind evaluation factors to places in bid files. Each binding is stored as a
 * RespItemInfo in the shared Consts.ListRespItem list and saved through EvalFactorHelper.
 * InitFactor loads and filters the factor tree, reloads the response items and wires the tree
 * getters. It then rebuilds the bound-factor list lm, from which the "unbound" count is taken. The
 * bid file list calls ShowSelectedBidFile, which sets selectFile and shows the file in the PDF
 * preview. Clicking a leaf factor's bind column creates a response item at the preview's current
 * page. Deleting or renaming a response item edits the shared list and the related files, and
 * marks the step as changed for LeaveCurrentStep.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidFileBaseData;
using WELRITEC.BidFileBaseData.View.Control;
using WELRITEC.EvalFactor.Common;
using WELRITEC.EvalFactor.Controller;
using WELRITEC.EvalFactor.Properties;
using WELRITEC.EvalFactor.View.Controls;
using WELRITEC.EvaluationFactorsModels;
using WELRITEC.Res;
using WELRITEC.SetpNaviPlugins;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.FrmMessageBox;
using WELRITEC.BaseHelper;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using WELRITEC.PDFSignatureLibrary;
using Comm.Library.AsposeHelper;
using System.Drawing.Printing;
using RespItemInfo = WELRITEC.EvaluationFactorsModels.RespItemInfo;
using EvaluationFactors = WELRITEC.BaseModel.EvaluationFactors;
using Consts = WELRITEC.BidFileBaseData.Consts;
using LogHelper = Comm.Library.Log.LogHelper;

namespace WELRITEC.EvalFactor.View
{
    /// <summary>
    /// Step-navigator plugin form. The interface members near the top are what the navigator calls;
    /// the rest is the binding screen itself.
    /// </summary>
    public class FrmFactorMain : Form, ISetpNaviPluginInterfaceBase
    {
        public string PluginName
        {
            get
            {
                return this.Name;
            }
        }
        /// <summary>
        /// Only LeaveCurrentStep raises this, to broadcast Refresh_Step. It may be unset, hence the
        /// null-conditional invoke.
        /// </summary>
        public SetpNaviPluginHelper.StepNaviPluginSendMessage PluginSendMessageEvent { get; set; }
        /// <summary>
        /// Messages broadcast by other steps are ignored by this form.
        /// </summary>
        public void ReceiveMessageEvent(StepNaviBroadMsg stepNaviBroadMsg) { }
        /// <summary>
        /// Reloads only once the window handle exists; before that, FrmFactorMain_Shown calls
        /// InitFactor itself. The argument is ignored and the result is always true.
        /// </summary>
        public bool InitData(bool isSelectFristIndexItem)
        {
            if (this.IsHandleCreated) InitFactor();
            return true;
        }
        /// <summary>
        /// Read-only view mode hides the factor pane and leaves only the file list and the preview.
        /// </summary>
        public void InitView(bool isView = false)
        {
            if (isView)
            {
                pnlLeft.Visible = false;
            }
        }
        /// <summary>
        /// Returns whether navigation may leave this step.
        /// </summary>
        public bool LeaveCurrentStep()
        {
            // The refresh message is sent once per batch of changes; clearing the flag stops later
            // leaves from sending it again.
            if (isFactorChange)
            {
                PluginSendMessageEvent?.Invoke(new StepNaviBroadMsg
                {
                    SenderName = this.Name,
                    Action = StepOperationType.Refresh_Step,
                    Data = string.Empty
                });
                isFactorChange = false;
            }

            // This is the same filter as in InitFactorTree, so system-collected factors are left
            // out of the check. CheckMustBind hands back one unbound mandatory factor through the
            // out argument, and only that name is shown, followed by "etc.".
            var listAllLeafFactor_FilterText = listAllLeafFactor.FindAll(o => o.ScoreType_E != EvaluationFactors.EnumScoreType.SystemToCollect || !o.IsSystemToCollect).ToList();
            // Filled by CheckMustBind when it returns false; its Name is used in the prompt.
            EvaluationFactors.Factor mustBindFactor = null;
            if (!EvalFactorHelper.Instance().CheckMustBind(listAllLeafFactor_FilterText, Consts.ListRespItem, out mustBindFactor))
            {
                // Yes closes the preview and allows leaving. No returns false, so the user stays
                // on this step with the document still open.
                if (FrmMessage.Show(mustBindFactor.Name + "等必须绑定的指标还未绑定，是否继续！", FrmMessageType.Information_Yes_No) == DialogResult.Yes)
                {
                    ClosePdfDoc();
                    return true;
                }
                return false;
            }
            else
            {
                ClosePdfDoc();
                return true;
            }
        }
        /// <summary>
        /// Failures are logged rather than thrown, so LeaveCurrentStep still returns a result even
        /// if closing the PDF fails.
        /// </summary>
        public void ClosePdfDoc()
        {
            try
            {    
                this.ControlInvoke(() =>
                {
                    if (PDFEditor != null)
                    {
                        PDFEditor.ClosePDFFile();
                    }
                }, false);
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("关闭文档失败！", ex);
            }
        }
        /// <summary>
        /// OpenPdfDoc, RestFactor and HiddenContextMenu do nothing. FormCloseBefore and SaveData
        /// always return true. SaveData writes nothing of its own, because the bind, rename and
        /// delete handlers each call SaveRespItemList as they change the list.
        /// </summary>
        public void OpenPdfDoc()
        {

        }
        public void RestFactor()
        {

        }
        public bool FormCloseBefore()
        {
            return true;
        }
        public void HiddenContextMenu(Point mousePosition)
        {

        }
        public bool SaveData()
        {
            return true;
        }
        private bool isHaveMainFunctions = false;
        public bool IsHaveMainFunctions { get => isHaveMainFunctions; set => isHaveMainFunctions = value; }
        #region DataMake

        /// <summary>
        /// Created on demand by InitPdfCtrl and parented to pnlPdf by ShowEmptyPdfControl. While it
        /// is null, ShowPdfFile shows lblShowNoPdf instead of a document.
        /// </summary>
        private CtrlPDFPreview PDFEditor = null;
        /// <summary>
        /// Assigned in InitFactor. The bind, delete and rename handlers use it, so they depend on
        /// InitFactor having run first.
        /// </summary>
        private EvalFactorHelper efh = null;//指标帮助类  
        /// <summary>
        /// Top-level factors after filtering; this list is the tree's Roots. NotRootNode compares
        /// against it by reference.
        /// </summary>
        private List<EvaluationFactors.Factor> listRoot = null;//根指标集合
        /// <summary>
        /// Leaf factors after the same filters. It feeds the factor count and the must-bind check
        /// in LeaveCurrentStep.
        /// </summary>
        private List<EvaluationFactors.Factor> listAllLeafFactor = null;//所有的末节点指标   
        /// <summary>
        /// Filled by Recursion in depth-first order, each factor before its children.
        /// </summary>
        private List<EvaluationFactors.Factor> listAll = null;//所有指标
        /// <summary>
        /// The file currently shown in the preview; an attachment, when one is given, takes the
        /// place of its main item. Binding is refused while this is null.
        /// </summary>
        private BidFileIndexItem selectFile = null;//选择的文件        
        /// <summary>
        /// Whether ctrlTips (the notice shown for non-PDF files) should be visible. InitTip applies
        /// it.
        /// </summary>
        private bool tipVisible = false;//文档列表显示标记
        /// <summary>
        /// Set when a response item is clicked in column 0. tlvFactor_ItemActivate reads it to
        /// decide whether to start renaming.
        /// </summary>
        private bool isClickFirstColumn = false;//是否第一列点击可编辑
        /// <summary>
        /// Holds the duplicate-name message, replaced by its translation when language support is
        /// on.
        /// </summary>
        private string lagValue = "";//语言操作传出的value值
        private int mouseXInTlvFactor = -1;//鼠标在指标tree控件中点击的x位置
        /// <summary>
        /// Row index of the last selected factor. tlvFactor_CellClick uses it to spot a second
        /// click on the same leaf; tlvFactor_FormatCell resets it to -1.
        /// </summary>
        private int selectIndex = -1;
        /// <summary>
        /// Page of the response item shown last.
        /// </summary>
        private int currentPage = 0;
        /// <summary>
        /// Set by DelBind and by a successful rename. LeaveCurrentStep reads it and clears it.
        /// </summary>
        private bool isFactorChange = false;//是否指标有更改
        /// <summary>
        /// Path of the PDF last loaded successfully. ShowPdfFile compares against it so that
        /// selecting the same file only changes the page.
        /// </summary>
        private string currentShowFile = string.Empty;
        public delegate void ShowInFrontOfAllHandle();
        public ShowInFrontOfAllHandle ShowInFrontOfAll = null;
        /// <summary>
        /// 附件
        /// </summary>
        BidFileIndexItem bidAttachment = null;
        //已绑定响应项的指标
        private List<EvaluationFactors.Factor> lm = new List<EvaluationFactors.Factor>();
        /// <summary>
        /// Every factor Recursion visits, parents included. tlvFactor_CellClick checks a factor's
        /// Id against it before allowing a bind.
        /// </summary>
        private List<EvaluationFactors.Factor> allLeafFactorList = new List<EvaluationFactors.Factor>();
        #endregion
        #region  构造初始化
        /// <summary>
        /// Turns on double-buffered user painting before the designer builds the controls. Loading
        /// the data waits until the form is shown.
        /// </summary>
        public FrmFactorMain()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            InitializeComponent();
        }
        public delegate void DelBindHandle(RespItemInfo rii);
        /// <summary>
        /// Has the same signature as ShowSelectedBidFile, which InitFactor assigns to
        /// ctrlBidFile1.gsbf.
        /// </summary>
        public delegate void GetSelectBidFileDelegate(BidFileIndexItem x, int page = 0, BidFileIndexItem bidAttachment = null);
        /// <summary>
        /// Values returned by olvColDel's AspectGetter and mapped to images by the FlagRendererEx
        /// in SetupColumn. Because of implicit numbering under Flags, Delete is 1, Delete_s is 2
        /// and MustBind is 3, the same bits as Delete | Delete_s.
        /// </summary>
        [Serializable, Flags, ComVisible(true)]
        public enum OperTypes
        {
            Delete = 1,
            Delete_s,
            MustBind
        }
        #endregion 构造初始化


        #region 绘制私有函数
        #region 计算指标个数
        /// <summary>
        /// The total comes from efh's leaf count, built with the same three flags as
        /// InitFactorTree. The unbound figure is the total minus lm.Count, so Recursion must have
        /// refreshed lm first. Example: a total of 12 with 5 bound factors shows "共12个,7个未绑定".
        /// </summary>
        private void CalcFactorCountAndLocation()
        {
            // Contains and Equals differ here: a value such as "0103" sets hasTenderPage but not
            // isTechBid.
            bool hasTenderPage = Consts.ParamMakeType.Contains("03");
            bool hasBidBill = Consts.HasBill.Equals("01");
            bool isTechBid = Consts.ParamMakeType.Equals("03");
            int factorTotalCount = efh.GetLeafNodeCount(hasTenderPage, hasBidBill, isTechBid);
            // In both of these modes listAllLeafFactor has been filtered, so its own count is used
            // so that the label matches the tree.
            if (Consts.IsIntelligentEval)
            {
                factorTotalCount = listAllLeafFactor.Count;
            }
            if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsFilterEvalFactorByZJHG())
            {
                factorTotalCount = listAllLeafFactor.Count;
            }
            // A total of zero or one hides the tips panel.
            if (factorTotalCount <= 1) pnlEvalFactorTips.Visible = false;

            this.lblFactorCount.ControlInvoke(() =>
            {
                this.lblFactorCount.Text = string.Empty;//设置为空，在切换不同语言时lblFactorCount.Text会被追加
                this.lblFactorCount.Text = "共" + factorTotalCount.ToString() + "个," + (factorTotalCount - lm.Count).ToString() + "个未绑定";
                int lblWidth = this.lblFactorCount.Width;
                // Right-aligns the label 20 px from the panel's right edge. For example, panel
                // width 376 and label width 125 put it at x = 231.
                this.lblFactorCount.Location = new Point(this.panelEx1.Width - lblWidth - 20, this.lblFactorCount.Location.Y);
            }, false);
        }
        #endregion 计算指标个数

        #endregion


        #region 指标绑定
        /// <summary>
        /// Sets up the whole screen. The order matters: InitFactorTree sets listRoot,
        /// CollapseLeafFactor needs it to rebuild lm, and CalcFactorCountAndLocation needs lm.
        /// isShowParent only controls whether saved pane widths are restored and is passed on to
        /// the file list control.
        /// </summary>
        public void InitFactor(bool isShowParent = true)
        {
            if (isShowParent)
            {
                // The factor pane pnlLeft is docked right, so its width is kept under
                // "FactorRightControlWidth", the same key splitter1_SplitterMoved writes. A stored
                // value of zero or less falls back to 300.
                int FactorRightControlWidth = BidFileIndexHelper.GetFactorLeftControlWidth("FactorRightControlWidth");
                if (FactorRightControlWidth > 0)
                {
                    this.pnlLeft.Width = FactorRightControlWidth;
                }
                else
                {
                    this.pnlLeft.Width = 300;
                }

                // The file list pane uses "FactorLeftControlWidth", which splitter2_SplitterMoved
                // writes; it also defaults to 300.
                int factorLeftControlWidth = BidFileIndexHelper.GetFactorLeftControlWidth("FactorLeftControlWidth");
                if (factorLeftControlWidth > 0)
                {
                    this.panelFileList.Width = factorLeftControlWidth;
                }
                else
                {
                    this.panelFileList.Width = 300;
                }

            }


            //设置指标树列
            tlvFactor.TreeColumnRenderer = treeRendererFactor;
            //设置不显示树展开控件
            treeRendererFactor.IsShowGlyphs = false;
            //指标
            efh = EvalFactorHelper.Instance();
            // Recreated on each init; Recursion fills it again during CollapseLeafFactor.
            listAll = new List<EvaluationFactors.Factor>();
            InitFactorTree();
            CollapseLeafFactor();
            CalcFactorCountAndLocation();
            #region PDF文件
            InitPdfCtrl();
            #endregion
            //投标文件
            this.ctrlBidFile1.Init(isShowParent);
            // The handler is assigned rather than added, so repeated InitFactor calls still leave
            // exactly one callback.
            ctrlBidFile1.gsbf = null;
            this.ctrlBidFile1.gsbf = ShowSelectedBidFile;
            BidFileMakerHelper.BidFileMakerMainForm.ControlInvoke(() =>
            {
                // The tip banner is shown only for make type "01" or "02"; any other value hides
                // it.
                if (Consts.ParamMakeType == "01")
                {
                    labBindTip.Text = "制作商务标时技术指标可选择绑定！";
                    this.panel4.Visible = true;
                }
                else if (Consts.ParamMakeType == "02")
                {
                    labBindTip.Text = "制作技术标时商务指标可选择绑定！";
                    this.panel4.Visible = true;
                }
                else
                {
                    this.panel4.Visible = false;
                }
                // The tips panel can also be turned off in the system settings, whatever the
                // factor count is.
                if (!SettingConfig.SystemConfigManager().GetIsShowEvalfactorTips())
                {
                    this.pnlEvalFactorTips.Visible = false;
                }
            }, false);
        }
        /// <summary>
        /// ctrlTips is a child of the form rather than of pnlPdf. Its x is therefore centred over
        /// pnlPdf and then shifted right by the width of the file list. Its y is centred on the
        /// whole form.
        /// </summary>
        public void InitTip()
        {
            this.ctrlTips.Refresh();
            this.ctrlTips.Location = new Point((this.pnlPdf.Width - this.ctrlTips.Width) / 2 + this.panelFileList.Width, (this.Height - this.ctrlTips.Height) / 2);
            this.ctrlTips.Visible = tipVisible;
            this.ctrlTips.BringToFront();
        }
        /// <summary>
        /// 初始化PDF控件
        /// </summary>
        private void InitPdfCtrl()
        {
            // The preview control is built only once. Later calls only show it again through
            // ShowEmptyPdfControl.
            try
            {
                if (PDFEditor == null)
                {
                    LogHelper.WriteLog("指标初始化PDF控件开始");
                    this.PDFEditor = new CtrlPDFPreview();
                    LogHelper.WriteLog("指标初始化PDF控件结束");
                    if (PDFEditor != null)
                    {
                        // Runs ShowEmptyPdfControl on the control's own thread when called from
                        // another thread.
                        if (PDFEditor.InvokeRequired)
                        {
                            PDFEditor.Invoke(new Action(() =>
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
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("指标界面初始化PDF控件失败", ex);
            }

        }
        #region 与指标树相关方法
        /// <summary>
        /// 删除绑定
        /// </summary>
        /// <param name="rii"></param>
        private void DelBind(RespItemInfo rii)
        {
            // The response item is removed from the shared list and the list is saved only when
            // the item is present. The clean-up of the child XML files, the evaluation entry and
            // the original file's factor data runs in every case.
            if (Consts.ListRespItem.Contains(rii))
            {
                Consts.ListRespItem.Remove(rii);
                efh.SaveRespItemList(Consts.ListRespItem);
            }
            BidFileIndexHelper.DelChildRespItem(rii.Id, "RespItemEQ.xml");
            BidFileIndexHelper.DelChildRespItem(rii.Id, "RespItemAT.xml");
            BidFileIndexHelper.DelEvalRespItem(rii.EvalFactorId, rii.Id);
            BidFileIndexHelper.DelRespItemOnThisNodeFactorFile(rii.OriginalFileId, rii.Id);
            // Marks the shown file as modified and sets the document's encrypt attribute so the
            // change is carried into the output document.
            BidFileIndexHelper.SetItemModifyTime(selectFile);
            BidFileIndexHelper.SetDocPropEncryptAttr(true);
            isFactorChange = true;
        }
        #endregion

        #region 树形图相关方法
        /// <summary>
        /// Builds listRoot and listAllLeafFactor from EvalFactorHelper, applies the mode filters,
        /// reloads the response items and binds the tree.
        /// </summary>
        private void InitFactorTree()
        {
            bool hasTenderPage = Consts.ParamMakeType.Contains("03");
            bool hasBidBill = Consts.HasBill.Equals("01");
            bool isTechBid = Consts.ParamMakeType.Equals("03");
            //设置根节点
            listRoot = efh.GetAllRootFactors(hasTenderPage, hasBidBill, isTechBid);

            //取所有的叶节点指标
            listAllLeafFactor = efh.GetAllFinalFactor(hasTenderPage, hasBidBill, isTechBid);

            //如果能直接使用明标+智能评审，那么任何情况下，主观分都是系统暗标分查询的，所以，对于主观分，只保留系统暗标查询方式
            if (Consts.IsIntelligentEval)
            {
                // A factor is dropped only when both conditions hold: its score type is
                // SystemToCollect and it is flagged IsSystemToCollect.
                listAllLeafFactor = listAllLeafFactor.FindAll(o => o.ScoreType_E != EvaluationFactors.EnumScoreType.SystemToCollect || !o.IsSystemToCollect).ToList();
            }
            //按投标文件类型过滤指标
            if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsFilterEvalFactorByZJHG())
            {
                // The type filter applies only when there is exactly one bid file index item, that
                // item is not a price file, and its EvalFilterType is "01". Business files keep
                // leaves whose EvalBidType is empty or "00". Technology files keep "01" and "02".
                if (BidFileIndexHelper.BidFileIndexItemList?.Count == 1 && !BidFileIndexHelper.BidFileIndexItemList[0].IsBidPriceFile && BidFileIndexHelper.BidFileIndexItemList[0].EvalFilterType == "01")
                    if (BidFileIndexHelper.BidFileIndexItemList[0].IsBusinessFile)
                    {
                        listAllLeafFactor = listAllLeafFactor.FindAll(o => string.IsNullOrEmpty(o.EvalBidType) || o.EvalBidType == "00").ToList();
                        efh.FilterEvalFactorByEvalBidType(ref listRoot, false);
                    }
                    else if (BidFileIndexHelper.BidFileIndexItemList[0].IsTechnologyFile)
                    {
                        listAllLeafFactor = listAllLeafFactor.FindAll(o => o.EvalBidType == "01" || o.EvalBidType == "02").ToList();
                        efh.FilterEvalFactorByEvalBidType(ref listRoot, true);
                    }
            }
            // With non-public bids, the roots are narrowed by the make type through the string
            // overload. Make types other than "01" and "02" leave them as they are.
            if (Consts.IsIncludeNotPublicBid)
            {
                if (Consts.ParamMakeType == "02")
                {
                    efh.FilterEvalFactorByEvalBidType(ref listRoot, "02");
                }
                else if (Consts.ParamMakeType == "01")
                {
                    efh.FilterEvalFactorByEvalBidType(ref listRoot, "01");
                }
            }
            //获取响应项数据
            Consts.ListRespItem = efh.ReadRespItemList("");
            // If either list comes back null, the tree keeps its previous contents.
            if (listAllLeafFactor != null && listRoot != null)
            {
                //绑定数据源
                this.ControlInvoke(() =>
                {
                    // The column and child getters must be in place before Roots is set, because
                    // the tree queries them while loading.
                    SetupColumn();
                    SetupTree();
                    this.tlvFactor.Roots = listRoot;
                    this.tlvFactor.ExpandAll();
                    tlvFactor.Refresh();
                }, false);
            }
        }
        /// <summary>
        /// 初始化树
        /// </summary>
        private void SetupTree()
        {
            //是否有子节点即判断节点是否可以伸展
            this.tlvFactor.CanExpandGetter = delegate (object x)
            {
                // A node can expand when it has child factors or at least one response item.
                // Response items are matched by the factor's Code, or by its Id when Code is
                // empty; every place in this form uses the same key. Errors are logged and treated
                // as not expandable.
                try
                {
                    if (x is EvaluationFactors.Factor)
                    {
                        EvaluationFactors.Factor f = x as EvaluationFactors.Factor;
                        if (f.HasChildFactor || HasRespItemListByEvalFactorId(string.IsNullOrEmpty(f.Code) ? f.Id : f.Code))
                            return true;
                    }
                }
                catch (System.Exception ex)
                {
                    LogHelper.WriteLog("指标是否可以展开失败", ex);
                }
                return false;
            };
            //树节点中的子节点
            this.tlvFactor.ChildrenGetter = delegate (object x)
            {
                try
                {
                    if (x is EvaluationFactors.Factor)
                    {
                        EvaluationFactors.Factor factor = x as EvaluationFactors.Factor;
                        if (factor.HasChildFactor)
                        {
                            // Child factors get the same system-collect filter as
                            // listAllLeafFactor, whether or not intelligent evaluation is on.
                            List<EvaluationFactors.Factor> list = factor.ChildFactorList.FindAll(o => o.ScoreType_E != EvaluationFactors.EnumScoreType.SystemToCollect || !o.IsSystemToCollect).ToList();
                            return list;
                        }
                        // A leaf's children are its response items; the result is an empty list
                        // when there are none.
                        return GetRespItemListByEvalFactorId(string.IsNullOrEmpty(factor.Code) ? factor.Id : factor.Code);
                    }
                    return null;
                }
                catch (System.Exception ex)
                {
                    LogHelper.WriteLog("指标获取子节点失败", ex);
                    return null;
                }
            };
        }
        /// <summary>
        /// 设置指标树列属性（设置属性）
        /// </summary>
        private void SetupColumn()
        {
            try
            {
                int noPageNumCount = 0;
                try
                {
                    noPageNumCount = GetNoPageNumCount();
                }
                catch (System.Exception ex)
                {
                    LogHelper.WriteLog("获取封面页页码个数失败", ex);
                }
                // Response items whose original file is the cover file are labelled "封面页" instead
                // of a page number.
                string noPageNumFileId = GetNoPageNumFileId();
                //删除列标图片
                FlagRendererEx flag = new FlagRendererEx();
                // Maps the OperTypes values returned by olvColDel's AspectGetter to their icons.
                flag.Add(OperTypes.Delete, Resources.delBind, "", Color.Black);
                flag.Add(OperTypes.Delete_s, Resources.delBind_s, "", Color.Black);
                flag.Add(OperTypes.MustBind, Resources.Bind, "必须绑定", Color.Black);
                this.olvColDel.Renderer = flag;
                //设置第一列的指标图片显示
                this.olvColFactorName.ImageGetter = delegate (object x)
                {
                    if (x is EvaluationFactors.Factor)
                    {
                        EvaluationFactors.Factor f = (EvaluationFactors.Factor)x;
                        // Roots are recognised here by Name, while NotRootNode compares by
                        // reference.
                        if (listRoot.FirstOrDefault(m => m.Name == f.Name) != null)
                        {
                            return imgList.Images["TreeCategory.png"];
                        }
                        // A factor counts as bound as soon as any response item carries its key.
                        foreach (RespItemInfo rif in Consts.ListRespItem)
                        {
                            string id = string.IsNullOrEmpty(f.Code) ? f.Id : f.Code;
                            if (rif.EvalFactorId == id)
                            {
                                return imgList.Images["Binded.png"];
                            }
                        }
                        // An unbound factor with no children gets the "NoBand" image; a factor
                        // with children gets the category image.
                        if (!f.HasChildFactor)//没有子指标的指标，没有绑定时其前面显示黑色的禁止图片
                        {
                            return imgList.Images["NoBand.png"];
                        }
                        //有子指标就显示浏览花
                        if (f.HasChildFactor)
                        {
                            return imgList.Images["TreeCategory.png"];
                        }
                    }
                    else if (x is RespItemInfo)
                    {
                        return imgList.Images["Location.png"];
                    }
                    return null;
                };
                //设置指标名
                this.olvColFactorName.AspectGetter = delegate (object x)
                {
                    if (x is EvaluationFactors.Factor)
                    {
                        EvaluationFactors.Factor f = (EvaluationFactors.Factor)x;
                        return f.NameWithScore;
                    }
                    if (x is RespItemInfo)
                    {
                        RespItemInfo f = (RespItemInfo)x;
                        return f.Name;
                    }
                    return null;
                };

                //设置绑定列图片
                this.olvColBind.ImageGetter = delegate (object x)
                {
                    if (x is EvaluationFactors.Factor)
                    {
                        EvaluationFactors.Factor f = (EvaluationFactors.Factor)x;
                        // The bind image goes on non-root leaves and on every must-bind factor,
                        // whatever its level.
                        if ((!f.HasChildFactor && NotRootNode(f))
                            || f.IsMustBoundFile)
                        {
                            //如果子节点的子节点存在，则该节点此列无图片
                            return imgListBind.Images["Bind.png"];
                        }
                    }
                    return null;
                };
                //设置绑定列文本
                this.olvColBind.AspectGetter = delegate (object x)
                {
                    if (x is EvaluationFactors.Factor)
                    {
                        EvaluationFactors.Factor f = (EvaluationFactors.Factor)x;
                        // The must-bind label takes precedence over the plain "绑定" label.
                        if (f.IsMustBoundFile)//如果是必须绑定的指标
                        {
                            return "必须绑定";
                        }
                        if (!f.HasChildFactor && NotRootNode(f))
                        {
                            return "绑定";
                        }

                    }
                    if (x is RespItemInfo)
                    {
                        RespItemInfo f = (RespItemInfo)x;
                        //如果响应项所在的文件，在附件中，那么响应项页码为"封面页"
                        if (noPageNumFileId == f.OriginalFileId)
                        {
                            return "封面页";
                        }
                        else
                        {
                            // A bind without a page covers the whole file and shows "查看", as the
                            // builder's factor panel does. Convert.ToInt32 throws on non-numeric text.
                            if (string.IsNullOrEmpty(f.PageNumber))
                            {
                                return "查看";
                            }
                            // Convert.ToInt32 drops leading zeros, so a PageNumber of "05" shows
                            // as "第5页".
                            return "第" + Convert.ToInt32(f.PageNumber).ToString() + "页";
                        }
                    }
                    return null;
                };

                //设置删除列图片
                this.olvColDel.AspectGetter = delegate (object x)
                {
                    // IsSelected is a string. tlvFactor_CellClick sets it to "true" and
                    // tlvFactor_BeforeSelectedIndexChanged sets it back to "false", which switches
                    // the row's delete icon.
                    if (x is RespItemInfo)
                    {
                        RespItemInfo f = (RespItemInfo)x;
                        if (!string.IsNullOrEmpty(f.IsSelected) && f.IsSelected.Equals("true"))
                        {
                            return OperTypes.Delete_s;
                        }
                        else
                        {
                            return OperTypes.Delete;
                        }
                    }
                    return null;
                };



            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("设置指标树列属性失败", ex);
            }
        }
        /// <summary>
        /// 第一个响应项所对应的子响应项
        /// 判断指标节点是否有响应项
        /// </summary>
        /// <param name="EvalFactorId"></param>
        /// <returns></returns>
        private bool HasRespItemListByEvalFactorId(string EvalFactorId)
        {
            // A linear scan of the shared list. It returns false when the list is null and skips
            // items that have no factor id.
            try
            {
                if (Consts.ListRespItem == null) return false;
                foreach (var rif in Consts.ListRespItem)
                {
                    if (!string.IsNullOrEmpty(rif.EvalFactorId) && rif.EvalFactorId.Equals(EvalFactorId))
                        return true;
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("指标节点是否可以展开失败！", ex);
            }
            return false;
        }
        /// <summary>
        /// 通过指标Id获取响应项集合
        /// </summary>
        /// <param name="EvalFactorId"></param>
        /// <returns></returns>
        private List<RespItemInfo> GetRespItemListByEvalFactorId(string EvalFactorId)
        {
            // Always returns a new list, empty when nothing matches or the shared list is null.
            List<RespItemInfo> list = new List<RespItemInfo>();
            if (Consts.ListRespItem != null)
            {
                foreach (var rif in Consts.ListRespItem)
                {
                    if (rif.EvalFactorId != null && rif.EvalFactorId.Equals(EvalFactorId))
                        list.Add(rif);
                }
            }
            return list;
        }
        /// <summary>
        /// 判断是否是跟节点，是否需要绑定图片
        /// </summary>
        /// <param name="f"></param>
        /// <returns></returns>
        private bool NotRootNode(EvaluationFactors.Factor f)
        {
            // Compares by reference. If the lookup throws, for example because listRoot is null,
            // the error is logged and the factor is treated as not being a root.
            bool NotRootNode = true;
            try
            {
                var TempFactor = listRoot.Find(x => x == f);
                if (TempFactor != null)
                {
                    NotRootNode = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("指标界面判断是否是根节点以设置绑定功能失败", ex);
            }
            return NotRootNode;
        }
        #endregion

        /// <summary>
        /// 递归所有的叶节点
        /// </summary>
        private void Recursion(List<EvaluationFactors.Factor> list)
        {
            // Walks the tree depth-first. Each factor goes into listAll before its children and
            // into allLeafFactorList after them. It also goes into lm when any response item
            // carries its key. The callers clear lm before calling this.
            for (int i = 0; i < list.Count; i++)
            {
                //添加再判断
                listAll.Add(list[i]);
                //检查是否有子节点
                if (list[i].HasChildFactor)
                {
                    //有子节点则递归调用更新每个子节点并统计带有子节点的个数
                    Recursion(list[i].ChildFactorList);
                }
                allLeafFactorList.Add(list[i]);

                //检查子节点是否有响应项
                if (HasRespItemListByEvalFactorId(string.IsNullOrEmpty(list[i].Code) ? list[i].Id : list[i].Code))
                {
                    lm.Add(list[i]);
                }
            }
        }

        /// <summary>
        /// 展示响应项
        /// </summary>
        private void ShowRespItem()
        {
            //获取选中的object
            var obj = (RespItemInfo)tlvFactor.SelectedObject;

            // Callers reach this only when the selected row is a RespItemInfo. A response item
            // without a file name clears the preview.
            if (string.IsNullOrEmpty(obj.FileName))
            {
                ShowEmptyPdfControl();
                return;
            }
            else
            {
                ctrlBidFile1.isRespClick = true;
                // Convert.ToInt32 of a null PageNumber gives 0, so a whole-file binding opens the
                // file at page 0.
                ctrlBidFile1.respClickPageNumber = Convert.ToInt32(obj.PageNumber);
                currentPage = Convert.ToInt32(obj.PageNumber);

                ctrlBidFile1.ChangeCurrentFile(obj.FileId, Convert.ToInt32(obj.PageNumber), null);
            }
        }

        /// <summary>
        /// 将所有末节点收起来
        /// </summary>
        private void CollapseLeafFactor()
        {
            // Rebuilds listAll and lm from listRoot, then collapses every bound factor, so its
            // response items stay hidden until the factor is clicked.
            listAll.Clear();
            lm.Clear();
            Recursion(listRoot);
            //创建数组保存所有末节点的下标
            int[] noChildFactor = new int[lm.Count];

            for (int i = 0; i < noChildFactor.Length; i++)
            {
                noChildFactor[i] = listAll.FindIndex(x => x.Id == lm[i].Id);
            }
            //遍历数组中的每个下标将其折叠
            for (int i = 0; i < noChildFactor.Length; i++)
            {
                EvaluationFactors.Factor factor = lm[i];
                tlvFactor.ControlInvoke(() =>
                {
                    // Collapsing by model object does not depend on the displayed row indices,
                    // which shift as rows are expanded or collapsed.
                    tlvFactor.Collapse(factor);
                }, false);
            }
        }


        #endregion

        #region PDF文件控件相关
        /// <summary>
        /// The first call adds the control to pnlPdf and sizes it. Later calls only make it visible
        /// and bring it to the front; pnlPdf_SizeChanged keeps the size right after that. When the
        /// control is null, InitPdfCtrl is tried, and it calls back here once the control exists.
        /// </summary>
        private void ShowEmptyPdfControl()
        {
            try
            {
                if (PDFEditor != null)
                {
                    this.ControlInvoke(() =>
                    {
                        if (!this.pnlPdf.Controls.Contains(PDFEditor))
                        {
                            this.pnlPdf.Controls.Add(PDFEditor);
                        }
                        else
                        {
                            PDFEditor.Visible = true;
                            PDFEditor.BringToFront();
                            return;
                        }
                        PDFEditor.Size = this.pnlPdf.Size;
                    }, false);
                }
                else
                {
                    InitPdfCtrl();
                }

            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("设置PDF控件属性出错", ex);
            }
        }
        /// <summary>
        /// Shows path at page. When no preview control exists, the install notice is centred in
        /// pnlPdf instead.
        /// </summary>
        private void ShowPdfFile(string path, int page = 0)
        {
            try
            {
                if (PDFEditor == null)
                {
                    this.lblShowNoPdf.Visible = true;
                    lblShowNoPdf.Location = new Point((this.pnlPdf.Width - lblShowNoPdf.Width) / 2, (this.pnlPdf.Height - lblShowNoPdf.Height) / 2);
                    this.lblShowNoPdf.BringToFront();
                    return;
                }
                if (System.IO.File.Exists(path))
                {
                    // For the same file, the document is reloaded only if it has been closed; then
                    // the page is changed.
                    if (!string.IsNullOrEmpty(currentShowFile) && path == currentShowFile)
                    {
                        if (!PDFEditor.GetPDFIsOpenning())
                        {
                            PDFEditor.LoadPDFFile(path);
                        }
                        PDFEditor.SetCurrentPage(page);
                        return;
                    }
                    //首先关闭之前打开的文件
                    PDFEditor.ClosePDFFile();
                    if (PDFEditor.LoadPDFFile(path))
                    {
                        // The path is remembered only after a successful load, so a failed load is
                        // tried again the next time.
                        currentShowFile = path;
                        if (page >= 0)
                        {
                            PDFEditor.SetCurrentPage(page);
                        }
                    }
                }
                else
                {
                    // A missing file closes any open document and leaves the empty preview
                    // showing.
                    if (PDFEditor.GetPDFIsOpenning())
                    {
                        PDFEditor.ClosePDFFile();
                        ShowEmptyPdfControl();
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the preview is reset, the user is told, and the error is logged.
                ShowEmptyPdfControl();
                FrmMessage.ShowModal("显示PDF文件失败");
                LogHelper.WriteLog("显示PDF文件出错", ex);
            }
        }
        /// <summary>
        /// Called by ctrlBidFile1 when a file is chosen. A null item hides everything in pnlPdf,
        /// closes the document and clears selectFile.
        /// </summary>
        private void ShowSelectedBidFile(BidFileIndexItem bii, int page = 0, BidFileIndexItem bidAttachment = null)
        {
            tipVisible = false;
            this.ctrlTips.Visible = false;
            if (bii != null)
            {
                if (bidAttachment == null)
                {
                    selectFile = bii;
                }
                else
                {
                    selectFile = bidAttachment;
                }
                this.bidAttachment = bidAttachment;

                if (selectFile.FileExtName.ToLower() == ".pdf")
                {
                    ShowEmptyPdfControl();
                    // The file is looked up by its stored name under BidEditPath first, then as
                    // FileId + ".pdf".
                    string file = Path.Combine(Consts.BidEditPath, selectFile.FileName);
                    if (!File.Exists(file))
                    {
                        file = Path.Combine(Consts.BidEditPath, selectFile.FileId + ".pdf");
                    }
                    ShowPdfFile(file, page);
                }
                else
                {
                    // Files that are not PDFs hide the preview and show the tip box instead. The
                    // box gets the path FileId plus the extension of the file name.
                    BidFileIndexHelper.SetControlVisible(this.pnlPdf, false);
                    this.ctrlTips.InitTip("", selectFile.FileName, true, Path.Combine(Consts.BidEditPath, selectFile.FileId + Path.GetExtension(selectFile.FileName.Value)));
                    tipVisible = true;
                    InitTip();
                }

                Activate();
            }
            else
            {
                foreach (Control ctrl in this.pnlPdf.Controls)
                {
                    ctrl.Visible = false;
                }
                ClosePdfDoc();
                selectFile = null;
                Activate();
            }
        }
        #endregion 导出
        /// <summary>
        /// 获取封面页的页码个数
        /// </summary>
        /// <returns></returns>
        public int GetNoPageNumCount()
        {
            int noPageNumCount = 0;
            foreach (var bsItem in BidFileIndexHelper.BidFileIndexItemList)
            {
                foreach (var item in bsItem.BidFileIndexItemList)
                {
                    if (item.ChapterType == Consts.BidCoverNodeName)
                    {
                        noPageNumCount = AsposePdfHelper.GetPdfPageCount(Path.Combine(Consts.BidEditPath, item.FileId + ".pdf"));
                        break;
                    }
                }
            }
            return noPageNumCount;
        }
        /// <summary>
        /// 获取封面页的文件ID
        /// </summary>
        /// <returns></returns>
        public string GetNoPageNumFileId()
        {
            // Same scan as GetNoPageNumCount; it returns the last cover file's id, or an empty
            // string when there is none.
            string noPageNumFileId = "";
            foreach (var bsItem in BidFileIndexHelper.BidFileIndexItemList)
            {
                foreach (var item in bsItem.BidFileIndexItemList)
                {
                    if (item.ChapterType == Consts.BidCoverNodeName)
                    {
                        noPageNumFileId = item.FileId;
                        break;
                    }
                }
            }
            return noPageNumFileId;
        }
        /// <summary>
        /// 多语言-指标页面绑定界面
        /// </summary>
        public void SetFactorDisplayText()
        {
            if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
            {
                this.labStandardText.Text = LangHelperConsts.GetLangHelperInstance().GetValueByKey("FrmFactorMain_labStandardText", this.labStandardText.Text);
                this.labFactorName.Text = LangHelperConsts.GetLangHelperInstance().GetValueByKey("FrmFactorMain_labFactorName", this.labFactorName.Text);
            }
        }

        /// <summary>
        /// The tooltip shows the full cell text, which can be cut off in narrow columns.
        /// </summary>
        private void tlvFactor_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            if (e.SubItem != null)
            {
                e.Text = e.SubItem.Text;
            }
        }

        /// <summary>
        /// Only positions the tip box and applies translations here; the tree is loaded in
        /// FrmFactorMain_Shown.
        /// </summary>
        private void FrmFactorMain_Load(object sender, EventArgs e)
        {
            InitTip();
            SetFactorDisplayText();
        }

        /// <summary>
        /// The help icon opens the tips panel again after it has been hidden.
        /// </summary>
        private void pictureBox5_Click(object sender, EventArgs e)
        {
            pnlEvalFactorTips.Visible = true;
        }

        private void FrmFactorMain_Activated(object sender, EventArgs e)
        {
            this.ControlInvoke(() =>
            {
                tlvFactor.Refresh();
            }, false);
        }

        /// <summary>
        /// Only factor rows update selectIndex; selecting a response item leaves it unchanged.
        /// </summary>
        private void tlvFactor_SelectionChanged(object sender, EventArgs e)
        {
            if (tlvFactor.SelectedItem == null)
            {
                return;
            }
            if (tlvFactor.SelectedObject is EvaluationFactors.Factor)
            {
                this.selectIndex = this.tlvFactor.SelectedIndex;
            }
        }

        /// <summary>
        /// Also called from tlvFactor_CellClick with null arguments when the delete column is
        /// clicked. The row index is read before deleting and selected again at the end.
        /// </summary>
        private void delBind_Click(object sender, EventArgs e)
        {
            if (FrmMessage.Instance.ShowMessageBox("是否删除该绑定项？", string.Empty, FrmMessageType.Information_Yes_No) == DialogResult.Yes)
            {
                int index = tlvFactor.SelectedIndex;
                RespItemInfo rif = (RespItemInfo)tlvFactor.SelectedObject;
                DelBind(rif);
                tlvFactor.RefreshObject(tlvFactor.SelectedObject);
                // lm is rebuilt so the unbound count reflects the removed binding.
                lm.Clear();
                Recursion(listRoot);
                CalcFactorCountAndLocation();
                if (this.ctrlTips.Visible)
                {
                    this.ctrlTips.Visible = false;
                    ShowEmptyPdfControl();
                }

                FactorController.SetDocAttr(selectFile);
                BidFileIndexHelper.SetDocPropEncryptAttr(true);

                tlvFactor.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Makes the name column editable and starts editing the selected row.
        /// </summary>
        private void modiName_Click(object sender, EventArgs e)
        {
            olvColFactorName.IsEditable = true;
            OLVListItem olv = (OLVListItem)this.tlvFactor.Items[this.tlvFactor.SelectedIndex];
            tlvFactor.StartCellEdit(olv, 0);
        }

        /// <summary>
        /// Only response items are renamed. The trimmed new name is stored, the shared list is
        /// saved, and the name is also changed in the original file's data when OriginalFileId is
        /// set. Cancelled edits and unchanged names do nothing.
        /// </summary>
        private void tlvFactor_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            if (e.Cancel)
            {
                return;
            }
            OLVListItem olv = (OLVListItem)this.tlvFactor.Items[this.tlvFactor.SelectedIndex];
            if (olv.RowObject is RespItemInfo)
            {
                RespItemInfo rif = olv.RowObject as RespItemInfo;
                if (rif.Name != e.NewValue.ToString().Trim())
                {
                    rif.Name = e.NewValue.ToString().Trim();
                    tlvFactor.RefreshObject(olv.RowObject);
                    efh.SaveRespItemList(Consts.ListRespItem);

                    if (!string.IsNullOrEmpty(rif.OriginalFileId))
                    {
                        BidFileIndexHelper.ModifyRespItemName(rif.OriginalFileId, rif.Name, rif.Id);
                    }

                    FactorController.SetDocAttr(selectFile);
                    BidFileIndexHelper.SetDocPropEncryptAttr(true);
                    isFactorChange = true;
                }
            }
        }

        /// <summary>
        /// Cancels the edit when another response item under the same factor already has the
        /// trimmed name; the item being edited is skipped by Id. Example: renaming to " B " under a
        /// factor that already has an item "B" is rejected.
        /// </summary>
        private void tlvFactor_CellEditValidating(object sender, CellEditEventArgs e)
        {
            OLVListItem olv = (OLVListItem)this.tlvFactor.Items[this.tlvFactor.SelectedIndex];
            if (olv.RowObject is RespItemInfo)
            {
                RespItemInfo respItemInfo = olv.RowObject as RespItemInfo;
                if (respItemInfo.Name != e.NewValue.ToString().Trim())
                {
                    for (int i = 0; i < Consts.ListRespItem.Count; i++)
                    {
                        if (Consts.ListRespItem[i].Id == respItemInfo.Id)
                        {
                            continue;
                        }
                        else if (Consts.ListRespItem[i].Name == e.NewValue.ToString().Trim() && Consts.ListRespItem[i].EvalFactorId == respItemInfo.EvalFactorId)
                        {
                            lagValue = "该指标下已存在名称相同的响应项！";
                            if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                            {
                                lagValue = LangHelperConsts.GetLangHelperInstance().GetValueByKey("FactorMainTips1", lagValue);
                            }
                            FrmMessage.Instance.ShowMessageBox(lagValue);
                            e.Cancel = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the hand cursor on a response item's cells other than the name, and on a factor's
        /// bind column only when it shows text.
        /// </summary>
        private void tlvFactor_CellOver(object sender, CellOverEventArgs e)
        {
            this.tlvFactor.Cursor = Cursors.Default;
            if (e.Item == null)
            {
                return;
            }
            if (e.Item.RowObject is RespItemInfo)
            {
                if (e.ColumnIndex == 0)
                {
                    return;
                }
                this.tlvFactor.Cursor = Cursors.Hand;
            }
            else if (e.SubItem != null && e.Item != null)
            {
                if (e.SubItem == e.Item.SubItems[1])
                {
                    if (!string.IsNullOrEmpty(e.SubItem.Text))
                    {
                        this.tlvFactor.Cursor = Cursors.Hand;
                    }
                }
            }
        }

        /// <summary>
        /// Handles every click on the tree. Rows whose bind column is empty are ignored. Response
        /// items are shown, or shown and then deleted from column 2. Factors update the memo and
        /// expand or collapse. A click on a leaf's bind column creates a new response item.
        /// </summary>
        private void tlvFactor_CellClick(object sender, CellClickEventArgs e)
        {
            this.isClickFirstColumn = false;
            if (e == null)
            {
                return;
            }
            if (this.tlvFactor.SelectedItem == null)
            {
                return;
            }
            if (this.tlvFactor.SelectedItem.SubItems != null && this.tlvFactor.SelectedItem.SubItems.Count > 1 && string.IsNullOrEmpty(this.tlvFactor.SelectedItem.SubItems[1].Text))
            {
                return;
            }
            if ((this.tlvFactor.SelectedObject is RespItemInfo))
            {
                ((RespItemInfo)this.tlvFactor.SelectedObject).IsSelected = "true";
                if (e.ColumnIndex == 0)
                {
                    // Column 0 both shows the item and arms renaming for tlvFactor_ItemActivate.
                    this.isClickFirstColumn = true;
                    ShowRespItem();
                }
                if (e.ColumnIndex == 1)
                {
                    ShowRespItem();
                }
                if (e.ColumnIndex == 2)
                {
                    ShowRespItem();
                    delBind_Click(null, null);
                    return;
                }
            }
            if ((this.tlvFactor.SelectedObject is EvaluationFactors.Factor))
            {

                EvaluationFactors.Factor f = this.tlvFactor.SelectedObject as EvaluationFactors.Factor;
                this.txtMemo.Text = string.Empty;
                if (f != null)
                {
                    if (!string.IsNullOrEmpty(f.Memo))
                    {
                        string text = "评审方法:" + Environment.NewLine + f.Memo;
                        this.txtMemo.Text = text;
                    }
                    else
                    {
                        string text = f.Name;
                        this.txtMemo.Text = text;
                    }
                }
                // Clicking a parent factor toggles it.
                if (f.HasChildFactor)
                {
                    if (this.tlvFactor.IsExpanded(this.tlvFactor.SelectedObject))
                    {
                        this.tlvFactor.Collapse(this.tlvFactor.SelectedObject);
                    }
                    else
                    {
                        this.tlvFactor.Expand(this.tlvFactor.SelectedObject);
                    }
                }
                else
                {
                    if (!f.HasChildFactor && this.tlvFactor.SelectedItem != null)
                    {
                        // A second click on the same leaf toggles it. Clicking another leaf
                        // collapses all bound factors first and then expands this one.
                        if (e.RowIndex == this.selectIndex)
                        {
                            if (this.tlvFactor.IsExpanded(this.tlvFactor.SelectedObject))
                            {
                                this.tlvFactor.Collapse(this.tlvFactor.SelectedObject);
                            }
                            else
                            {
                                this.tlvFactor.Expand(this.tlvFactor.SelectedObject);
                            }
                        }
                        else
                        {
                            //先将选中的指标之外的指标都折叠
                            CollapseLeafFactor();
                            this.tlvFactor.Expand(this.tlvFactor.SelectedObject);
                        }
                    }
                    // Clicking a leaf's name only expands it; binding needs column 1 or 2.
                    if (e.ColumnIndex == 0)
                    {
                        return;
                    }
                    //末节点
                    if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
                    {
                        if (allLeafFactorList.FirstOrDefault(x => x.Id == f.Id) != null)
                        {
                            #region 判断一个末节点是否符合绑定条件
                            if (selectFile == null)
                            {
                                FrmMessage.ShowModal("请先选择投标文件！");
                                return;
                            }
                            // With non-public bids, technology files accept only technology
                            // factors, and other files accept only non-technology factors.
                            if (Consts.IsIncludeNotPublicBid && selectFile.IsTechnologyFile && !f.IsTechnologyFactor)
                            {
                                FrmMessage.ShowModal("明标的指标不能绑定暗标文件！");
                                return;
                            }
                            if (Consts.IsIncludeNotPublicBid && !selectFile.IsTechnologyFile && f.IsTechnologyFactor)
                            {
                                FrmMessage.ShowModal("暗标的指标不能绑定明标文件！");
                                return;
                            }
                            if (Consts.IsAttachmentItem)
                            {
                                FrmMessage.ShowModal(string.Format("{0}节点不支持绑定操作", Consts.AttachmentListTypeName));
                                return;
                            }
                            #endregion
                            // The page comes from the preview control, so the control must exist
                            // before a leaf can be bound.
                            int m_iPDFCurrent = PDFEditor.GetCurrPage();
                            if (efh != null)
                            {
                                RespItemInfo rif = new RespItemInfo();
                                // The "N" format gives 32 hex digits without hyphens.
                                rif.Id = Guid.NewGuid().ToString("N");
                                rif.EvalFactorId = string.IsNullOrEmpty(f.Code) ? f.Id : f.Code;
                                rif.FileId = selectFile.FileId;
                                rif.FileName = selectFile.FileName;
                                //处理绑定信息
                                rif.IsUserBindInFactor = true;
                                // Only PDF bindings record a page. Other files are bound as a
                                // whole, with PageNumber left null, and that shows as "查看".
                                if (selectFile.FileExtName.ToLower() == ".pdf")
                                {
                                    rif.PageNumber = m_iPDFCurrent.ToString();
                                }
                                if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsRespItemNameUseFactorName())
                                {
                                    List<RespItemInfo> respItems = Consts.ListRespItem.FindAll(o => o.EvalFactorId == rif.EvalFactorId);
                                    // Response items are numbered from the count already bound to
                                    // the factor. Example: with two existing items, the new one is
                                    // named "<factor> 响应点3".
                                    int sub1 = respItems != null ? respItems.Count + 1 : 0;
                                    rif.Name = string.Format("{0} 响应点{1}", f.Name, sub1);
                                }
                                else
                                {
                                    // Otherwise the name is the file's name followed by the page
                                    // in brackets, for example "name(12)"; the brackets are empty
                                    // for files that are not PDFs.
                                    rif.Name = string.Format("{0}({1})", selectFile.Name.Value, rif.PageNumber);
                                }
                                if (Consts.ListRespItem == null)
                                {
                                    Consts.ListRespItem = new List<RespItemInfo>();
                                }
                                // A PDF duplicate means the same factor, file and page. For other
                                // files, the same factor and file is enough.
                                foreach (RespItemInfo item in Consts.ListRespItem)
                                {
                                    if (selectFile.FileExtName.ToLower() == ".pdf")
                                    {
                                        if (item.EvalFactorId == rif.EvalFactorId
                                            && item.PageNumber == rif.PageNumber
                                            && item.FileId == rif.FileId)
                                        {
                                            FrmMessage.ShowModal("已经添加过此绑定");
                                            if (!this.tlvFactor.IsExpanded(this.tlvFactor.SelectedObject))
                                            {
                                                this.tlvFactor.Expand(this.tlvFactor.SelectedObject);
                                            }
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        if (item.EvalFactorId == rif.EvalFactorId
                                            && item.FileId == rif.FileId)
                                        {
                                            FrmMessage.ShowModal("已经添加过此绑定");
                                            if (!this.tlvFactor.IsExpanded(this.tlvFactor.SelectedObject))
                                            {
                                                this.tlvFactor.Expand(this.tlvFactor.SelectedObject);
                                            }
                                            return;
                                        }
                                    }
                                }
                                // The binding is added only if the source file exists under
                                // BidEditPath as FileId plus the file name's extension; otherwise
                                // nothing happens.
                                if (System.IO.File.Exists(System.IO.Path.Combine(Consts.BidEditPath, rif.FileId + Path.GetExtension(rif.FileName))))
                                {
                                    FactorController.SetDocAttr(selectFile);
                                    BidFileIndexHelper.SetDocPropEncryptAttr(true);

                                    Consts.ListRespItem.Add(rif);
                                    efh.SaveRespItemList(Consts.ListRespItem);
                                    // lm and the count are rebuilt so the new binding shows at
                                    // once, and the factor is expanded to show it.
                                    lm.Clear();
                                    Recursion(listRoot);
                                    CalcFactorCountAndLocation();
                                    tlvFactor.RefreshObject(tlvFactor.SelectedObject);
                                    this.tlvFactor.Expand(this.tlvFactor.SelectedObject);
                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Estimates the memo's width as its character count times the font size and shows the
        /// tooltip only when that exceeds the label. Example: 40 characters at size 12 gives 480,
        /// wider than 376, so the tooltip shows for 3000 ms.
        /// </summary>
        private void txtMemo_MouseEnter(object sender, EventArgs e)
        {
            if (this.tlvFactor.SelectedItem != null)
            {
                if (this.tlvFactor.SelectedObject is EvaluationFactors.Factor)
                {
                    EvaluationFactors.Factor f = (EvaluationFactors.Factor)this.tlvFactor.SelectedObject;
                    if (!string.IsNullOrEmpty(f.Memo))
                    {
                        string text = f.Name + "评审方法:" + Environment.NewLine + f.Memo;
                        double w = f.Memo.ToString().Length * this.txtMemo.Font.Size;
                        if (w > this.txtMemo.Width)
                        {
                            this.toolTip1.Show(text, this.txtMemo, 3000);

                        }
                        else
                        {
                            this.toolTip1.Hide(this.txtMemo);
                        }
                    }
                }
            }
        }

        private void txtMemo_MouseLeave(object sender, EventArgs e)
        {
            this.toolTip1.Hide(this.txtMemo);
        }

        /// <summary>
        /// This handler and the next two repaint the tree so its colours and icons are redrawn.
        /// </summary>
        private void FrmFactorMain_Deactivate(object sender, EventArgs e)
        {
            tlvFactor.Refresh();
        }

        private void tlvFactor_MouseLeave(object sender, EventArgs e)
        {
            tlvFactor.Refresh();
        }

        private void tlvFactor_Enter(object sender, EventArgs e)
        {
            tlvFactor.Refresh();
        }

        /// <summary>
        /// The context menu (delete, rename) opens only for response item rows.
        /// </summary>
        private void tlvFactor_CellRightClick(object sender, CellRightClickEventArgs e)
        {
            this.cmsBindTree.Hide();
            if (e.Item == null) return;
            if (e.Item.RowObject is RespItemInfo)
            {
                this.cmsBindTree.Show(Control.MousePosition);
            }
        }

        private void panelFileList_VisibleChanged(object sender, EventArgs e)
        {

        }

        private void tlvFactor_MouseClick(object sender, MouseEventArgs e)
        {
            mouseXInTlvFactor = e.X;
        }

        /// <summary>
        /// Colours the bind column blue for leaf factors and for response items. After the first
        /// factor cell it formats, it resets selectIndex to -1, which also affects the same-row
        /// test in tlvFactor_CellClick. Index 0 is never matched because of the &gt; 0 test.
        /// </summary>
        private void tlvFactor_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.Item == null)
                return;
            // 有子指标的节点不添加超链接文本格式
            if (e.Item.RowObject is EvaluationFactors.Factor)
            {

                EvaluationFactors.Factor f = (EvaluationFactors.Factor)e.Item.RowObject;
                if (!f.HasChildFactor)
                {
                    e.Item.SubItems[1].ForeColor = Color.FromArgb(52, 133, 249);
                }
                if (this.selectIndex > 0)
                {

                    if (e.RowIndex == this.selectIndex)
                    {
                        e.Item.SubItems[1].ForeColor = Color.FromArgb(52, 133, 249);
                    }
                    this.selectIndex = -1;
                }
            }
            if (e.Item.RowObject is RespItemInfo)
            {
                if (e.ColumnIndex == 1)
                {
                    e.Item.SubItems[1].ForeColor = Color.FromArgb(52, 133, 249);
                }
            }
        }
        /// <summary>
        /// Renaming starts on activation only when the last click was on a response item's name
        /// column.
        /// </summary>
        private void tlvFactor_ItemActivate(object sender, EventArgs e)
        {
            if (tlvFactor.SelectedObject == null)
                return;
            if (!(tlvFactor.SelectedObject is RespItemInfo))
            {
                return;
            }
            if (this.isClickFirstColumn)
            {
                olvColFactorName.IsEditable = true;
                OLVListItem olv = (OLVListItem)this.tlvFactor.Items[this.tlvFactor.SelectedIndex];
                tlvFactor.StartCellEdit(olv, 0);
            }
        }

        /// <summary>
        /// Clears IsSelected on the response item being left, so only the newly selected row shows
        /// the selected delete icon. It always returns true.
        /// </summary>
        private bool tlvFactor_BeforeSelectedIndexChanged(object sender, object OlvHit)
        {
            try
            {
                if (this.tlvFactor.SelectedObject != null)
                {
                    RespItemInfo rif = this.tlvFactor.SelectedObject as RespItemInfo;
                    if (rif != null)
                    {
                        rif.IsSelected = "false";
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("初始化响应点选择属性失败", ex);
            }
            return true;
        }
        /// <summary>
        /// Keeps the notice label and the tip box centred after a resize.
        /// </summary>
        private void FrmFactorMain_SizeChanged(object sender, EventArgs e)
        {
            this.lblShowNoPdf.Location = new Point((this.pnlPdf.Width - lblShowNoPdf.Width) / 2, (this.pnlPdf.Height - lblShowNoPdf.Height) / 2);
            this.InitTip();
        }

        /// <summary>
        /// Double-clicking switches the file list between 376 px and 0 px.
        /// </summary>
        private void splitter2_DoubleClick(object sender, EventArgs e)
        {
            if (this.panelFileList.Width != 376)
            {
                this.panelFileList.Width = 376;
            }
            else
            {
                this.panelFileList.Width = 0;
            }
        }

        /// <summary>
        /// MinimumSize is cleared before collapsing because WinForms would otherwise clamp the
        /// width to 200. It is set again when the pane reopens.
        /// </summary>
        private void splitter1_DoubleClick(object sender, EventArgs e)
        {
            if (this.pnlLeft.Width != 376)
            {
                this.pnlLeft.Width = 376;
                this.pnlLeft.MinimumSize = new Size(200, 0);
            }
            else
            {
                this.pnlLeft.MinimumSize = Size.Empty;
                this.pnlLeft.Width = 0;
            }
        }

        /// <summary>
        /// Keeps the preview control filling the panel.
        /// </summary>
        private void pnlPdf_SizeChanged(object sender, EventArgs e)
        {
            if (this.PDFEditor != null) this.PDFEditor.Size = this.pnlPdf.Size;
            pnlPdf.Refresh();
            tlvFactor.Refresh();
        }

        /// <summary>
        /// The handle exists by now, so this is where the data is first loaded.
        /// </summary>
        private void FrmFactorMain_Shown(object sender, EventArgs e)
        {
            InitFactor();
        }

        private void splitter2_MouseHover(object sender, EventArgs e)
        {
            splitter2.Width = 10;    //单点bug记录    经测试 MS Office 能点击到一个像素
        }

        /// <summary>
        /// The factor pane's width is kept under the "Right" key, which InitFactor reads back.
        /// </summary>
        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            int factorLeftControlWidth = this.pnlLeft.Width;
            BidFileIndexHelper.SetAppSettingsKeyValue("FactorRightControlWidth", factorLeftControlWidth.ToString());
        }

        /// <summary>
        /// The file list's width is kept under the "Left" key, which InitFactor reads back.
        /// </summary>
        private void splitter2_SplitterMoved(object sender, SplitterEventArgs e)
        {
            int factorLeftControlWidth = this.panelFileList.Width;
            BidFileIndexHelper.SetAppSettingsKeyValue("FactorLeftControlWidth", factorLeftControlWidth.ToString());
        }

        /// <summary>
        /// Disposes the designer's components container before the base form clean-up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Controls are added to the form in reverse order of docking, so the
        /// right and left panes take their space before pnlPdf fills the rest, and ctrlTips floats
        /// on top. The image keys set here must match those looked up in SetupColumn.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFactorMain));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.cmsBindTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.delBind = new System.Windows.Forms.ToolStripMenuItem();
            this.modiName = new System.Windows.Forms.ToolStripMenuItem();
            this.treeRendererFactor = new ObjectListViewEx.TreeRendererEx();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pnlLeft = new Comm.Controls.VCL.PanelEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlEvalFactorTips = new Comm.Controls.VCL.PanelEx();
            this.ctrlEvalFactorTips = new WELRITEC.EvalFactor.View.Controls.CtrlEvalfactorTips();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tlvFactor = new ObjectListViewEx.TreeListView();
            this.olvColFactorName = new ObjectListViewEx.OLVColumn();
            this.olvColBind = new ObjectListViewEx.OLVColumn();
            this.olvColDel = new ObjectListViewEx.OLVColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelRound1 = new Comm.Controls.VCL.PanelRound();
            this.txtMemo = new System.Windows.Forms.Label();
            this.panel1 = new Comm.Controls.VCL.PanelEx();
            this.labStandardText = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblFactorCount = new System.Windows.Forms.Label();
            this.labFactorName = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.labBindTip = new System.Windows.Forms.Label();
            this.imgListBind = new System.Windows.Forms.ImageList(this.components);
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.pnlPdf = new System.Windows.Forms.Panel();
            this.lblShowNoPdf = new System.Windows.Forms.Label();
            this.panelFileList = new Comm.Controls.VCL.PanelEx();
            this.ctrlBidFile1 = new WELRITEC.EvalFactor.View.Controls.CtrlBidFile();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlTips = new WELRITEC.BidFileBaseData.View.Control.CtrlTipsBox();
            this.cmsBindTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.pnlLeft.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlEvalFactorTips.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlvFactor)).BeginInit();
            this.panel3.SuspendLayout();
            this.panelRound1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.pnlPdf.SuspendLayout();
            this.panelFileList.SuspendLayout();
            this.panelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "Prohibit.png");
            this.imgList.Images.SetKeyName(1, "Bind.png");
            this.imgList.Images.SetKeyName(2, "TopCategory.png");
            this.imgList.Images.SetKeyName(3, "点.png");
            this.imgList.Images.SetKeyName(4, "Binded.png");
            this.imgList.Images.SetKeyName(5, "Location.png");
            this.imgList.Images.SetKeyName(6, "delBind.png");
            this.imgList.Images.SetKeyName(7, "delBind_s.png");
            this.imgList.Images.SetKeyName(8, "TreeCategory.png");
            this.imgList.Images.SetKeyName(9, "NoBand.png");
            // 
            // cmsBindTree
            // 
            this.cmsBindTree.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsBindTree.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsBindTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.delBind,
            this.modiName});
            this.cmsBindTree.Name = "cmsBindTree";
            this.cmsBindTree.Size = new System.Drawing.Size(125, 48);
            // 
            // delBind
            // 
            this.delBind.Name = "delBind";
            this.delBind.Size = new System.Drawing.Size(124, 22);
            this.delBind.Text = "删除绑定";
            this.delBind.Click += new System.EventHandler(this.delBind_Click);
            // 
            // modiName
            // 
            this.modiName.Name = "modiName";
            this.modiName.Size = new System.Drawing.Size(124, 22);
            this.modiName.Text = "修改名称";
            this.modiName.Click += new System.EventHandler(this.modiName_Click);
            // 
            // treeRendererFactor
            // 
            this.treeRendererFactor.FillTwoBackColor = true;
            this.treeRendererFactor.IsShowGlyphs = true;
            this.treeRendererFactor.IsShowLines = false;
            this.treeRendererFactor.LittleRectangleBackColor = System.Drawing.Color.FromArgb(52, 133, 249);
            this.treeRendererFactor.LittleRectangleWidth = 5;
            this.treeRendererFactor.Offset = new System.Drawing.Size(3, 0);
            this.treeRendererFactor.UseTriangles = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox5.Image = global::WELRITEC.EvalFactor.Properties.Resources.EvalFactorTips1;
            this.pictureBox5.Location = new System.Drawing.Point(102, 12);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(16, 16);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabIndex = 22;
            this.pictureBox5.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox5, "指标绑定功能说明");
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
            // 
            // pnlLeft
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(220, 223, 230);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlLeft.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlLeft.Controls.Add(this.panel2);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlLeft.Location = new System.Drawing.Point(777, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlLeft.MaximumSize = new System.Drawing.Size(450, 0);
            this.pnlLeft.MinimumSize = new System.Drawing.Size(200, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(376, 723);
            this.pnlLeft.TabIndex = 11;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pnlEvalFactorTips);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panelEx1);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(376, 723);
            this.panel2.TabIndex = 3;
            // 
            // pnlEvalFactorTips
            // 
            this.pnlEvalFactorTips.AutoScroll = true;
            tBorderRenderStyle2.LineWidth = 0F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlEvalFactorTips.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlEvalFactorTips.Controls.Add(this.ctrlEvalFactorTips);
            this.pnlEvalFactorTips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEvalFactorTips.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlEvalFactorTips.Location = new System.Drawing.Point(0, 74);
            this.pnlEvalFactorTips.Margin = new System.Windows.Forms.Padding(0);
            this.pnlEvalFactorTips.Name = "pnlEvalFactorTips";
            this.pnlEvalFactorTips.Padding = new System.Windows.Forms.Padding(8);
            this.pnlEvalFactorTips.Size = new System.Drawing.Size(376, 649);
            this.pnlEvalFactorTips.TabIndex = 10;
            // 
            // ctrlEvalFactorTips
            // 
            this.ctrlEvalFactorTips.BackColor = System.Drawing.Color.Transparent;
            this.ctrlEvalFactorTips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlEvalFactorTips.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlEvalFactorTips.Location = new System.Drawing.Point(8, 8);
            this.ctrlEvalFactorTips.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlEvalFactorTips.Name = "ctrlEvalFactorTips";
            this.ctrlEvalFactorTips.Size = new System.Drawing.Size(360, 633);
            this.ctrlEvalFactorTips.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.tlvFactor);
            this.panel5.Controls.Add(this.panel3);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 74);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(376, 649);
            this.panel5.TabIndex = 11;
            // 
            // tlvFactor
            // 
            this.tlvFactor.AllColumns.Add(this.olvColFactorName);
            this.tlvFactor.AllColumns.Add(this.olvColBind);
            this.tlvFactor.AllColumns.Add(this.olvColDel);
            this.tlvFactor.AllowSelectNullItem = false;
            this.tlvFactor.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            this.tlvFactor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlvFactor.CellEditUseWholeCell = false;
            this.tlvFactor.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColFactorName,
            this.olvColBind,
            this.olvColDel});
            this.tlvFactor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvFactor.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tlvFactor.FullRowSelect = true;
            this.tlvFactor.GridLineStyle.HasBottomLine = false;
            this.tlvFactor.GridLineStyle.HasLeftLine = false;
            this.tlvFactor.GridLineStyle.HasRightLine = false;
            this.tlvFactor.GridLineStyle.HasTopLine = false;
            this.tlvFactor.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.tlvFactor.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlvFactor.HideSelection = false;
            this.tlvFactor.Location = new System.Drawing.Point(0, 0);
            this.tlvFactor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tlvFactor.Name = "tlvFactor";
            this.tlvFactor.RowHeight = 30;
            this.tlvFactor.SelectedBackColor = System.Drawing.Color.FromArgb(214, 230, 250);
            this.tlvFactor.SelectedForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.tlvFactor.ShowGroups = false;
            this.tlvFactor.Size = new System.Drawing.Size(376, 512);
            this.tlvFactor.TabIndex = 3;
            this.tlvFactor.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(214, 230, 250);
            this.tlvFactor.UseCellFormatEvents = true;
            this.tlvFactor.UseCompatibleStateImageBehavior = false;
            this.tlvFactor.View = System.Windows.Forms.View.Details;
            this.tlvFactor.VirtualMode = true;
            this.tlvFactor.CellEditFinishing += new ObjectListViewEx.CellEditEventHandler(this.tlvFactor_CellEditFinishing);
            this.tlvFactor.CellEditValidating += new ObjectListViewEx.CellEditEventHandler(this.tlvFactor_CellEditValidating);
            this.tlvFactor.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.tlvFactor_CellClick);
            this.tlvFactor.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.tlvFactor_CellOver);
            this.tlvFactor.CellRightClick += new System.EventHandler<ObjectListViewEx.CellRightClickEventArgs>(this.tlvFactor_CellRightClick);
            this.tlvFactor.CellToolTipShowing += new System.EventHandler<ObjectListViewEx.ToolTipShowingEventArgs>(this.tlvFactor_CellToolTipShowing);
            this.tlvFactor.FormatCell += new System.EventHandler<ObjectListViewEx.FormatCellEventArgs>(this.tlvFactor_FormatCell);
            this.tlvFactor.SelectionChanged += new System.EventHandler(this.tlvFactor_SelectionChanged);
            this.tlvFactor.BeforeSelectedIndexChanged += new ObjectListViewEx.ObjectListView.BeforeSelectedIndexChangeEventHandler(this.tlvFactor_BeforeSelectedIndexChanged);
            this.tlvFactor.ItemActivate += new System.EventHandler(this.tlvFactor_ItemActivate);
            this.tlvFactor.Enter += new System.EventHandler(this.tlvFactor_Enter);
            this.tlvFactor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tlvFactor_MouseClick);
            this.tlvFactor.MouseLeave += new System.EventHandler(this.tlvFactor_MouseLeave);
            // 
            // olvColFactorName
            // 
            this.olvColFactorName.AspectName = "Name";
            this.olvColFactorName.CellEditUseWholeCell = true;
            this.olvColFactorName.FillsFreeSpace = true;
            this.olvColFactorName.ForeColor = System.Drawing.Color.Black;
            this.olvColFactorName.Width = 200;
            // 
            // olvColBind
            // 
            this.olvColBind.ForeColor = System.Drawing.Color.FromArgb(52, 133, 249);
            this.olvColBind.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvColDel
            // 
            this.olvColDel.ForeColor = System.Drawing.Color.Empty;
            this.olvColDel.MaximumWidth = 17;
            this.olvColDel.MinimumWidth = 17;
            this.olvColDel.Width = 17;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panelRound1);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 512);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(376, 137);
            this.panel3.TabIndex = 2;
            // 
            // panelRound1
            // 
            this.panelRound1.BorderColor = System.Drawing.Color.White;
            this.panelRound1.BorderLineWidth = 0;
            this.panelRound1.Controls.Add(this.txtMemo);
            this.panelRound1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRound1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelRound1.Location = new System.Drawing.Point(0, 40);
            this.panelRound1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelRound1.Name = "panelRound1";
            this.panelRound1.RoundBackColor = System.Drawing.Color.FromArgb(255, 249, 242);
            this.panelRound1.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.panelRound1.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panelRound1.Size = new System.Drawing.Size(376, 97);
            this.panelRound1.TabIndex = 2;
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = System.Drawing.Color.Transparent;
            this.txtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMemo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtMemo.Location = new System.Drawing.Point(0, 0);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(376, 97);
            this.txtMemo.TabIndex = 0;
            this.txtMemo.MouseEnter += new System.EventHandler(this.txtMemo_MouseEnter);
            this.txtMemo.MouseLeave += new System.EventHandler(this.txtMemo_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(255, 249, 242);
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(220, 223, 230);
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            this.panel1.BorderRenderStyle = tBorderRenderStyle3;
            this.panel1.Controls.Add(this.labStandardText);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(376, 40);
            this.panel1.TabIndex = 1;
            // 
            // labStandardText
            // 
            this.labStandardText.AutoSize = true;
            this.labStandardText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labStandardText.Location = new System.Drawing.Point(36, 11);
            this.labStandardText.Name = "labStandardText";
            this.labStandardText.Size = new System.Drawing.Size(121, 20);
            this.labStandardText.TabIndex = 1;
            this.labStandardText.Text = "当前指标评审标准";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::WELRITEC.EvalFactor.Properties.Resources.CurrentFactorStandard;
            this.pictureBox1.Location = new System.Drawing.Point(14, 15);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx1.Controls.Add(this.pictureBox5);
            this.panelEx1.Controls.Add(this.lblFactorCount);
            this.panelEx1.Controls.Add(this.labFactorName);
            this.panelEx1.Controls.Add(this.pictureBox2);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 33);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(376, 41);
            this.panelEx1.TabIndex = 9;
            // 
            // lblFactorCount
            // 
            this.lblFactorCount.AutoEllipsis = true;
            this.lblFactorCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFactorCount.ForeColor = System.Drawing.Color.FromArgb(250, 142, 1);
            this.lblFactorCount.Location = new System.Drawing.Point(203, 11);
            this.lblFactorCount.Name = "lblFactorCount";
            this.lblFactorCount.Size = new System.Drawing.Size(125, 19);
            this.lblFactorCount.TabIndex = 2;
            // 
            // labFactorName
            // 
            this.labFactorName.AutoSize = true;
            this.labFactorName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labFactorName.Location = new System.Drawing.Point(39, 11);
            this.labFactorName.Name = "labFactorName";
            this.labFactorName.Size = new System.Drawing.Size(56, 17);
            this.labFactorName.TabIndex = 3;
            this.labFactorName.Text = "评审指标";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::WELRITEC.EvalFactor.Properties.Resources.TopCategory;
            this.pictureBox2.Location = new System.Drawing.Point(12, 12);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(225, 234, 255);
            this.panel4.Controls.Add(this.pictureBox4);
            this.panel4.Controls.Add(this.labBindTip);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(376, 33);
            this.panel4.TabIndex = 5;
            this.panel4.Visible = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox4.Image = global::WELRITEC.EvalFactor.Properties.Resources.tips;
            this.pictureBox4.Location = new System.Drawing.Point(10, 5);
            this.pictureBox4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(20, 20);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabIndex = 5;
            this.pictureBox4.TabStop = false;
            // 
            // labBindTip
            // 
            this.labBindTip.AutoEllipsis = true;
            this.labBindTip.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labBindTip.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labBindTip.Location = new System.Drawing.Point(38, 6);
            this.labBindTip.Name = "labBindTip";
            this.labBindTip.Size = new System.Drawing.Size(330, 20);
            this.labBindTip.TabIndex = 4;
            // 
            // imgListBind
            // 
            this.imgListBind.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListBind.ImageStream")));
            this.imgListBind.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListBind.Images.SetKeyName(0, "Bind.png");
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.Control;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(776, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 723);
            this.splitter1.TabIndex = 14;
            this.splitter1.TabStop = false;
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
            this.splitter1.DoubleClick += new System.EventHandler(this.splitter1_DoubleClick);
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(376, 0);
            this.splitter2.MaximumSize = new System.Drawing.Size(1, 0);
            this.splitter2.MinimumSize = new System.Drawing.Size(1, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(1, 723);
            this.splitter2.TabIndex = 8;
            this.splitter2.TabStop = false;
            this.splitter2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter2_SplitterMoved);
            this.splitter2.DoubleClick += new System.EventHandler(this.splitter2_DoubleClick);
            this.splitter2.MouseHover += new System.EventHandler(this.splitter2_MouseHover);
            // 
            // pnlPdf
            // 
            this.pnlPdf.Controls.Add(this.lblShowNoPdf);
            this.pnlPdf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPdf.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlPdf.Location = new System.Drawing.Point(377, 0);
            this.pnlPdf.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlPdf.Name = "pnlPdf";
            this.pnlPdf.Size = new System.Drawing.Size(399, 723);
            this.pnlPdf.TabIndex = 16;
            this.pnlPdf.SizeChanged += new System.EventHandler(this.pnlPdf_SizeChanged);
            // 
            // lblShowNoPdf
            // 
            this.lblShowNoPdf.AutoSize = true;
            this.lblShowNoPdf.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblShowNoPdf.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblShowNoPdf.Location = new System.Drawing.Point(93, 348);
            this.lblShowNoPdf.Name = "lblShowNoPdf";
            this.lblShowNoPdf.Size = new System.Drawing.Size(212, 27);
            this.lblShowNoPdf.TabIndex = 8;
            this.lblShowNoPdf.Text = "请安装PDF签章控件！";
            this.lblShowNoPdf.Visible = false;
            // 
            // panelFileList
            // 
            this.panelFileList.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelFileList.BorderRenderStyle = tBorderRenderStyle5;
            this.panelFileList.Controls.Add(this.ctrlBidFile1);
            this.panelFileList.Controls.Add(this.panelEx3);
            this.panelFileList.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelFileList.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelFileList.Location = new System.Drawing.Point(0, 0);
            this.panelFileList.MaximumSize = new System.Drawing.Size(450, 0);
            this.panelFileList.MinimumSize = new System.Drawing.Size(200, 0);
            this.panelFileList.Name = "panelFileList";
            this.panelFileList.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.panelFileList.Size = new System.Drawing.Size(376, 723);
            this.panelFileList.TabIndex = 8;
            this.panelFileList.VisibleChanged += new System.EventHandler(this.panelFileList_VisibleChanged);
            // 
            // ctrlBidFile1
            // 
            this.ctrlBidFile1.BackColor = System.Drawing.Color.Transparent;
            this.ctrlBidFile1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlBidFile1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlBidFile1.Location = new System.Drawing.Point(1, 41);
            this.ctrlBidFile1.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.ctrlBidFile1.Name = "ctrlBidFile1";
            this.ctrlBidFile1.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlBidFile1.Size = new System.Drawing.Size(374, 681);
            this.ctrlBidFile1.TabIndex = 7;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx3.Controls.Add(this.pictureBox3);
            this.panelEx3.Controls.Add(this.label1);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(1, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(374, 41);
            this.panelEx3.TabIndex = 8;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::WELRITEC.EvalFactor.Properties.Resources.TopCategory;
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
            this.label1.Size = new System.Drawing.Size(80, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "投标文件构成";
            // 
            // ctrlTips
            // 
            this.ctrlTips.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            this.ctrlTips.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlTips.Location = new System.Drawing.Point(132, 293);
            this.ctrlTips.Name = "ctrlTips";
            this.ctrlTips.Size = new System.Drawing.Size(638, 133);
            this.ctrlTips.TabIndex = 8;
            this.ctrlTips.Visible = false;
            // 
            // FrmFactorMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1153, 723);
            this.Controls.Add(this.ctrlTips);
            this.Controls.Add(this.pnlPdf);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.panelFileList);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlLeft);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmFactorMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmFactorMain";
            this.Activated += new System.EventHandler(this.FrmFactorMain_Activated);
            this.Deactivate += new System.EventHandler(this.FrmFactorMain_Deactivate);
            this.Load += new System.EventHandler(this.FrmFactorMain_Load);
            this.Shown += new System.EventHandler(this.FrmFactorMain_Shown);
            this.SizeChanged += new System.EventHandler(this.FrmFactorMain_SizeChanged);
            this.cmsBindTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlEvalFactorTips.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlvFactor)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panelRound1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.pnlPdf.ResumeLayout(false);
            this.pnlPdf.PerformLayout();
            this.panelFileList.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Holds imgList, imgListBind, cmsBindTree and toolTip1 so that Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Looked up by key in SetupColumn: "TreeCategory.png", "Binded.png", "NoBand.png" and
        /// "Location.png".
        /// </summary>
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.ContextMenuStrip cmsBindTree;
        private System.Windows.Forms.ToolStripMenuItem delBind;
        private System.Windows.Forms.ToolStripMenuItem modiName;
        private WELRITEC.EvalFactor.View.Controls.CtrlBidFile ctrlBidFile1;
        private Comm.Controls.VCL.PanelEx panelFileList;
        private ObjectListViewEx.TreeRendererEx treeRendererFactor;
        private System.Windows.Forms.ToolTip toolTip1;
        private Comm.Controls.VCL.PanelEx pnlLeft;
        private System.Windows.Forms.Panel panel3;
        private Comm.Controls.VCL.PanelRound panelRound1;
        private System.Windows.Forms.Label txtMemo;
        private Comm.Controls.VCL.PanelEx panel1;
        private System.Windows.Forms.Label labStandardText;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Holds only "Bind.png", used by olvColBind.
        /// </summary>
        private System.Windows.Forms.ImageList imgListBind;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Rows are EvaluationFactors.Factor objects with RespItemInfo objects as leaf children.
        /// VirtualMode is on, so the getters set in SetupTree and SetupColumn supply every row.
        /// </summary>
        private ObjectListViewEx.TreeListView tlvFactor;
        private ObjectListViewEx.OLVColumn olvColFactorName;
        private ObjectListViewEx.OLVColumn olvColBind;
        private System.Windows.Forms.Splitter splitter1;
        private WELRITEC.BidFileBaseData.View.Control.CtrlTipsBox ctrlTips;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel pnlPdf;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label1;
        private ObjectListViewEx.OLVColumn olvColDel;
        private System.Windows.Forms.Label lblShowNoPdf;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label lblFactorCount;
        private System.Windows.Forms.Label labFactorName;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label labBindTip;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private Comm.Controls.VCL.PanelEx pnlEvalFactorTips;
        private WELRITEC.EvalFactor.View.Controls.CtrlEvalfactorTips ctrlEvalFactorTips;
        private System.Windows.Forms.Panel panel5;
    }
}
