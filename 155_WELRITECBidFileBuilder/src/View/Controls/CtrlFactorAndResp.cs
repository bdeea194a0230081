/*
 * Shows the evaluation factors bound to the open bid-file node as a two-level tree, with factors
 * at the top and their response points beneath, and lets the user bind, rename, locate and delete
 * those points. A factor is picked in one of two ways: through the search control opened by the
 * button, or by clicking the bind column of a listed factor. Both paths build a new RespItemInfo,
 * check it in BeforeBand, then store it with SaveBand. The open file's factors live in the field
 * list, and their response points also sit in the shared Consts.ListRespItem. Each change updates
 * both lists, writes them through EvalFactorHelper or XmlSerializerHelper, and calls FactorChange.
 * InitFactor fills efh, the shared list and the tree delegates that the later handlers use.
 */
using Comm.Controls.VCL;
using Comm.Library.Log;
using Comm.Library.XML;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IoFile = System.IO.File;
using IoPath = System.IO.Path;
using Evalmodels = WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.BidFileBaseData;
using WELRITEC.EvaluationFactorsModels;
using RespItemInfo = WELRITEC.EvaluationFactorsModels.RespItemInfo;
using WELRITEC.BaseModel;
using WELRITEC.FrmMessageBox;
using WELRITEC.BidFileBuilder.Common;
using FrmMessageType = WELRITEC.BaseLibrary.FrmMessageType;

namespace WELRITEC.BidFileBuilder.View.Controls
{
    /// <summary>
    /// Hosts the tree list, the bind button, the pop-up factor search and a bottom panel that shows
    /// the selected factor's review method.
    /// </summary>
    public class CtrlFactorAndResp : UserControl
    {
        /// <summary>
        /// Values that the delete column's FlagRendererEx maps to icons. Delete draws the plain
        /// icon; Delete_s takes the value 2 and draws the highlighted icon for the row whose
        /// IsSelected is "true".
        /// </summary>
        [Serializable]
        [Flags]
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum OperTypes
        {
            Delete = 1,
            Delete_s,
        }

        /// <summary>
        /// Reads and saves the factor and response point lists. It is set in InitFactor and, if
        /// still null, in BeforeBand.
        /// </summary>
        EvalFactorHelper efh = null;

        /// <summary>
        /// 当前打开的文件
        /// </summary>
        public BidFileIndexItem selectFile = null;

        /// <summary>
        /// Last factor chosen, either by the search control in SelectedFactor or by tree selection
        /// in tlvFactor_SelectionChanged. It is reset to null each time the search opens.
        /// </summary>
        Evalmodels.Factor factor = null;
        /// <summary>
        /// Factors bound to the open file and the root objects of tlvFactor. Every save writes this
        /// whole list under FileId.
        /// </summary>
        List<Evalmodels.Factor> list = null;

        /// <summary>
        /// Set by tlvFactor_CellClick only when a response point row is clicked in column 0.
        /// tlvFactor_ItemActivate reads it to decide whether to start editing that point's name.
        /// </summary>
        bool isClickFirstColumn = false;

        /// <summary>
        /// 标准提示
        /// </summary>
        string lagValue = "";

        /// <summary>
        /// 获取当前文件页码
        /// </summary>
        public FrmBidFileBuilderMain.CurrentFilePageNumHandle CurrentFilePageNum = null;

        /// <summary>
        /// 按响应点显示文件
        /// </summary>
        public FrmBidFileBuilderMain.ShowFileByRespItemHandle ShowFileByRespItem = null;

        /// <summary>
        /// 指标变更
        /// </summary>
        public FrmBidFileBuilderMain.FactorChangeHandle FactorChange = null;

        /// <summary>
        /// 按钮区域的位置与大小
        /// </summary>
        public Rectangle RFButtonRectangle
        {
            // Given in screen coordinates rather than relative to this control, so it can be
            // compared with other screen rectangles.
            get
            {
                return this.ctrlButton1.RectangleToScreen(ctrlButton1.ClientRectangle);
            }
        }

        /// <summary>
        /// 指标绑定选择区域的位置与大小
        /// </summary>
        public Rectangle RFSearchRectangle
        {
            get
            {
                return ctrlFactorToSearch1.RectangleToScreen(ctrlFactorToSearch1.ClientRectangle);
            }
        }

        public CtrlFactorAndResp()
        {
            InitializeComponent();
            list = new List<Evalmodels.Factor>();
            // The tree column draws with treeRendererFactor, with lines between nodes turned off
            // as in the designer.
            tlvFactor.TreeColumnRenderer = treeRendererFactor;
            treeRendererFactor.IsShowLines = false;
            // 支持多语言--兼容之前的代码
            if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
            {
                // Each text is looked up by its key, and the designer text is passed in as the
                // fallback value.
                this.ctrlButton1.BtnText = LangHelperConsts.GetLangHelperInstance().GetValueByKey("CtrlFactorAndResp_ctrlButton1", this.ctrlButton1.BtnText);
                this.labStandText.Text = LangHelperConsts.GetLangHelperInstance().GetValueByKey("CtrlFactorAndResp_labStandText", this.labStandText.Text);
            } 
        }

        /// <summary>
        /// 初始化指标样式 
        /// </summary>
        public void InitFactor()
        {
            // Order matters here. The shared response point list is read first, then the expand,
            // children and column delegates are installed, and only then are the factors of
            // selectFile loaded and shown fully expanded. This way the getters are in place when
            // the tree first asks for children.
            efh = EvalFactorHelper.Instance();
            Consts.ListRespItem = new List<RespItemInfo>();
            Consts.ListRespItem = efh.ReadRespItemList("");
            SetupTree();
            SetupColumn();
            list = efh.GetFactors(selectFile);
            tlvFactor.SetObjects(list);
            tlvFactor.ExpandAll();
        }

        #region 实现SetupTree与TreeModel
        /// <summary>
        /// 设置列
        /// </summary>
        private void SetupColumn()
        {
            // Installs the renderer, image getters and text getters for the three columns. Each
            // getter checks whether the row is a Factor or a RespItemInfo, because both kinds
            // appear in the same tree. Any failure is only logged.
            try
            {
                // Maps each OperTypes value returned by the delete column's aspect getter to an
                // icon from the resources, with empty text.
                FlagRendererEx flag = new FlagRendererEx();
                flag.Add(OperTypes.Delete, Properties.Resources.delBind, "", Color.Black);
                flag.Add(OperTypes.Delete_s, Properties.Resources.delBind_s, "", Color.Black);
                this.olvColDel.Renderer = flag;
                
                // A factor shows the bind icon only when it already holds response points, and a
                // response point always shows the location icon. Anything else shows none.
                this.olvColFactorName.ImageGetter = delegate (object x)
                {
                    if (x is Evalmodels.Factor)
                    {
                        Evalmodels.Factor f = (Evalmodels.Factor)x;
                        if (f.RespItemsList != null && f.RespItemsList.Count > 0)
                        {
                            return imgListBind.Images["Bind.png"];
                        }
                    }
                    else if (x is RespItemInfo)
                    {
                        return imgList.Images["Location.png"];
                    }
                    return null;
                };
                // Factors show NameWithScore; response points show their plain Name.
                this.olvColFactorName.AspectGetter = delegate (object x)
                {
                    if (x is Evalmodels.Factor)
                    {
                        Evalmodels.Factor i = (Evalmodels.Factor)x;
                        return i.NameWithScore;
                    }
                    else if (x is RespItemInfo)
                    {
                        RespItemInfo m = (RespItemInfo)x;
                        return m.Name;
                    }
                    else
                        return null;
                };

                // The bind column shows its icon on every row except response points.
                this.olvColBind.ImageGetter = delegate (object x)
                {
                    if (x is RespItemInfo)
                    {
                        return null;
                    }
                    return imgListBind.Images["Bind.png"];
                };

                // For a factor, the text depends on IsMustBoundFile. For a response point in a PDF
                // it shows the page, so PageNumber "5" gives 第5页; for any other file it shows a
                // view label.
                this.olvColBind.AspectGetter = delegate (object x)
                {
                    if (x is Evalmodels.Factor)
                    {
                        Evalmodels.Factor o = (Evalmodels.Factor)x;
                        if (o.IsMustBoundFile)
                        {
                            return "必须绑定";
                        }
                        return "绑定";
                    }
                    else if (x is RespItemInfo)
                    {
                        RespItemInfo m = (RespItemInfo)x;
                        // The extension is lowercased before comparing, so ".PDF" counts as a PDF
                        // too.
                        if (IoPath.GetExtension(m.FileName).ToLower() == ".pdf")
                        {
                            return "第" + m.PageNumber + "页";
                        }
                        else
                        {
                            return "查看";
                        }
                    }
                    return null;
                };

                // Returns Delete_s only when the row's IsSelected string is exactly "true".
                // tlvFactor_BeforeSelectedIndexChanged resets the row being left to "false", so
                // the highlighted icon follows the selection.
                this.olvColDel.AspectGetter = delegate (object x)
                {
                    if (x is RespItemInfo)
                    {
                        RespItemInfo m = (RespItemInfo)x;
                        if (!string.IsNullOrEmpty(m.IsSelected) && m.IsSelected == "true")
                        {
                            return OperTypes.Delete_s;
                        }
                        else
                        {
                            return OperTypes.Delete;
                        }

                    }
                    else if (x is Evalmodels.Factor)
                    {
                        var m = x as Evalmodels.Factor;
                        if (!string.IsNullOrEmpty(m.IsSelected) && m.IsSelected == "true")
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
            catch (Exception ex)
            {
                LogHelper.WriteLog("制作页面初始化指标失败", ex);
            }
        }

        /// <summary>
        /// 设置树
        /// </summary>
        private void SetupTree()
        {
            // Tree setup consists only of the expand and children delegates.
            NodeCanExpand();
        }

        /// <summary>
        /// 节点可以展开
        /// </summary>
        private void NodeCanExpand()
        {
            // 是否可以展开
            tlvFactor.CanExpandGetter = delegate (object x)
            {
                // Only factors holding at least one response point can expand, so response points
                // are always leaves. Errors are logged and treated as not expandable.
                try
                {
                    if (x is Evalmodels.Factor)
                    {
                        Evalmodels.Factor f = x as Evalmodels.Factor;
                        if (f.RespItemsList != null && f.RespItemsList.Count > 0)
                        {
                            return true;
                        }
                    }                    
                    return false;
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("指标是否可以展开失败", e);
                    return false;
                }
            };
            //获取子节点
            tlvFactor.ChildrenGetter = delegate (object x)
            {
                try
                {
                    // Children come from GetAllRespItemList, a new list holding the same point
                    // objects as the factor. Errors are logged and give no children.
                    if (x is Evalmodels.Factor)
                    {
                        Evalmodels.Factor f = x as Evalmodels.Factor;
                        if (f.RespItemsList != null && f.RespItemsList.Count > 0)
                        {
                            return GetAllRespItemList(f);
                        }
                    }          
                    return null;
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("指标获取子节点失败", e);
                    return null;
                }
            };
        }

        /// <summary>
        /// 获取全部的响应点
        /// </summary>
        /// <param name="factor"></param>
        /// <returns></returns>
        private List<RespItemInfo> GetAllRespItemList(Evalmodels.Factor factor)
        {
            // Copies the references into a new list. Editing a point through the tree edits the
            // one in the factor, but adding to or removing from this list leaves the factor's list
            // alone. Callers ensure RespItemsList is not null.
            List<RespItemInfo> l = new List<RespItemInfo>();

            foreach (var item in factor.RespItemsList)
            {
                l.Add(item);
            }
            return l;
        }
        #endregion

        #region 操作指标绑定操作
        /// <summary>
        /// 绑定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlRespFactor_Click(object sender, EventArgs e)
        {
            // Three guards run in order before the search opens: a node must be selected, it must
            // resolve to a FileId, and it must be a node that accepts response points. Each
            // failure shows a localised message and stops.
            if (selectFile == null)
            {
                lagValue = "请先选择节点再进行指标绑定操作!";
                // 支持多语言
                if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    lagValue = LangHelperConsts.GetLangHelperInstance().GetValueByKey("RespFactorTips1", lagValue);
                }
                FrmMessage.ShowModal(lagValue);
                return;
            }
            if (string.IsNullOrEmpty(FileId))
            {
                lagValue = "请先导入文件后再进行指标绑定操作!";
                // 支持多语言
                if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    lagValue = LangHelperConsts.GetLangHelperInstance().GetValueByKey("RespFactorTips2", lagValue);
                }
                FrmMessage.ShowModal(lagValue);
                return;
            }
            bool isCanRespItem = GetThisItemCanRespItem(this.selectFile);
            if (!isCanRespItem)
            {
                lagValue = "请先导入文件后再进行指标绑定操作!";
                // 支持多语言
                if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    lagValue = LangHelperConsts.GetLangHelperInstance().GetValueByKey("RespFactorTips3", lagValue);
                }
                FrmMessage.ShowModal(lagValue);
                return;
            }
            // Clears the previous pick, so SelectedFactor works only with what the search returns.
            factor = null;
            ctrlFactorToSearch1.Visible = true;
            // Unsubscribing before subscribing keeps exactly one SelectedFactor handler, however
            // often the button is clicked.
            ctrlFactorToSearch1.SelectedFactor -= SelectedFactor;
            ctrlFactorToSearch1.SelectedFactor += SelectedFactor;
            ctrlFactorToSearch1.InitData();
            // The search is made 6 pixels narrower than this control; with this control 347 wide,
            // it becomes 341 wide.
            ctrlFactorToSearch1.Width = this.Width - 6; 

            // Centres the search under the button, then shifts it 5 more pixels left. With the
            // button at Left 120 and Width 116 and the search 341 wide, Left = 120 + 58 - 170 - 5
            // = 3.
            ctrlFactorToSearch1.Left = ctrlButton1.Left + ctrlButton1.Width / 2 - ctrlFactorToSearch1.Width / 2-5;
            // The memo panel is hidden while the search is open.
            // ctrlFactorToSearch1_VisibleChanged shows it again when the search hides.
            panel3.Visible = false;

        }

        /// <summary>
        /// 是否已经添加了这个指标
        /// </summary>
        /// <param name="factor"></param>
        /// <returns></returns>
        private bool IsHasThisFactor(Evalmodels.Factor factor)
        {
            // A factor counts as already present if its key matches one in the list: its Code, or
            // its Id when Code is empty.
            return list.Find(x => (string.IsNullOrEmpty(x.Code) ? x.Id : x.Code) == (string.IsNullOrEmpty(factor.Code) ? factor.Id : factor.Code)) == null ? false : true;
        }

        /// <summary>
        /// 是否是可以添加响应点的节点
        /// </summary>
        /// <param name="bidFileIndexItem"></param>
        /// <returns></returns>
        private bool GetThisItemCanRespItem(BidFileIndexItem bidFileIndexItem)
        {
            // Root nodes, bid price file nodes and bill nodes refuse response points; every other
            // node accepts them.
            if (bidFileIndexItem.IsRootNode)
            {
                return false;
            }

            if (bidFileIndexItem.IsBidPriceFile && !bidFileIndexItem.IsRootNode)
            {
                return false;
            }

            if (bidFileIndexItem.IsBill)
            {
                return false;
            } 
            return true;
        }

        /// <summary>
        /// 所以选择了指标后进行绑定
        /// </summary>
        /// <param name="f"></param>
        private void SelectedFactor(Evalmodels.Factor f)
        {
            // Called by the search control with the chosen factor or with null. The search is
            // hidden first, which also shows panel3 again through
            // ctrlFactorToSearch1_VisibleChanged, so a null pick only closes the search.
            ctrlFactorToSearch1.Visible = false;
            factor = f;
            if (factor != null)
            {
                // A factor already in list is not added twice. Instead the existing entry is
                // selected in the tree, found with the same Code-or-Id key.
                if (IsHasThisFactor(factor))
                {
                    lagValue = "已经存在此指标项";
                    // 支持多语言
                    if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                    {
                        lagValue = LangHelperConsts.GetLangHelperInstance().GetValueByKey("RespFactorTips4", "已经存在此指标项");
                    }
                    FrmMessage.ShowModal(lagValue);
                    tlvFactor.SelectedObject = list.Find(x => (string.IsNullOrEmpty(x.Code) ? x.Id : x.Code) == (string.IsNullOrEmpty(factor.Code) ? factor.Id : factor.Code));
                }
                else
                {
                    // The new point gets a 32-hex-digit id from a GUID in the "N" format. It is
                    // tagged with the factor key (Code, or Id when Code is empty) and with the
                    // current file from FileId and FileName.
                    RespItemInfo respItemInfo = new RespItemInfo();
                    respItemInfo.Id = Guid.NewGuid().ToString("N");
                    // A maker setting decides whether the point is named after the factor or after
                    // the selected node.
                    if (BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsRespItemNameUseFactorName())
                    {
                        respItemInfo.Name = f.Name; 
                    }
                    else
                    {
                        respItemInfo.Name = selectFile.Name; 
                    }

                    respItemInfo.EvalFactorId = string.IsNullOrEmpty(factor.Code) ? factor.Id : factor.Code;
                    respItemInfo.FileId = FileId;
                    respItemInfo.OriginalFileId = FileId;
                    respItemInfo.FileName = FileName;
                    respItemInfo.IsNewRespItemInEditor = true;

                    // The factor is added to list and shown before SaveBand, because SaveBand
                    // saves list. If SaveBand then does not add the point, as when the edited file
                    // is missing, the factor is taken back out so the tree keeps no factor without
                    // points.
                    if (BeforeBand(respItemInfo, factor))
                    {
                        list.Add(factor);
                        SetupTree();
                        SetupColumn();
                        tlvFactor.SetObjects(list);
                        SaveBand(factor, respItemInfo);
                        if (!factor.RespItemsList.Contains(respItemInfo))
                        {
                            list.Remove(factor);
                            tlvFactor.SetObjects(list);
                        }
                    }
                    // The memo panel is shown again only on the path that tried to bind; the
                    // duplicate path relies on VisibleChanged.
                    panel3.Visible = true;
                }
            }
        }

        /// <summary>
        /// 当前文件的Id
        /// 如果绑定文件为电子标版类文件, IFileCompositeContanier类型的处理--v9.6 
        /// </summary>
        public string FileId
        {
            // Uses the PDF's file name without extension when the node has no FileId of its own
            // (or its chapter type starts with "EQ_") and it has a PDF name; e.g. PdfFileName
            // "Report.pdf" gives "Report". Otherwise it returns the node's FileId. Reads
            // selectFile, so a node must be selected.
            get
            {
                if ((string.IsNullOrEmpty(selectFile.FileId) || selectFile.ChapterType.StartsWith("EQ_")) &&
                    !string.IsNullOrEmpty(selectFile.PdfFileName))
                {
                    return IoPath.GetFileNameWithoutExtension(selectFile.PdfFileName);
                }
                return selectFile.FileId;
            }
        }

        /// <summary>
        /// 当前文件的名称
        /// 如果绑定文件为电子标版类文件, IFileCompositeContanier类型的处理--v9.6 
        /// </summary>
        public string FileName
        {
            // Uses the same condition as FileId but returns the full PdfFileName with its
            // extension kept, so FileId and FileName always describe the same file. SaveBand and
            // the bind column read the extension from it.
            get
            {
                if ((string.IsNullOrEmpty(selectFile.FileId) || selectFile.ChapterType.StartsWith("EQ_")) &&
                    !string.IsNullOrEmpty(selectFile.PdfFileName))
                {
                    return selectFile.PdfFileName;
                }
                return (string)selectFile.FileName;
            }
        }

        /// <summary>
        /// 点绑定标识响应点
        /// </summary>
        private void tlvFactor_CellClick(object sender, CellClickEventArgs e)
        {
            // Reset on each click, so only a click in the first column of a point row arms the
            // name edit in tlvFactor_ItemActivate.
            isClickFirstColumn = false;
            if (tlvFactor.SelectedItem == null)
            {
                return;
            }
            //如果点到了响应点的代表,定位
            if (tlvFactor.SelectedObject is RespItemInfo)
            {
                RespItemInfo rr = (RespItemInfo)tlvFactor.SelectedObject;
                // Marks the clicked point so the delete column draws its highlighted icon.
                rr.IsSelected = "true"; 

                if (string.IsNullOrEmpty(rr.FileName)) 
                {
                    FrmMessage.ShowModal("未找到此响应点对应的文件!");
                    return;
                }

                // For a PDF, the host jumps to the stored page; PageNumber "5" is converted to 5.
                // Non-PDF points only stay selected.
                if (IoPath.GetExtension(rr.FileName).ToLower() == ".pdf")
                {
                    if (ShowFileByRespItem != null)
                    {
                        ShowFileByRespItem(Convert.ToInt32(rr.PageNumber));
                    }
                }
                if (e.ColumnIndex == 0)
                {
                    isClickFirstColumn = true;
                } 
                // Column 2 is the delete column. After the user confirms, the point is deleted and
                // handling stops; if they decline, the factor branch below is not entered because
                // the row is a point.
                if (e.ColumnIndex == 2)
                {
                    if (DialogResult.Yes == FrmMessage.Show("是否删除此响应点?", "提示", FrmMessageType.error_yesno))
                    {
                        DelResp(rr);
                        return;
                    }
                }
            }
            // The memo is cleared, then filled with the factor's name, a review-method label and
            // its memo, or left empty when the factor has no memo.
            if (tlvFactor.SelectedObject is Evalmodels.Factor)
            {
                Evalmodels.Factor f = (Evalmodels.Factor)tlvFactor.SelectedObject;
                f.IsSelected = "true";
                txtMemo.Text = string.Empty;
                if (f != null)
                {
                    if (!string.IsNullOrEmpty(f.Memo))
                    {
                        var tipsValue = f.Name + "评审方法:" + Environment.NewLine + f.Memo;
                        txtMemo.Text = tipsValue;
                    }
                }

                //展开下级指标
                if (e != null)
                {
                    // A factor with child factors only toggles between expanded and collapsed. It
                    // is never bound or deleted from this click.
                    if (f.HasChildFactor)
                    {
                        if (tlvFactor.IsExpanded(tlvFactor.SelectedObject))
                        {
                            tlvFactor.Collapse(tlvFactor.SelectedObject);
                        }
                        else
                        {
                            tlvFactor.Expand(tlvFactor.SelectedObject);
                        }
                        return;
                    }
                }

                // Before binding or deleting from the tree, a file must be open and attachment
                // nodes are refused. When the project includes non-public bids, the factor's
                // technology flag must also match the file's: a non-technology factor cannot bind
                // a technology file, and the reverse.
                if (selectFile == null || string.IsNullOrEmpty(FileId))
                {
                    FrmMessage.ShowModal("请先选择文件！");
                    return;
                }

                if (Consts.IsAttachmentItem)
                {
                    FrmMessage.ShowModal(string.Format("{0}节点不支持绑定操作", Consts.AttachmentListTypeName));
                    return;
                }

                if (Consts.IsIncludeNotPublicBid && selectFile.IsTechnologyFile)
                {
                    if (!f.IsTechnologyFactor)
                    {
                        FrmMessage.ShowModal("明标的指标不能绑定暗标文件！");
                        return;
                    }
                }

                if (Consts.IsIncludeNotPublicBid && (!selectFile.IsTechnologyFile))
                {
                    if (f.IsTechnologyFactor)
                    {
                        FrmMessage.ShowModal("暗标的指标不能绑定明标文件！");
                        return;
                    }
                }

                // Column 1 is the bind column. A point named after the node is built as in
                // SelectedFactor, checked by BeforeBand and stored by SaveBand. The factor is
                // already in list, so nothing is added to or removed from it.
                if (e.ColumnIndex == 1)
                {
                    RespItemInfo respItemInfo = new RespItemInfo();
                    respItemInfo.Id = Guid.NewGuid().ToString("N");
                    respItemInfo.Name = selectFile.Name;
                    string evalFactorId = string.IsNullOrEmpty(f.Code) ? f.Id : f.Code;
                    respItemInfo.EvalFactorId = evalFactorId;
                    respItemInfo.FileId = FileId;
                    respItemInfo.OriginalFileId = FileId;
                    respItemInfo.FileName = FileName;
                    respItemInfo.IsNewRespItemInEditor = true;

                    bool isCanbind = BeforeBand(respItemInfo, f);
                    if (!isCanbind)
                    {
                        return;
                    }
                    SaveBand(f, respItemInfo);
                }
                // Column 2 on a factor deletes the factor together with its points, after
                // DelFactor asks.
                if (e.ColumnIndex == 2)
                {
                    DelFactor(f);
                }
            }
        }

        /// <summary>
        /// 保存指标绑定情况
        /// </summary>
        /// <param name="f"></param>
        /// <param name="rii"></param>
        private void SaveBand(Evalmodels.Factor f, RespItemInfo rii)
        {
            // Looks for the edited copy of the file in BidEditPath, named FileId plus the
            // extension of FileName; e.g. "Report" and "Report.pdf" give Report.pdf there. Only
            // when that file exists is the point added to both lists, both lists saved, the node
            // marked modified and FactorChange raised. Otherwise nothing changes and no message is
            // shown.
            string filePath = IoPath.Combine(Consts.BidEditPath, rii.FileId + IoPath.GetExtension(rii.FileName));
            if (IoFile.Exists(filePath))
            {
                BidFileIndexHelper.SetItemModifyTime(selectFile);
                BidFileIndexHelper.SetDocPropEncryptAttr(true);

                Consts.ListRespItem.Add(rii);
                f.RespItemsList.Add(rii);
                efh.SaveFactorList(FileId, list);
                efh.SaveRespItemList(Consts.ListRespItem);
                // The factor is redrawn and then expanded, so the new point is visible under it.
                tlvFactor.RefreshObject(f);
                tlvFactor.Expand(f);
                if (FactorChange != null)
                {
                    FactorChange();
                }
            }
        }

        /// <summary>
        /// 绑定前处理
        /// </summary>
        /// <param name="rii"></param>
        /// <param name="f"></param>
        /// <returns></returns>
        private bool BeforeBand(RespItemInfo rii, Evalmodels.Factor f)
        {
            #region 绑定时保存响应点到文件索引

            // Validates a new point and, for files bound by page, fills in its page numbers.
            // Returns false after showing a message when binding must stop. A page of -1 means
            // none was obtained, either because CurrentFilePageNum is unset or because it returned
            // -1.
            int pageNumber = -1;
            if (efh == null)
            {
                efh = EvalFactorHelper.Instance();
            }

            // PDF nodes, and EQ_ chapters whose PDF name ends in .pdf, are bound to the page
            // reported by CurrentFilePageNum.
            if (selectFile.FileExtName.ToLower() == ".pdf" || (selectFile.ChapterType.StartsWith("EQ_") &&
                     !string.IsNullOrEmpty(selectFile.PdfFileName) &&
                     IoPath.GetExtension(selectFile.PdfFileName).ToLower() == ".pdf"))
            {
                if (CurrentFilePageNum != null)
                {
                    pageNumber = CurrentFilePageNum();
                }
                if (pageNumber == -1)
                {
                    FrmMessage.ShowModal("请先选择文件!");
                    return false;
                }
                // A page of -2 always stops binding with one of two messages. For the three
                // enterprise-qualification chapter types and the attached-table type, a missing
                // composite file in BidEditPath asks the user to compose it first. Otherwise the
                // user is asked to switch to the preview page.
                if (pageNumber == -2)
                {
                    if (!string.IsNullOrEmpty(selectFile.ChapterType) && selectFile.ChapterType == Consts.EnterpriseQualificationNodeName)
                    {
                        if (!IoFile.Exists(IoPath.Combine(Consts.BidEditPath, Consts.EQCompositeFileName)))
                        {
                            lagValue = string.Format("请先合成{0}后，再绑定指标！", selectFile.Name);
                            // 支持多语言
                            if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                            {
                                lagValue = LangHelperConsts.GetLangHelperInstance().GetValueByKey("RespFactorTips5", string.Format("请先合成{0}后，再绑定指标！", selectFile.Name));
                            }
                            FrmMessage.ShowModal(lagValue);
                            return false;
                        }
                    }
                    if (!string.IsNullOrEmpty(selectFile.ChapterType) && selectFile.ChapterType == Consts.TEC_EnterpriseQualificationNodeName)
                    {
                        if (!IoFile.Exists(IoPath.Combine(Consts.BidEditPath, Consts.TECEQCompositeFileName)))
                        {
                            lagValue = string.Format("请先合成{0}后，再绑定指标！", selectFile.Name);
                            // 支持多语言
                            if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                            {
                                lagValue = LangHelperConsts.GetLangHelperInstance().GetValueByKey("RespFactorTips5", string.Format("请先合成{0}后，再绑定指标！", selectFile.Name));
                            }
                            FrmMessage.ShowModal(lagValue);
                            return false;
                        }
                    }
                    if (!string.IsNullOrEmpty(selectFile.ChapterType) && selectFile.ChapterType == Consts.Honor_EnterpriseQualificationNodeName)
                    {
                        if (!IoFile.Exists(IoPath.Combine(Consts.BidEditPath, Consts.HonorEQCompositeFileName)))
                        {
                            lagValue = string.Format("请先合成{0}后，再绑定指标！", selectFile.Name);
                            // 支持多语言
                            if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                            {
                                lagValue = LangHelperConsts.GetLangHelperInstance().GetValueByKey("RespFactorTips5", string.Format("请先合成{0}后，再绑定指标！", selectFile.Name));
                            }
                            FrmMessage.ShowModal(lagValue);
                            return false;
                        }
                    }
                    //附表附图中也添加判断
                    if (!string.IsNullOrEmpty(selectFile.ChapterType) && selectFile.ChapterType == Consts.BidAttacedTableNodeName)
                    {
                        //合成的附表附图文件名称
                        if (!IoFile.Exists(IoPath.Combine(Consts.BidEditPath, Consts.BidAttachedFileName)))
                        {
                            lagValue = "请先合成附表附图文件后，再绑定指标！";
                            // 支持多语言
                            if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                            {
                                lagValue = LangHelperConsts.GetLangHelperInstance().GetValueByKey("RespFactorTips6", lagValue);
                            }
                            FrmMessage.ShowModal(lagValue);
                            return false;
                        }
                    }

                    lagValue = "请将页面切换到预览页面，再进行绑定指标操作！";
                    // 支持多语言
                    if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                    {
                        lagValue = LangHelperConsts.GetLangHelperInstance().GetValueByKey("RespFactorTips7", lagValue);
                    }
                    FrmMessage.ShowModal(lagValue);
                    return false;
                }

                // A node open in a plugin editor must have no unsaved changes, and its saved data
                // file, FileId + ".xml" in BidEditPath, must exist.
                if (!string.IsNullOrEmpty(selectFile.FilePath) && selectFile.Editor != null)
                {
                    EditorPlugins.IPluginInterfaceBase plugEditor = selectFile.Editor as EditorPlugins.IPluginInterfaceBase;
                    if (plugEditor != null)
                    {
                        string filePath = IoPath.Combine(Consts.BidEditPath, FileId + ".xml");
                        if (plugEditor.IsChangeData() || !IoFile.Exists(filePath))
                        {
                            FrmMessage.ShowModal("请先保存或导入数据后，再进行指标绑定操作！");
                            return false;
                        }
                    }
                }

                // The current and original page both hold the page as text; page 5 becomes "5".
                rii.PageNumber = pageNumber.ToString();

                rii.OriginalPageNum = pageNumber.ToString();
            }
            else
            {
                // Files not bound by page get Consts.NoPdfFileItem as their original page and keep
                // an empty PageNumber.
                rii.OriginalPageNum = Consts.NoPdfFileItem;
            }

            // Ensures the shared list exists before SaveBand adds to it.
            if (Consts.ListRespItem == null)
            {
                Consts.ListRespItem = new List<RespItemInfo>();
            }

            //新加入的响应点与已经存在响应点比相同的处理,并判断是否是同一个指标下绑定的
            foreach (RespItemInfo ri in f.RespItemsList)
            {
                // For PDF files, and EQ_ chapters bound by page as above, a factor may hold one
                // point per page of a file. For other files it may hold one point per file.
                if (selectFile.FileExtName.ToLower() == ".pdf" || (selectFile.ChapterType.StartsWith("EQ_") &&
                     !string.IsNullOrEmpty(selectFile.PdfFileName) &&
                     IoPath.GetExtension(selectFile.PdfFileName).ToLower() == ".pdf"))
                {
                    // For example, a point on page 3 of a file already under this factor blocks
                    // another point on page 3 of that file, while one on page 4 passes.
                    if (ri.EvalFactorId == rii.EvalFactorId && ri.PageNumber == rii.PageNumber && ri.FileId == rii.FileId)
                    {
                        FrmMessage.ShowModal("已经添加过此绑定");
                        // The factor is expanded so the user sees the existing point.
                        if (!tlvFactor.IsExpanded(tlvFactor.SelectedObject))
                        {
                            tlvFactor.Expand(tlvFactor.SelectedObject);
                        }
                        return false;
                    }
                }
                else
                {
                    // No page is compared here, so any second point for the same file under this
                    // factor is refused.
                    if (ri.EvalFactorId == rii.EvalFactorId && ri.FileId == rii.FileId)
                    {
                        FrmMessage.ShowModal("已经添加过此绑定");
                        if (!tlvFactor.IsExpanded(tlvFactor.SelectedObject))
                        {
                            tlvFactor.Expand(tlvFactor.SelectedObject);
                        }
                        return false;
                    }
                }

            }

            #endregion
            return true;
        }

        /// <summary>
        /// 删除响应点
        /// </summary>
        /// <param name="rii"></param>
        private void DelResp(RespItemInfo rii)
        {
            // Finds the owning factor by the point's id across list. If no factor holds the point,
            // nothing is deleted.
            Evalmodels.Factor f = FindItem(list, rii.Id);
            if (f == null)
            { return; }
            f.RespItemsList.Remove(f.RespItemsList.Find(x => x.Id == rii.Id));
            // When the last point is gone, the factor is dropped too, so a factor stays listed
            // only while it holds points.
            bool isFactor = false;
            if (f.RespItemsList == null || !(f.RespItemsList.Count > 0))
            {
                isFactor = true;
                list.Remove(f);
            }

            // Also removes the point from the shared list, saves both lists, and deletes the point
            // by id from RespItemEQ.xml and RespItemAT.xml.
            Consts.ListRespItem.Remove(Consts.ListRespItem.Find(x => x.Id == rii.Id));
            efh.SaveFactorList(FileId, list);
            efh.SaveRespItemList(Consts.ListRespItem);

            BidFileIndexHelper.DelChildRespItem(rii.Id, "RespItemEQ.xml");
            BidFileIndexHelper.DelChildRespItem(rii.Id, "RespItemAT.xml");

            // If the factor was removed, the root objects are reset and the selection cleared.
            // Otherwise only that factor is redrawn and kept expanded.
            if (isFactor)
            {
                tlvFactor.SetObjects(list);
                tlvFactor.SelectedObject = null;
            }
            else
            {
                tlvFactor.RefreshObject(f);
                tlvFactor.Expand(f);
            }
            // 更新响应点关联BidFileInfo
            if (FactorChange != null)
            {
                FactorChange();
            }

            BidFileIndexHelper.SetItemModifyTime(selectFile);
            BidFileIndexHelper.SetDocPropEncryptAttr(true);

            if (FactorChange != null)
            {
                FactorChange();
            }
            FrmMessage.ShowModal("删除响应点成功!");
        }

        /// <summary>
        /// 在已经存在的指标中,查找指标
        /// </summary>
        /// <param name="list"></param>
        /// <param name="respId"></param>
        /// <returns></returns>
        private Evalmodels.Factor FindItem(List<Evalmodels.Factor> list, string respId)
        {
            // Returns the first factor whose RespItemsList holds a point with the given id, or
            // null if none does. Every factor in the list must have a non-null RespItemsList.
            foreach (Evalmodels.Factor f in list)
            {
                RespItemInfo findResp = null;
                foreach (RespItemInfo r in f.RespItemsList)
                {
                    if (r.Id == respId)
                    {
                        findResp = r;
                        break;
                    }
                }

                if (findResp != null)
                {
                    return f;
                }
            }
            return null;
        }

        /// <summary>
        /// 删除指标
        /// </summary>
        private void DelFactor(Evalmodels.Factor f)
        {
            // Asks first; nothing is removed unless the user answers Yes.
            lagValue = "删除指标会一并删除此指标绑定的响应点，是否继续删除？";
            // 支持多语言
            if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
            {
                lagValue = LangHelperConsts.GetLangHelperInstance().GetValueByKey("RespFactorTips8", lagValue);
            }

            if (DialogResult.Yes == FrmMessage.Show(lagValue, "提示", FrmMessageType.error_yesno))
            {
                list.Remove(f);
                // Writes list directly to EvaluationFactors + FileId + ".xml" in BidEditPath; e.g.
                // FileId "Report" gives EvaluationFactorsReport.xml.
                string path = IoPath.Combine(Consts.BidEditPath, "EvaluationFactors" + FileId + ".xml");
                XmlSerializerHelper.SerializerToFile<List<Evalmodels.Factor>>(list, path);
                string filName = string.Empty;
                // Compares each index item's type, ignoring case, with the node's type as
                // converted by ChangeBidFileIndexItemType. The last match's name becomes the
                // alternate name used below; it stays empty if nothing matches.
                foreach (BidFileIndexItem tempbb in BidFileIndexHelper.BidFileIndexItemList)
                {
                    if (BidFileIndexHelper.ChangeBidFileIndexItemType(selectFile.Type).ToLower() == tempbb.Type.ToLower())
                    {
                        filName = tempbb.Name.Value;
                    }
                }
                string factorId = string.IsNullOrEmpty(f.Code) ? f.Id : f.Code;
                // From the shared list, this factor's points are removed that the factor holds, or
                // that lie in this file with the node's name, ignoring case, or the alternate name.
                Consts.ListRespItem.RemoveAll(x => x.EvalFactorId == factorId && ((f.RespItemsList != null && f.RespItemsList.Exists(r => r.Id == x.Id)) || (x.FileName.ToLower() == FileName.ToLower() && (string.Equals(selectFile.Name.Value, x.Name, StringComparison.OrdinalIgnoreCase) || filName == x.Name))));
                string path1 = IoPath.Combine(Consts.BidEditPath, Consts.RespItemXmlFileName);
                // The reduced shared list is written to RespItemXmlFileName under the root name
                // "respItems".
                XmlSerializerHelper.SerializerToFile<List<RespItemInfo>>(Consts.ListRespItem, "respItems", path1);

                tlvFactor.SetObjects(list);

                if (FactorChange != null)
                {
                    //更新响应点关联BidFileInfo
                    FactorChange();
                }
                BidFileIndexHelper.SetItemModifyTime(selectFile);
                BidFileIndexHelper.SetDocPropEncryptAttr(true);
                lagValue = "删除指标成功!";
                // 支持多语言
                if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    lagValue = LangHelperConsts.GetLangHelperInstance().GetValueByKey("RespFactorTips9", lagValue);
                }
                FrmMessage.ShowModal(lagValue);
            }
        }
        #endregion

        #region 切换选中项前重置选中状态
        /// <summary>
        /// Runs before the selection moves and sets IsSelected on the row being left to "false", so
        /// only the newly chosen row can show the highlighted delete icon. Returns true in every
        /// case, errors included.
        /// </summary>
        private bool tlvFactor_BeforeSelectedIndexChanged(object sender, object OlvHit)
        {
            try
            {
                if (tlvFactor.SelectedObject != null)
                {
                    if (tlvFactor.SelectedObject is RespItemInfo)
                    {
                        RespItemInfo respItem = tlvFactor.SelectedObject as RespItemInfo;
                        if (respItem != null)
                        {
                            respItem.IsSelected = "false";
                        }
                    }
                    else if (tlvFactor.SelectedObject is Evalmodels.Factor)
                    {
                        Evalmodels.Factor factor = tlvFactor.SelectedObject as Evalmodels.Factor;
                        if (factor != null)
                        {
                            factor.IsSelected = "false";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化节点是否选择属性失败", ex);
            }

            return true;
        }
        #endregion

        public Size CurrentMainFormSize { get; set; }

        public Point CurrentMainFormLocation { get; set; }

        #region 修改响应点
        /// <summary>
        /// 修改响应点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvFactor_ItemActivate(object sender, EventArgs e)
        {
            // Only response point rows open an edit, and only after a click in column 0 has set
            // isClickFirstColumn. At that point the name column is made editable and editing
            // starts in column 0 of the selected row.
            if (tlvFactor.SelectedObject == null)
            {
                return;
            }

            if (!(tlvFactor.SelectedObject is RespItemInfo))
            {
                return;
            }

            if (isClickFirstColumn)
            {
                this.olvColFactorName.IsEditable = true;
                OLVListItem item = (OLVListItem)tlvFactor.Items[tlvFactor.SelectedIndex];
                this.tlvFactor.StartCellEdit(item, 0);
            }

        }

        /// <summary>
        /// When an edit is committed and the trimmed name differs, the tree shows the new name and
        /// list is written to EvaluationFactors + FileId + ".xml". Every shared entry with the same
        /// id takes the name, the shared list is saved, and FactorChange is raised. For a point
        /// named "A", typing " A " trims to "A", so nothing is saved.
        /// </summary>
        private void tlvFactor_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            if (e.Cancel)
            {
                return;
            }
            OLVListItem item = (OLVListItem)tlvFactor.Items[tlvFactor.SelectedIndex];
            if (item.RowObject is RespItemInfo)
            {
                RespItemInfo rii = item.RowObject as RespItemInfo;
                if (rii.Name != e.NewValue.ToString().Trim())
                {
                    rii.Name = e.NewValue.ToString().Trim();
                    tlvFactor.RefreshObject(item.RowObject);

                    string path = IoPath.Combine(Consts.BidEditPath, "EvaluationFactors" + FileId + ".xml");
                    XmlSerializerHelper.SerializerToFile<List<Evalmodels.Factor>>(list, path);


                    foreach (RespItemInfo riItem in Consts.ListRespItem)
                    {
                        if (riItem.Id == rii.Id)
                        {
                            riItem.Name = rii.Name;
                        }
                    }
                    efh.SaveRespItemList(Consts.ListRespItem);
                    BidFileIndexHelper.SetItemModifyTime(selectFile);
                    BidFileIndexHelper.SetDocPropEncryptAttr(true);

                    if (FactorChange != null)
                    {
                        //更新响应点关联BidFileInfo
                        FactorChange();
                    }
                }
            }
        }

        /// <summary>
        /// Refuses a trimmed name that equals the name of another point under the same factor by
        /// setting e.Cancel after a message. The point itself is skipped in the loop, so keeping
        /// its own name passes.
        /// </summary>
        private void tlvFactor_CellEditValidating(object sender, CellEditEventArgs e)
        {
            OLVListItem item = (OLVListItem)tlvFactor.Items[tlvFactor.SelectedIndex];
            if (item.RowObject is RespItemInfo)
            {
                RespItemInfo rii = item.RowObject as RespItemInfo;
                if (rii.Name != e.NewValue.ToString().Trim())
                {
                    //修改后不能出现名称相同的响应点
                    Evalmodels.Factor temp = FindItemByEvalId(list, rii.EvalFactorId);
                    if (temp != null)
                    {
                        foreach (RespItemInfo r in temp.RespItemsList)
                        {
                            if (r.Id == rii.Id)
                            {
                                continue;
                            }
                            else
                            {
                                if (r.Name == e.NewValue.ToString().Trim() && r.EvalFactorId == rii.EvalFactorId)
                                {
                                    lagValue = "该指标下已存在名称相同的响应项!";
                                    // 支持多语言
                                    if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                                    {
                                        lagValue = LangHelperConsts.GetLangHelperInstance().GetValueByKey("RespFactorTips10", lagValue);
                                    }
                                    FrmMessage.ShowModal(lagValue);
                                    e.Cancel = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds a factor by the same key used for EvalFactorId (Code, or Id when Code is empty).
        /// Returns the first match, or null.
        /// </summary>
        private Evalmodels.Factor FindItemByEvalId(List<Evalmodels.Factor> list, string evalId)
        {
            foreach (Evalmodels.Factor f in list)
            {
                string thisId = string.IsNullOrEmpty(f.Code) ? f.Id : f.Code;
                if (thisId == evalId)
                {
                    return f;
                }
            }
            return null;
        }
        #endregion

        #region 处理指标检查说明,使用toolTip
        /// <summary>
        /// Estimates the memo width as its character count times the font size. The name and memo
        /// are shown as a 3-second tooltip only when that estimate exceeds the label width. E.g. a
        /// 30-character memo at size 12 gives 360, more than the 338-pixel label, so the tooltip
        /// appears.
        /// </summary>
        private void txtMemo_MouseEnter(object sender, EventArgs e)
        {
            if (tlvFactor.SelectedItem != null)
            {
                if (tlvFactor.SelectedObject is Evalmodels.Factor)
                {
                    Evalmodels.Factor f = (Evalmodels.Factor)tlvFactor.SelectedObject;
                    var tipsValue = f.Name + "评审方法:" + Environment.NewLine + f.Memo;
                    double areaValue = (string.IsNullOrEmpty(f.Memo) ? 0 : f.Memo.ToString().Length) * this.txtMemo.Font.Size;
                    if (areaValue > this.txtMemo.Width)
                    {
                        toolTip1.Show(tipsValue, txtMemo, 3000);
                    }
                    else
                    {
                        toolTip1.Hide(txtMemo);
                    }
                }
            }
        }

        private void txtMemo_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.Hide(txtMemo);
        }
        #endregion

        /// <summary>
        /// Keeps the memo panel and the search control from showing at the same time.
        /// </summary>
        private void ctrlFactorToSearch1_VisibleChanged(object sender, EventArgs e)
        {
            panel3.Visible = !ctrlFactorToSearch1.Visible;
        }

        /// <summary>
        /// Stores the factor in the factor field and marks it selected. Here the memo shows the
        /// review-method label with the memo, or only the factor's name when it has no memo.
        /// Selecting a response point leaves the memo unchanged.
        /// </summary>
        private void tlvFactor_SelectionChanged(object sender, EventArgs e)
        {
            //获取说明信息
            if (tlvFactor.SelectedObject is Evalmodels.Factor)
            {
                Evalmodels.Factor f = tlvFactor.SelectedObject as Evalmodels.Factor;
                factor = f;
                f.IsSelected = "true";
                txtMemo.Text = string.Empty;
                if (f != null)
                {
                    if (!string.IsNullOrEmpty(f.Memo))
                    {
                        var value = "评审方法:" + Environment.NewLine + f.Memo;
                        txtMemo.Text = value;
                    }
                    else
                    {
                        string value = f.Name;
                        txtMemo.Text = value;
                    }
                }
            }
        }

        /// <summary>
        /// 单元格提示显示单元格文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvFactor_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            // The tooltip shows the cell's displayed text, so a cell cut off by its width can be
            // read in full.
            if (e.SubItem != null)
            {
                e.Text = e.SubItem.Text;
            }
        }

        #region 组件设计器生成的代码
        private System.Windows.Forms.Panel panel1;
        private ObjectListViewEx.TreeListView tlvFactor;
        private ObjectListViewEx.OLVColumn olvColFactorName;
        private ObjectListViewEx.OLVColumn olvColBind;
        private ObjectListViewEx.TreeRendererEx treeRendererFactor;
        private System.Windows.Forms.ImageList imgListBind;
        private ObjectListViewEx.OLVColumn olvColDel;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.Panel panel3;
        private Comm.Controls.VCL.PanelRound panelRound1;
        private System.Windows.Forms.Label txtMemo;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label labStandText;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private WELRITEC.BidFileBaseData.Controls.CtrlButton ctrlButton1;
        public CtrlFactorToSearch ctrlFactorToSearch1;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a top panel with the bind button wired to pnlRespFactor_Click, the
        /// tree with its three columns and event handlers filling the middle, and a bottom panel
        /// with the caption and memo label. The hidden search control is added first, so it sits in
        /// front of the tree when shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlFactorAndResp));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ctrlButton1 = new WELRITEC.BidFileBaseData.Controls.CtrlButton();
            this.tlvFactor = new ObjectListViewEx.TreeListView();
            this.olvColFactorName = new ObjectListViewEx.OLVColumn();
            this.olvColBind = new ObjectListViewEx.OLVColumn();
            this.olvColDel = new ObjectListViewEx.OLVColumn();
            this.treeRendererFactor = new ObjectListViewEx.TreeRendererEx();
            this.imgListBind = new System.Windows.Forms.ImageList(this.components);
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelRound1 = new Comm.Controls.VCL.PanelRound();
            this.txtMemo = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.labStandText = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ctrlFactorToSearch1 = new CtrlFactorToSearch();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlvFactor)).BeginInit();
            this.panel3.SuspendLayout();
            this.panelRound1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ctrlButton1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(347, 51);
            this.panel1.TabIndex = 5;
            // 
            // ctrlButton1
            // 
            this.ctrlButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.ctrlButton1.BackColor = System.Drawing.Color.Transparent;
            this.ctrlButton1.BtnText = "绑定评审指标";
            this.ctrlButton1.ButtonEnabled = true;
            this.ctrlButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlButton1.IsCenterBlank = true;
            this.ctrlButton1.IsShowPullDown = false;
            this.ctrlButton1.Location = new System.Drawing.Point(120, 11);
            this.ctrlButton1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlButton1.Name = "ctrlButton1";
            this.ctrlButton1.Size = new System.Drawing.Size(116, 30);
            this.ctrlButton1.TabIndex = 28;
            this.ctrlButton1.ButtonClick += new System.EventHandler(this.pnlRespFactor_Click);
            // 
            // tlvFactor
            // 
            this.tlvFactor.AllColumns.Add(this.olvColFactorName);
            this.tlvFactor.AllColumns.Add(this.olvColBind);
            this.tlvFactor.AllColumns.Add(this.olvColDel);
            this.tlvFactor.AllowSelectNullItem = false;
            this.tlvFactor.BackColor = System.Drawing.Color.White;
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
            this.tlvFactor.GridLineStyle.LineDashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
            this.tlvFactor.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlvFactor.HideSelection = false;
            this.tlvFactor.Location = new System.Drawing.Point(0, 51);
            this.tlvFactor.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.tlvFactor.Name = "tlvFactor";
            this.tlvFactor.RowHeight = 30;
            this.tlvFactor.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.tlvFactor.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tlvFactor.ShowGroups = false;
            this.tlvFactor.Size = new System.Drawing.Size(347, 546);
            this.tlvFactor.TabIndex = 6;
            this.tlvFactor.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.tlvFactor.UseCellFormatEvents = true;
            this.tlvFactor.UseCompatibleStateImageBehavior = false;
            this.tlvFactor.View = System.Windows.Forms.View.Details;
            this.tlvFactor.VirtualMode = true;
            this.tlvFactor.CellEditFinishing += new ObjectListViewEx.CellEditEventHandler(this.tlvFactor_CellEditFinishing);
            this.tlvFactor.CellEditValidating += new ObjectListViewEx.CellEditEventHandler(this.tlvFactor_CellEditValidating);
            this.tlvFactor.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.tlvFactor_CellClick);
            this.tlvFactor.CellToolTipShowing += new System.EventHandler<ObjectListViewEx.ToolTipShowingEventArgs>(this.tlvFactor_CellToolTipShowing);
            this.tlvFactor.SelectionChanged += new System.EventHandler(this.tlvFactor_SelectionChanged);
            this.tlvFactor.BeforeSelectedIndexChanged += new ObjectListViewEx.ObjectListView.BeforeSelectedIndexChangeEventHandler(this.tlvFactor_BeforeSelectedIndexChanged);
            this.tlvFactor.ItemActivate += new System.EventHandler(this.tlvFactor_ItemActivate);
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
            this.olvColBind.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            // 
            // olvColDel
            // 
            this.olvColDel.ForeColor = System.Drawing.Color.Empty;
            this.olvColDel.Width = 20;
            // 
            // treeRendererFactor
            // 
            this.treeRendererFactor.FillTwoBackColor = true;
            this.treeRendererFactor.IsShowGlyphs = false;
            this.treeRendererFactor.IsShowLines = false;
            this.treeRendererFactor.LittleRectangleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.treeRendererFactor.LittleRectangleWidth = 5;
            this.treeRendererFactor.Offset = new System.Drawing.Size(3, 0);
            this.treeRendererFactor.UseTriangles = false;
            // 
            // imgListBind
            // 
            this.imgListBind.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListBind.ImageStream")));
            this.imgListBind.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListBind.Images.SetKeyName(0, "Bind.png");
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "Prohibit.png");
            this.imgList.Images.SetKeyName(1, "TreeCategory.png");
            this.imgList.Images.SetKeyName(2, "TopCategory.png");
            this.imgList.Images.SetKeyName(3, "NoBand.png");
            this.imgList.Images.SetKeyName(4, "点.png");
            this.imgList.Images.SetKeyName(5, "Binded.png");
            this.imgList.Images.SetKeyName(6, "Location.png");
            this.imgList.Images.SetKeyName(7, "delBind.png");
            this.imgList.Images.SetKeyName(8, "delBind_s.png");
            this.imgList.Images.SetKeyName(9, "Bind.png");
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panelRound1);
            this.panel3.Controls.Add(this.panelEx1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 597);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(347, 137);
            this.panel3.TabIndex = 7;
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
            this.panelRound1.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(242)))));
            this.panelRound1.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.panelRound1.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panelRound1.Size = new System.Drawing.Size(347, 97);
            this.panelRound1.TabIndex = 2;
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = System.Drawing.Color.Transparent;
            this.txtMemo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtMemo.Location = new System.Drawing.Point(6, 4);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(338, 86);
            this.txtMemo.TabIndex = 0;
            this.txtMemo.MouseEnter += new System.EventHandler(this.txtMemo_MouseEnter);
            this.txtMemo.MouseLeave += new System.EventHandler(this.txtMemo_MouseLeave);
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(242)))));
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.labStandText);
            this.panelEx1.Controls.Add(this.pictureBox1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(347, 40);
            this.panelEx1.TabIndex = 1;
            // 
            // labStandText
            // 
            this.labStandText.AutoSize = true;
            this.labStandText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labStandText.Location = new System.Drawing.Point(36, 11);
            this.labStandText.Name = "labStandText";
            this.labStandText.Size = new System.Drawing.Size(121, 20);
            this.labStandText.TabIndex = 1;
            this.labStandText.Text = "当前指标评审标准";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = Properties.Resources.CurrentFactorStandard;
            this.pictureBox1.Location = new System.Drawing.Point(14, 15);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // ctrlFactorToSearch1
            // 
            this.ctrlFactorToSearch1.BackColor = System.Drawing.Color.White;
            this.ctrlFactorToSearch1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlFactorToSearch1.Location = new System.Drawing.Point(31, 43);
            this.ctrlFactorToSearch1.Name = "ctrlFactorToSearch1";
            this.ctrlFactorToSearch1.Size = new System.Drawing.Size(265, 479);
            this.ctrlFactorToSearch1.TabIndex = 8;
            this.ctrlFactorToSearch1.Visible = false;
            this.ctrlFactorToSearch1.VisibleChanged += new System.EventHandler(this.ctrlFactorToSearch1_VisibleChanged);
            // 
            // CtrlFactorAndResp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ctrlFactorToSearch1);
            this.Controls.Add(this.tlvFactor);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlFactorAndResp";
            this.Size = new System.Drawing.Size(347, 734);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlvFactor)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panelRound1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
