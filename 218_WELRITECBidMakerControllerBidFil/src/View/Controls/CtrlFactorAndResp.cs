/*
 * Shows the evaluation factors bound to one bid file index node as a tree, with each factor's
 * response points as its children, and lets the user bind, locate, rename and delete those points.
 * InitFactor loads the project response list into Consts.ListRespItem and the node's factors into
 * list, then installs the tree and column getters. Binding starts either from the bind button,
 * which opens ctrlFactorToSearch1 and receives the chosen factor through SelectedFactor, or from a
 * click on column 1 of a factor row. Both paths build a RespItemInfo from selectFile, check it
 * with BeforeBand and store it with SaveBand, which writes the factor list and the shared response
 * list. Deletions and renames update the same two stores and raise FactorChange. The host supplies
 * the current PDF page through CurrentFilePageNum and jumps to a page through ShowFileByRespItem.
 */
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BaseModel.EvaluationFactors;
using System.IO;
using WELRITEC.EvaluationFactorsModels;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.BidFileBaseData;
using WELRITEC.Internationalized;
using Comm.Library.Log;
using Comm.Controls.VCL;
using WELRITEC.EditorPlugins;
using WELRITEC.BidMakerController.BidFileBuilder.Common;
using System.Drawing;
using WELRITEC.FrmMessageBox;
namespace WELRITEC.BidMakerController.BidFileBuilder.View.Controls
{
    public partial class CtrlFactorAndResp : UserControl
    {
        /// <summary>
        /// Reads and saves factors and response items. It stays null until InitFactor runs or
        /// BeforeBand creates it, and DelResp and the rename handler use it without creating it.
        /// </summary>
        private EvalFactorHelper efh = null;
        /// <summary>
        /// The index node whose factors are shown. Each new response point copies its FileId, Name
        /// and FileName from it, and the save paths build file names from its FileId.
        /// </summary>
        public BidFileIndexItem selectFile = null;

        /// <summary>
        /// The factor chosen in the search list. pnlRespFactor_Click clears it before the list
        /// opens and SelectedFactor sets it.
        /// </summary>
        Factor factor = null;

        /// <summary>
        /// The top-level rows of the tree, which are the factors of selectFile. It is saved whole
        /// on every change, and its objects are the same ones the tree displays, so edits to them
        /// appear after a refresh.
        /// </summary>
        List<Factor> list = null;
        public CtrlFactorAndResp()
        {
            InitializeComponent();
            list = new List<Factor>();
            this.tlvFactor.TreeColumnRenderer = this.treeRendererFactor;
            this.treeRendererFactor.IsShowLines = false;

            // Lookup keys are the control name plus the child name; with the designer name this
            // gives "CtrlFactorAndResp_ctrlButton1". The designer text is passed as the fallback
            // value.
            if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
            {
                this.ctrlButton1.BtnText = LangHelperConsts.GetLangHelperInstance().GetValueByKey(this.Name+ "_" + "ctrlButton1", this.ctrlButton1.BtnText);
                this.labStandText.Text = (LangHelperConsts.GetLangHelperInstance().GetValueByKey(this.Name+ "_" + "labStandText", this.labStandText.Text));
            }

        }

        /// <summary>
        /// 初始化指标
        /// </summary>
        public void InitFactor()
        {
            efh = EvalFactorHelper.Instance();
            // The shared response list is replaced by the stored one, so bindings held in memory
            // from an earlier node give way to what efh reads.
            Consts.ListRespItem = new List<RespItemInfo>();
            Consts.ListRespItem = efh.ReadRespItemList("");

            // The getters are installed before SetObjects so the tree can ask for children and
            // cell values as soon as objects arrive, and ExpandAll can then open every factor that
            // has points.
            SetupTree();
            SetupColumn();

            // GetFactors supplies the factors bound to selectFile, and this list becomes the
            // tree's top level.
            list = efh.GetFactors(selectFile);
            this.tlvFactor.SetObjects(list);
            this.tlvFactor.ExpandAll();
        }
        /// <summary>
        /// Installs the delete renderer and the image and text getters. It runs again after a
        /// factor is added, and each assignment replaces the delegate set before.
        /// </summary>
        private void SetupColumn()
        {
            //设置olvDel列
            try
            {
                // Maps the OperTypes values returned by the olvColDel AspectGetter to icons:
                // Delete for an ordinary row and Delete_s for the row marked selected.
                FlagRendererEx flagRendererEx = new FlagRendererEx();
                flagRendererEx.Add(OperTypes.Delete, Properties.Resources.delBind, "", System.Drawing.Color.Black);

                //删除点击样式
                flagRendererEx.Add(OperTypes.Delete_s, Properties.Resources.delBind_s, "", System.Drawing.Color.Black);
                this.olvColDel.Renderer = flagRendererEx;




                //设置tree单元格的图片
                olvColFactorName.ImageGetter = (object x) =>
                {
                    if (x is Factor)
                    {
                        Factor f = (Factor)x;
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



                //设置tree单元格的显示内容
                olvColFactorName.AspectGetter = (object x) =>
                {

                        if (x is Factor)
                        {
                            Factor i = (Factor)x;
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

                //设置olvBind列 绑定图片
                olvColBind.ImageGetter = (object x) =>
                {
                    if (x is Factor)
                    {
                        Factor f = (Factor)x;
                        if (f.IsNeed == "01")
                        {
                            return null;
                        }
                    }
                    if (x is RespItemInfo)
                    {
                        return null;
                    }
                    return imgListBind.Images["Bind.png"];
                };

                //设置olvBind列 绑定文本
                olvColBind.AspectGetter = (object x) =>
                {
                    if (x is Factor)
                    {
                        Factor f = (Factor)x;
                        if (f.IsNeed == "01")
                        {
                            return "无需绑定";
                        }
                        else
                            return "绑定";
                    }
                    else if (x is RespItemInfo)
                    {
                        RespItemInfo m = (RespItemInfo)x;

                        // The extension is lowercased so that ".PDF" and ".pdf" both count as a
                        // PDF.
                        if (System.IO.Path.GetExtension(m.FileName).ToLower() == ".pdf")
                        {
                            return "第" + m.PageNumber + "页";

                        }
                        else
                        {
                            return "查看";
                        }
                    }
                    else
                        return null;

                };

                //设置olvDel列 删除图片
                olvColDel.AspectGetter = (object x) =>
                {
                    if (x is RespItemInfo)
                    {
                        RespItemInfo i = (RespItemInfo)x;
                        if (!string.IsNullOrEmpty(i.IsSelected) && i.IsSelected == "true")
                        {
                            return OperTypes.Delete_s;
                        }
                        else
                        {
                            return OperTypes.Delete;
                        }
                    }
                    else if (x is Factor)
                    {
                        Factor m = x as Factor;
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
                MessageBox.Show("Test");
            }

        }
        private void SetupTree()
        {
            NodeCanExpand();
        }


        private void NodeCanExpand()
        {
            // Only factors with a non-empty RespItemsList can expand, so response points are
            // always leaves. An exception is logged and the node is treated as not expandable.
            tlvFactor.CanExpandGetter = (object x) =>
            {
                try
                {
                    if (x is Factor)
                    {
                        Factor f = x as Factor;

                        if (f.RespItemsList != null && f.RespItemsList.Count > 0)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("指标是否可以展开失败", ex);
                    return false;
                }
            };

            // Returns a fresh list of the factor's points for a factor that has points, and null
            // for any other row.
            tlvFactor.ChildrenGetter = (object x) =>
            {
                try
                {
                    if (x is Factor)
                    {
                        Factor f = x as Factor;

                        if (f.RespItemsList != null && f.RespItemsList.Count > 0)
                        {
                            return this.GetAllRespItemList(f);
                        }
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("指标获取子节点失败", ex);
                    return null;
                }
            };
        }

        /// <summary>
        /// Copies the references into a new list, so the tree holds its own list of the same
        /// RespItemInfo objects. A later change to factor.RespItemsList shows only after the row is
        /// refreshed.
        /// </summary>
        private List<RespItemInfo> GetAllRespItemList(Factor factor)
        {
            List<RespItemInfo> listRespItemInfo = new List<RespItemInfo>();
            foreach (RespItemInfo item in factor.RespItemsList)
            {
                listRespItemInfo.Add(item);
            }
            return listRespItemInfo;
        }

        /// <summary>
        /// A shared message buffer: each path writes the Chinese default and then replaces it with
        /// the localized value when a language is supported.
        /// </summary>
        string lagValue = "";
        /// <summary>
        /// The handler for the bind button. It requires a selected node, a non-empty FileId and a
        /// node type that accepts bindings, and only then opens the factor search overlay.
        /// </summary>
        private void pnlRespFactor_Click(object sender, EventArgs e)
        {
            if (selectFile == null)
            {
                lagValue = "请先选择节点再进行指标绑定操作!";

                if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    lagValue = (LangHelperConsts.GetLangHelperInstance().GetValueByKey("RespFactorTips1", lagValue));
                }
                FrmMessage.ShowModal(lagValue);
                return;
            }
            if (string.IsNullOrEmpty(selectFile.FileId))
            {
                lagValue = "请先导入文件后再进行指标绑定操作!";

                if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    lagValue = (LangHelperConsts.GetLangHelperInstance().GetValueByKey("RespFactorTips2", lagValue));
                }
                FrmMessage.ShowModal(lagValue);
                return;
            }

            // When the node type cannot take bindings, the same default text is shown as for a
            // missing file, but under its own localization key, RespFactorTips3.
            bool isCan = GetThisItemCanRespItem(selectFile);
            if (isCan == false)
            {
                lagValue = "请先导入文件后再进行指标绑定操作!";

                if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    lagValue = (LangHelperConsts.GetLangHelperInstance().GetValueByKey("RespFactorTips3", lagValue));
                }
                FrmMessage.ShowModal(lagValue);
                return;
            }

            // Cleared so that a choice left over from an earlier search cannot be reused.
            factor = null;
            //显示指标查找列表
            ctrlFactorToSearch1.Visible = true;
            // Unsubscribing first keeps exactly one handler attached. Without it, each click would
            // add another subscription and SelectedFactor would run once for each of them.
            ctrlFactorToSearch1.SelectedFactor -= new CtrlFactorToSearch.SelectedFactorHandle(SelectedFactor);
            ctrlFactorToSearch1.SelectedFactor += new CtrlFactorToSearch.SelectedFactorHandle(SelectedFactor);
            ctrlFactorToSearch1.InitData();
            // The overlay is centred under the button. With a control width of 347 it gets width
            // 341, and with the button at Left 120 and Width 116 its centre is 178, so Left = 178
            // - 170 - 5 = 3.
            ctrlFactorToSearch1.Width = this.Width - 6;
            ctrlFactorToSearch1.Left = ctrlButton1.Left+ ctrlButton1.Width / 2 - ctrlFactorToSearch1.Width / 2-5;
            // The standard panel is hidden while the overlay is open, and
            // ctrlFactorToSearch1_VisibleChanged keeps the two opposite afterwards.
            panel3.Visible = false;

        }

        /// <summary>
        /// 判断当前项的指标是否存在
        /// </summary>
        /// <param name="factor"></param>
        /// <returns></returns>
        private bool IsHasThisFactor(Factor factor)
        {
            // Matches by Code rather than by reference, so a Factor object from the search list
            // counts as present when its code is already listed.
            bool result = list.Find(x => x.Code == factor.Code) == null ? false : true;
            return result;
        }
        /// <summary>
        /// Rejects, in this order, root nodes, nodes whose FileId contains "AddOtherFile", bid
        /// price files, and bill nodes. Any other node can take bindings.
        /// </summary>
        private bool GetThisItemCanRespItem(BidFileIndexItem bidFileIndexItem)
        {
            if (bidFileIndexItem.IsRootNode)
            {
                return false;
            }

            if (!string.IsNullOrEmpty(bidFileIndexItem.FileId) && bidFileIndexItem.FileId.Contains("AddOtherFile"))
            {
                return false;
            }

            if (bidFileIndexItem.IsBidPriceFile && (!bidFileIndexItem.IsRootNode))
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
        /// The callback from the search overlay. It hides the overlay, selects the existing row
        /// when the factor is already listed, and otherwise builds a new response point and tries
        /// to bind it.
        /// </summary>
        private void SelectedFactor(Factor f)
        {
            ctrlFactorToSearch1.Visible = false;
            factor = f;

            if (factor != null)
            {

                if (IsHasThisFactor(factor))
                {
                    lagValue = "已经存在此指标项";

                    if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                    {
                        lagValue = (LangHelperConsts.GetLangHelperInstance().GetValueByKey("RespFactorTips4", lagValue));
                    }
                    FrmMessage.ShowModal(lagValue);
                    // Selects the row already in the list so the user sees where the factor is.
                    tlvFactor.SelectedObject = list.Find(x => x.Code == factor.Code);
                }
                else
                {
                    //处理新增当前指标点操作
                    //已经存在相应的导入文件 
                    RespItemInfo rii = new RespItemInfo();
                    // The "N" format gives 32 hex digits without hyphens.
                    rii.Id = Guid.NewGuid().ToString("N");
                    rii.Name = (string)selectFile.Name;//激活节点名称
                    rii.EvalFactorId = factor.Code;
                    rii.FileId = selectFile.FileId;
                    // FileId and OriginalFileId both start as the node's file id.
                    rii.OriginalFileId = selectFile.FileId;
                    rii.FileName = (string)selectFile.FileName;
                    rii.IsNewRespItemInEditor = true;
                    // The channel becomes "EQ" for the enterprise qualification chapter. The
                    // "FtInput" check runs afterwards, so when both conditions hold the later
                    // value wins.
                    if (!string.IsNullOrEmpty(selectFile.ChapterType)
                      && (selectFile.ChapterType == Consts.EnterpriseQualificationNodeName))
                    {
                        rii.BandChannel = "EQ";
                    }
                    if (!string.IsNullOrEmpty(selectFile.FilePath) && selectFile.OperType == "02")
                    {
                        //绑定通道
                        //绑定软件填报内容
                        rii.BandChannel = "FtInput";
                    }
                    // The factor is added to list before SaveBand because SaveBand persists list,
                    // and the tree is reset so the new row exists for RefreshObject and Expand.
                    if (BeforeBand(rii, factor))
                    {
                        list.Add(factor);
                        SetupTree();
                        SetupColumn();
                        tlvFactor.SetObjects(list);

                        SaveBand(factor, rii);
                        // SaveBand adds the point only when the edited file exists on disk. If it
                        // did not, the factor is taken back out so no factor is left in the list
                        // without its point.
                        if (!factor.RespItemsList.Contains(rii))
                        {
                            list.Remove(factor);
                            tlvFactor.SetObjects(list);
                        }


                    }
                    // Reached whether or not the binding succeeded, so the standard panel always
                    // returns after a new factor is chosen.
                    panel3.Visible = true;
                }
            }
        }

        /// <summary>
        /// For a response point, a click marks it selected, jumps to its PDF page, flags column 0
        /// for renaming and offers deletion on column 2. For a factor, a click shows its memo,
        /// toggles its children, binds on column 1 or deletes on column 2.
        /// </summary>
        private void tlvFactor_CellClick(object sender, CellClickEventArgs e)
        {
            // Reset on every click, so tlvFactor_ItemActivate starts an edit only when the latest
            // click was on column 0 of a point.
            isClickFirstColumn = false;
            if (tlvFactor.SelectedItem == null)
            {
                return;
            }
            if (tlvFactor.SelectedObject is RespItemInfo)
            {
                RespItemInfo rii = (RespItemInfo)tlvFactor.SelectedObject;
                rii.IsSelected = "true";
                if (string.IsNullOrEmpty(rii.FileName))
                {
                    FrmMessage.ShowModal("未找到此响应点对应的文件!");
                    return;
                }
                if (System.IO.Path.GetExtension(rii.FileName).ToLower() == ".pdf")
                {
                    if (ShowFileByRespItem != null)
                    {
                        // PageNumber holds the page as text, for example "5", which BeforeBand
                        // stored for PDF files.
                        ShowFileByRespItem(Convert.ToInt32(rii.PageNumber));
                    }
                }
                if (e.ColumnIndex == 0)
                {
                    isClickFirstColumn = true;
                }
                if (e.ColumnIndex == 2)
                {
                    // Column 2 is olvColDel. The point is removed only when the dialog returns
                    // DialogResult.Yes.
                    if (DialogResult.Yes == FrmMessage.Show("是否删除此响应点?", "提示", FrmMessageType.OkCancel))
                    {
                        DelResp(rii);
                        // Returns at once because the point may no longer be in the tree after
                        // deletion.
                        return;
                    }
                }

            }
            if (tlvFactor.SelectedObject is Factor)
            {
                Factor f = (Factor)(tlvFactor.SelectedObject);
                f.IsSelected = "true";

                // Cleared first so that a factor without a Memo does not keep the text of the
                // previous factor.
                this.txtMemo.Text = string.Empty;
                if (f != null)
                {
                    if (!string.IsNullOrEmpty(f.Memo))
                    {
                        string memoMsg = f.Name + "评审方法:" + Environment.NewLine + f.Memo;
                        this.txtMemo.Text = memoMsg;
                    }
                }

                if (e != null)
                {
                    // A factor with child factors only toggles expansion and returns, so clicks on
                    // such parents never bind or delete.
                    if (f.HasChildFactor == true)
                    {
                        if (this.tlvFactor.IsExpanded(tlvFactor.SelectedObject))
                        {
                            this.tlvFactor.Collapse(tlvFactor.SelectedObject);
                        }
                        else
                        {
                            this.tlvFactor.Expand(tlvFactor.SelectedObject);
                        }
                        return;

                    }
                }

                if (selectFile == null || string.IsNullOrEmpty(selectFile.FileId))
                {
                    FrmMessage.ShowModal("请先选择文件！");
                    return;
                }

                // Attachment nodes cannot take bindings. The check reads the global flag
                // Consts.IsAttachmentItem rather than selectFile.
                if (Consts.IsAttachmentItem)
                {
                    FrmMessage.ShowModal(string.Format("{0}节点不支持绑定操作", Consts.AttachmentListTypeName));
                    return;
                }

                // Builds the point the same way as SelectedFactor, but the factor is already in
                // list, so nothing is added to or removed from the top level.
                if (e.ColumnIndex == 1)
                {
                    RespItemInfo rii = new RespItemInfo();
                    rii.Id = Guid.NewGuid().ToString("N");
                    rii.Name = (string)selectFile.Name;//激活节点名称
                    rii.EvalFactorId = f.Code;
                    rii.FileId = selectFile.FileId;
                    rii.OriginalFileId = selectFile.FileId;
                    rii.FileName = (string)selectFile.FileName;
                    rii.IsNewRespItemInEditor = true;
                    if (!string.IsNullOrEmpty(selectFile.ChapterType)
                      && (selectFile.ChapterType == Consts.EnterpriseQualificationNodeName))
                    {
                        rii.BandChannel = "EQ";
                    }
                    if (!string.IsNullOrEmpty(selectFile.FilePath)&&selectFile.OperType=="02")
                    {
                        //绑定通道
                        //绑定软件填报内容
                        rii.BandChannel = "FtInput";
                    }

                    //检验绑定是否合法
                    bool befor = BeforeBand(rii, f);
                    if (!befor)
                    {
                        return;

                    }
                    else
                    {
                        SaveBand(f, rii);
                    }
                }
                else if (e.ColumnIndex == 2)
                {
                    //删除指标
                    DelFactor(f);
                }
            }
        }


        /// <summary>
        /// 保存指标绑定
        /// </summary>
        /// <param name="f"></param>
        /// <param name="rii"></param>
        private void SaveBand(Factor f, RespItemInfo rii)
        {
            if (File.Exists(Path.Combine(Consts.BidEditPath, rii.FileId + Path.GetExtension(rii.FileName))))
            {
                //修改对应文件的修改时间
                //更新最后编辑时间
                BidFileIndexHelper.SetItemModifyTime(selectFile);
                BidFileIndexHelper.SetDocPropEncryptAttr(true);

                //添加评审响应点在项目内
                Consts.ListRespItem.Add(rii);


                // The point is added both to the shared project list and to the factor, and then
                // both stores are saved, so the factor file and the response file agree.
                f.RespItemsList.Add(rii);
                efh.SaveFactorList(selectFile.FileId, list);

                efh.SaveRespItemList(Consts.ListRespItem);


                // RefreshObject rebuilds the row so the getters pick up the new child and icon,
                // and Expand shows the new point.
                this.tlvFactor.RefreshObject(f);
                this.tlvFactor.Expand(f);
                if (FactorChange != null)
                {
                    FactorChange();
                }
            }
        }
        /// <summary>
        /// Checks a new binding and, for PDF files, fills in the page number. It shows a message
        /// and returns false when no page is available, when a required composite file is missing,
        /// when plugin data is unsaved, or when the same binding already exists.
        /// </summary>
        private bool BeforeBand(RespItemInfo rii, Factor f)
        {

            // With no CurrentFilePageNum handler the value stays -1 and is treated as no file
            // selected.
            int pageNum = -1;

            if (efh == null)
            {
                efh = EvalFactorHelper.Instance();
            }
            if (selectFile.FileExtName.ToLower() == ".pdf")
            {
                if (CurrentFilePageNum != null)
                {
                    pageNum = CurrentFilePageNum();
                }
                if (pageNum == -1)
                {
                    FrmMessage.ShowModal("请先选择文件!");
                    return false;
                }

                // For -2 the qualification and attached-table chapters first check their generated
                // files, and every -2 case then ends by asking for the preview page and returning
                // false.
                if (pageNum == -2)
                {
                    if (!string.IsNullOrEmpty(selectFile.ChapterType)
                       && (selectFile.ChapterType == Consts.EnterpriseQualificationNodeName))
                    {
                        if (!File.Exists(Path.Combine(Consts.BidEditPath, Consts.EQCompositeFileName)))
                        {
                            lagValue = "请先合成资质文件后，再绑定指标！";

                            if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                            {
                                lagValue = (LangHelperConsts.GetLangHelperInstance().GetValueByKey("RespFactorTips5", lagValue));
                            }
                            FrmMessage.ShowModal(lagValue);
                            return false;
                        }
                    }


                    if (!string.IsNullOrEmpty(selectFile.ChapterType)
                       && (selectFile.ChapterType == Consts.BidAttacedTableNodeName))
                    {
                        if (!File.Exists(Path.Combine(Consts.BidEditPath, Consts.BidAttachedFileName)))
                        {
                            lagValue = "请先附表附图文件后，再绑定指标！";

                            if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                            {
                                lagValue = (LangHelperConsts.GetLangHelperInstance().GetValueByKey("RespFactorTips6", lagValue));
                            }
                            FrmMessage.ShowModal(lagValue);
                            return false;
                        }
                    }

                    lagValue = "请将页面切换到预览页面，再进行绑定指标操作！";

                    if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                    {
                        lagValue = (LangHelperConsts.GetLangHelperInstance().GetValueByKey("RespFactorTips7", lagValue));
                    }
                    FrmMessage.ShowModal(lagValue);
                    return false;
                }

                //如果当前节点是文件选择器节点（或样例文件的文件节点）
                if (!string.IsNullOrEmpty(selectFile.FilePath) && selectFile.Editor != null)
                {
                    IPluginInterfaceBase plogin = (selectFile.Editor as IPluginInterfaceBase);
                    if (plogin != null)
                    {
                        string path = Path.Combine(Consts.BidEditPath, selectFile.FileId + ".xml");

                        if (plogin.IsChangeData() || !File.Exists(path))
                        {
                            FrmMessage.ShowModal("请先保存或导入数据后，再进行指标绑定操作！");
                            return false;
                        }
                    }
                }



                // The page is stored as text, so page 5 becomes "5" in both fields.
                rii.PageNumber = pageNum.ToString();

                rii.OriginalPageNum= pageNum.ToString();

            }
            else
            {
                // Non-PDF points get the marker Consts.NoPdfFileItem, and their PageNumber is left
                // unset.
                rii.OriginalPageNum = Consts.NoPdfFileItem;
            }

            // Ensured non-null because SaveBand adds to this list after the check.
            if (Consts.ListRespItem == null)
            {
                Consts.ListRespItem = new List<RespItemInfo>();
            }
            // Within a PDF the same factor, file and page count as a duplicate, so page 5 cannot
            // be bound twice while page 6 can. Outside a PDF, one binding per factor and file is
            // allowed.
            foreach (RespItemInfo item in f.RespItemsList)
            {
                if (selectFile.FileExtName.ToLower() == ".pdf")
                {
                    if (item.EvalFactorId == rii.EvalFactorId && item.PageNumber == rii.PageNumber && item.FileId == rii.FileId)
                    {
                        FrmMessage.ShowModal("已经添加过此绑定");
                        if (!tlvFactor.IsExpanded(tlvFactor.SelectedObject))
                        {
                            tlvFactor.Expand(tlvFactor.SelectedObject);
                        }
                        return false;
                    }
                }
                else
                {
                    if (item.EvalFactorId == rii.EvalFactorId && item.FileId == rii.FileId)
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
            return true;
        }
        /// <summary>
        /// Removes one response point. It finds the owning factor, drops the factor if that was its
        /// last point, removes the point from the shared list, saves both stores and deletes points
        /// with the same Id from the qualification and attached-table files.
        /// </summary>
        private void DelResp(RespItemInfo rii)
        {
            Factor f = this.FindItem(list, rii.Id);

            if (f == null)
            {
                return;
            }

            // Matches by Id, so the point is removed even when rii is a different object with the
            // same Id.
            f.RespItemsList.Remove(f.RespItemsList.Find(x => x.Id == rii.Id));

            bool shouldRefreash = false;
            // A factor leaves the list together with its last point, so the tree is reset rather
            // than refreshed, because that row no longer exists.
            if (f.RespItemsList == null || f.RespItemsList.Count <= 0)
            {
                shouldRefreash = true;
                list.Remove(f);
            }

            Consts.ListRespItem.Remove(Consts.ListRespItem.Find(x => x.Id == rii.Id));

            efh.SaveFactorList(selectFile.FileId, list);


            efh.SaveRespItemList(Consts.ListRespItem);


            #region 删除对应点
            // The same point Id is also removed from the two chapter-specific response files.
            BidFileIndexHelper.DelChildRespItem(rii.Id, "RespItemEQ.xml");//删除资质响应点
            BidFileIndexHelper.DelChildRespItem(rii.Id, "RespItemAT.xml");//删除附表附图响应点

            #endregion


            if (shouldRefreash)
            {
                this.tlvFactor.SetObjects(list);
                this.tlvFactor.SelectedObject = null;
            }
            else
            {
                this.tlvFactor.RefreshObject(f);
                this.tlvFactor.Expand(f);
            }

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
        /// Linear search that returns the first factor whose points contain respId, or null when
        /// none does.
        /// </summary>
        private Factor FindItem(List<Factor> list, string respId)
        {
            foreach (Factor f in list)
            {
                RespItemInfo foundItem = null;
                foreach (RespItemInfo rii in f.RespItemsList)
                {
                    if (rii.Id == respId)
                    {
                        foundItem = rii;
                        break;
                    }
                }
                if (foundItem != null)
                {
                    return f;
                }
            }
            return null;
        }

        /// <summary>
        /// Deletes a factor after confirmation. It removes the factor from list, writes the factor
        /// file directly, removes the matching project bindings from the shared list and writes
        /// that list with the root name "respItems".
        /// </summary>
        private void DelFactor(Factor f)
        {
            lagValue = "删除指标会一并删除此指标绑定的响应点，是否继续删除？";

            if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
            {
                lagValue = (LangHelperConsts.GetLangHelperInstance().GetValueByKey("RespFactorTips8", lagValue));
            }
            if (DialogResult.Yes == FrmMessage.Show(lagValue, "提示", FrmMessageType.OkCancel))
            {
                list.Remove(f);
                // For FileId "abc" this gives BidEditPath/EvaluationFactorsabc.xml, the same
                // pattern the rename handler writes to.
                string evaluationFactorsPath = System.IO.Path.Combine(Consts.BidEditPath, "EvaluationFactors" + selectFile.FileId + ".xml");
                XmlSerializerHelper.SerializerToFile<List<Factor>>(list, evaluationFactorsPath);

                string filName = string.Empty;
                // The loop keeps the name of the last index item whose type matches the mapped
                // type of the current node.
                foreach (var item in BidFileIndexHelper.BidFileIndexItemList)
                {
                    if (BidFileIndexHelper.ChangeBidFileIndexItemType(this.selectFile.Type).ToLower() == item.Type.ToLower())
                    {
                        filName = item.Name.Value;
                    }
                }
                // This removes project bindings whose factor code matches and that are either held
                // by the factor, or match the file name, ignoring case, with a binding name equal
                // to the current node's name, ignoring case, or the name of the index item of the
                // mapped type.
                Consts.ListRespItem.RemoveAll(x => x.EvalFactorId == f.Code && ((f.RespItemsList != null && f.RespItemsList.Any(r => r.Id == x.Id)) || (x.FileName.ToLower() == this.selectFile.FileName.Value.ToLower() && (string.Equals(this.selectFile.Name.Value, x.Name, StringComparison.OrdinalIgnoreCase) || filName == x.Name))));
                string respItemXmlPath = System.IO.Path.Combine(Consts.BidEditPath, Consts.RespItemXmlFileName);
                XmlSerializerHelper.SerializerToFile(Consts.ListRespItem, "respItems", respItemXmlPath);
                this.tlvFactor.SetObjects(list);
                if (FactorChange != null)
                {
                    FactorChange();
                }

                BidFileIndexHelper.SetItemModifyTime(selectFile);
                BidFileIndexHelper.SetDocPropEncryptAttr(true);

                lagValue=("删除指标成功!");
                if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    lagValue = (LangHelperConsts.GetLangHelperInstance().GetValueByKey("RespFactorTips9", lagValue));
                }
                FrmMessage.ShowModal(lagValue);
            }
        }
        /// <summary>
        /// Clears IsSelected on the row being left, so only the newly selected row shows the
        /// highlighted delete icon. The method returns true, which lets the change proceed, and
        /// logs any exception.
        /// </summary>
        private bool tlvFactor_BeforeSelectedIndexChanged(object sender, object OlvHit)
        {
            //初始化选中对象的选择状态
            try
            {
                if (tlvFactor.SelectedObject != null)
                {
                    if (tlvFactor.SelectedObject is RespItemInfo)
                    {
                        RespItemInfo rii = (tlvFactor.SelectedObject as RespItemInfo);
                        if (rii != null)
                        {
                            rii.IsSelected = "false";
                        }
                    }
                    else if (tlvFactor.SelectedObject is Factor)
                    {
                        Factor f = (tlvFactor.SelectedObject as Factor);
                        if (f != null)
                        {
                            f.IsSelected = "false";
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


        public Size CurrentMainFormSize { get; set; }

        public Point CurrentMainFormLocation { get; set; }


        /// <summary>
        /// Set by tlvFactor_CellClick when a response point is clicked in column 0, and read by
        /// tlvFactor_ItemActivate.
        /// </summary>
        bool isClickFirstColumn = false;

        /// <summary>
        /// Activating a response point after a click on column 0 starts an in-place edit of its
        /// name. Column 0 is made editable just before the edit starts.
        /// </summary>
        private void tlvFactor_ItemActivate(object sender, EventArgs e)
        {
            if (this.tlvFactor.SelectedObject == null)
            {
                return;
            }

            if (!(this.tlvFactor.SelectedObject is RespItemInfo))
            {
                return;
            }

            if (isClickFirstColumn)
            {
                this.olvColFactorName.IsEditable = true;
                OLVListItem item = (OLVListItem)this.tlvFactor.Items[this.tlvFactor.SelectedIndex];
                this.tlvFactor.StartCellEdit(item, 0);
            }

        }

        /// <summary>
        /// Trims the new value and, only when it differs from the current name, saves it to the
        /// point, to the factor file and to every shared entry with the same Id. Typing " Part A "
        /// over "Part A" therefore saves nothing.
        /// </summary>
        private void tlvFactor_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            if (e.Cancel)
            {
                return;
            }
            OLVListItem item = (OLVListItem)this.tlvFactor.Items[this.tlvFactor.SelectedIndex];
            if (item.RowObject is RespItemInfo)
            {
                RespItemInfo rii = item.RowObject as RespItemInfo;
                if (rii.Name != e.NewValue.ToString().Trim())
                {
                    rii.Name = e.NewValue.ToString().Trim();
                    this.tlvFactor.RefreshObject(item.RowObject);
                    //修改点的名称
                    string evaluationFactorsPath = System.IO.Path.Combine(Consts.BidEditPath, "EvaluationFactors" + selectFile.FileId + ".xml");
                    XmlSerializerHelper.SerializerToFile<List<Factor>>(list, evaluationFactorsPath);


                    // The shared list may hold separate objects with the same Id, so the name is
                    // copied by Id and not through the reference.
                    foreach (var r in Consts.ListRespItem)
                    {
                        if (r.Id == rii.Id)
                        {
                            r.Name = rii.Name;
                        }
                    }
                    efh.SaveRespItemList(Consts.ListRespItem);
                    BidFileIndexHelper.SetItemModifyTime(selectFile);
                    BidFileIndexHelper.SetDocPropEncryptAttr(true);
                    if (FactorChange != null)
                    {
                        FactorChange();
                    }

                }





            }
        }

        /// <summary>
        /// Cancels the edit when the trimmed name equals the name of another point under the same
        /// factor. The edited point itself is skipped by its Id.
        /// </summary>
        private void tlvFactor_CellEditValidating(object sender, CellEditEventArgs e)
        {
            OLVListItem item = (OLVListItem)this.tlvFactor.Items[this.tlvFactor.SelectedIndex];
            if (item.RowObject is RespItemInfo)
            {
                RespItemInfo rii = item.RowObject as RespItemInfo;
                if (rii.Name != e.NewValue.ToString().Trim())
                {
                    Factor f = FindItemByEvalId(list, rii.EvalFactorId);
                    if (f != null)
                    {
                        foreach (var r in f.RespItemsList)
                        {
                            if (r.Id == rii.Id)
                            {

                            }
                            else if (r.Name == e.NewValue.ToString().Trim() && r.EvalFactorId == rii.EvalFactorId)
                            {
                                lagValue = "该指标下已存在名称相同的响应项!";

                                if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                                {
                                    lagValue = (LangHelperConsts.GetLangHelperInstance().GetValueByKey("RespFactorTips10", lagValue));
                                }
                                FrmMessage.ShowModal(lagValue);
                                e.Cancel = true; break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first factor whose Code equals evalId, or null.
        /// </summary>
        private Factor FindItemByEvalId(List<Factor> list, string evalId)
        {
            foreach (var item in list)
            {
                if (item.Code == evalId)
                {
                    return item;
                }
            }
            return null;
        }

        private void txtMemo_MouseEnter(object sender, EventArgs e)
        {
            if (this.tlvFactor.SelectedItem != null)
            {
                if (this.tlvFactor.SelectedObject is Factor)
                {
                    Factor f = (Factor)(tlvFactor.SelectedObject);
                    string memoMsg = f.Name + "评审方法:" + Environment.NewLine + f.Memo;
                    // Estimates the text width as memo characters times font size. With size 12
                    // and width 338, a 30-character memo gives 360 and shows the tooltip for 3000
                    // ms, while a 20-character memo gives 240 and hides it.
                    double memoLength = (string.IsNullOrEmpty(f.Memo) ? 0 : f.Memo.ToString().Length) * this.txtMemo.Font.Size;
                    if (memoLength > txtMemo.Width)
                    {
                        toolTip1.Show(memoMsg, this.txtMemo, 3000);
                    }
                    else
                    {
                        toolTip1.Hide(this.txtMemo);
                    }
                }
            }
        }

        private void txtMemo_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.Hide(this.txtMemo);

        }

        /// <summary>
        /// Keeps the standard panel and the search overlay from being visible at the same time.
        /// </summary>
        private void ctrlFactorToSearch1_VisibleChanged(object sender, EventArgs e)
        {
            this.panel3.Visible = !this.ctrlFactorToSearch1.Visible;
        }

        /// <summary>
        /// The button's bounds in screen coordinates, for hit tests by the host.
        /// </summary>
        public Rectangle RFButtonRectangle
        {
            get {
                return this.ctrlButton1.RectangleToScreen(this.ctrlButton1.ClientRectangle);
            }
        }

        /// <summary>
        /// The overlay's bounds in screen coordinates.
        /// </summary>
        public Rectangle RFSearchRectangle
        {
            get
            {
                return this.ctrlFactorToSearch1.RectangleToScreen(ctrlFactorToSearch1.ClientRectangle);
            }
        }
        /// <summary>
        /// 定位按钮响应属性
        /// </summary>
        public FrmBidFileBuilderMain.CurrentFilePageNumHandle CurrentFilePageNum = null;
        /// <summary>
        ///点击响应点，定位属性
        /// </summary>
        public FrmBidFileBuilderMain.ShowFileByRespItemHandle ShowFileByRespItem = null;
        /// <summary>
        /// 绑定指标后影响到文件的修改时间
        /// </summary>
        public FrmBidFileBuilderMain.FactorChangeHandle FactorChange = null;
        /// <summary>
        /// Values returned by the olvColDel AspectGetter and used as keys for the FlagRendererEx
        /// icons.
        /// </summary>
        public enum OperTypes
        {
            /// <summary>
            /// 删除
            /// </summary>
            Delete = 1,
            /// <summary>
            /// The value for the row whose IsSelected is "true", drawn with the delBind_s icon.
            /// </summary>
            Delete_s = 2,
        }
    }
}
