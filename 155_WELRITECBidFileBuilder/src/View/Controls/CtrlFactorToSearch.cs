/*
 * A tree list of evaluation factors with a text search, a memo pane for the selected factor, and a
 * "绑定" link that hands a copy of a chosen leaf factor to the SelectedFactor delegate. InitData
 * loads root and leaf factors from EvalFactorHelper, then installs the column and tree getters and
 * shows the roots expanded, all through the main form's ControlInvoke. Selection is tracked in
 * each Factor's IsSelected string, which is set to "true" on selection and reset to "false" by the
 * click and before-change handlers, and FormatCell and the image getter read it to colour and mark
 * rows. A search rebuilds a filtered copy of the tree and highlights the matched text.
 */
using Comm.Controls.VCL;
using Comm.Library.Log;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidFileBaseData;
using WELRITEC.BidFileBuilder.Common;
using WELRITEC.EvaluationFactorsModels;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.FrmMessageBox;
using WELRITEC.PluginHelper;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WELRITEC.BidFileBuilder.View.Controls
{
    /// <summary>
    /// 搜索指标
    /// </summary>
    public partial class CtrlFactorToSearch : UserControl
    {
        /// <summary>
        /// 指标标准操作权限
        /// </summary>
        [FlagsAttribute]
        public enum OperTypes
        {
            /// <summary>
            /// 可以选择
            /// </summary>
            ToSelect=1,

            /// <summary>
            /// 已选择
            /// </summary>
            Selected=2,

            /// <summary>
            /// 指标大项
            /// </summary>
            RootItem =4

        }

        /// <summary>
        /// Set in InitFactor before InitFactorTree queries it.
        /// </summary>
        private EvalFactorHelper efh = null;
        /// <summary>
        /// Root factors; the column getters match against it by Name, and an empty search restores
        /// it as the tree's content. Stays null if the helper returned null.
        /// </summary>
        private List<Factor> listRoot = null;
        /// <summary>
        /// Leaf factors loaded with the roots; they are given to SetObjects only until Roots
        /// replaces them.
        /// </summary>
        private List<Factor> listAllLeafFactor = null;
        private List<Factor> listAll = null;
        List<Factor> allLeafFactorList = new List<Factor>();
        private List<Factor> alreadyRespList = new List<Factor>(); //当前已绑定的指标列表

        /// <summary>
        /// 当前文档的页数
        /// </summary>
        public FrmBidFileBuilderMain.CurrentFilePageNumHandle CurrentFilePageNum = null; 

        bool isMouseLeftButton = true;

        /// <summary>
        /// 上一次选择的元素，出于回复颜色的需要
        /// </summary>
        Factor fPrevSelect = null;


        /// <summary>
        /// 选择列表选项时
        /// </summary>
        /// <param name="f"></param>
        public delegate void SelectedFactorHandle(Factor f);


        /// <summary>
        /// Receives a deep copy of an activated leaf factor; when null, activation only resets the
        /// flag and starts the edit.
        /// </summary>
        public SelectedFactorHandle SelectedFactor = null;

        public CtrlFactorToSearch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化指标
        /// </summary>
        public void InitData()
        {
            // Only delegates to InitFactor.
            InitFactor();          
        }

        /// <summary>
        /// 初始化指标
        /// </summary>
        public void InitFactor()
        {
           
            //初始化评审因素
            tlvFactor.TreeColumnRenderer = treeRendererFactor;
            // Overrides the designer's IsShowGlyphs = true after the renderer is attached.
            treeRendererFactor.IsShowGlyphs = false;
            efh = EvalFactorHelper.Instance();
            InitFactorTree();
            // Created after the tree is built; Recursion fills it, together with
            // allLeafFactorList.
            listAll = new List<Factor>();

            if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
            {                
                // Passes the current designer text along with the key.
                labStandText.Text = LangHelperConsts.GetLangHelperInstance().GetValueByKey("CtrlFactorToSearch_labStandText", labStandText.Text);
            }  
        }

        private void InitFactorTree()
        {
            // Flags from the parameter strings: e.g. ParamMakeType "0103" gives isTechnology true
            // but isPriceIsNotOnlyFactor false; only exactly "03" makes both true.
            bool isTechnology = BidFileBaseData.Consts.ParamMakeType.Contains("03");
            bool hasbill = BidFileBaseData.Consts.HasBill.Equals("01");
            bool isPriceIsNotOnlyFactor = BidFileBaseData.Consts.ParamMakeType.Equals("03");

            listRoot = efh.GetAllRootFactors(isTechnology, hasbill, isPriceIsNotOnlyFactor);
            listAllLeafFactor = efh.GetAllFinalFactor(isTechnology, hasbill, isPriceIsNotOnlyFactor);

            // If either query returned null the tree is left empty.
            if (listAllLeafFactor != null && listRoot != null)
            {
                // Order matters: the getters must be installed before Roots is assigned so
                // children can be resolved for ExpandAll.
                BidFileMakerHelper.BidFileMakerMainForm.ControlInvoke(new MethodInvoker(() =>
                {
                    tlvFactor.SetObjects(listAllLeafFactor);
                    SetupColumn();
                    SetupTree();
                    tlvFactor.Roots = listRoot;
                    tlvFactor.ExpandAll();
                }));
            }
        }

        void SetupTree()
        {
            // Called from inside InitFactorTree's own ControlInvoke, so this is a nested
            // marshalled call.
            BidFileMakerHelper.BidFileMakerMainForm.ControlInvoke(new MethodInvoker(() => NodeCanExpand()));
        }

        /// <summary>
        /// 携带子节点
        /// </summary>
        protected void NodeCanExpand()
        {
            // Only a Factor with HasChildFactor can expand; an exception is logged and treated as
            // not expandable.
            tlvFactor.CanExpandGetter = delegate(object x)
            {
                try
                {
                    if (x is Factor)
                    {
                        Factor factor = x as Factor;
                        if (factor.HasChildFactor)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message, ex);
                    return false;
                }
            };
            // Returns ChildFactorList for parents and null for leaves, non-Factor objects or on an
            // exception.
            tlvFactor.ChildrenGetter = delegate(object x)
            {
                try
                {
                    if (x is Factor)
                    {
                        Factor factor = x as Factor;
                        if (factor.HasChildFactor)
                        {
                            return factor.ChildFactorList;
                        }
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message, ex);
                    return null;
                }
            };
        }

        void SetupColumn()
        {
            //指标名字
            olvColFactorName.ImageGetter = delegate (object x)
            {
                // Roots (any factor whose Name equals a root's Name) and parents get
                // NotImportFile; a leaf whose IsSelected is "true", compared case-insensitively,
                // gets FactorToSelect_s; other leaves get FactorToSelect.
                if (x is Factor)
                {
                    Factor model = (Factor)x;
                    //判断是否是根节点list[0]
                    if (listRoot.FirstOrDefault(m => m.Name == model.Name) != null)
                    {
                        return imgList.Images["NotImportFile.png"];
                    }
                    else if (model.HasChildFactor)
                    {
                        //包含子节点
                        return imgList.Images["NotImportFile.png"];
                    }
                    else if (!string.IsNullOrEmpty(model.IsSelected) && model.IsSelected.ToLower() == "true")
                    {
                        return imgList.Images["FactorToSelect_s.png"];
                    }
                    else return imgList.Images["FactorToSelect.png"];
                }
                else return null;
            };

            // Shows NameWithScore instead of the designer's AspectName "Name".
            olvColFactorName.AspectGetter = delegate (object x)
            {
                if (x is Factor)
                {
                    Factor model = (Factor)x;

                    return model.NameWithScore;
                }
                else return null;
            };

            //绑定
            olvBind.AspectGetter = delegate (object x)
            {
                // Only non-root leaves get the "绑定" text; CellOver shows the hand cursor only
                // where this text is non-empty.
                if (x is Factor)
                {
                    Factor model = (Factor)x;
                    //判断是否是根节点list[0]
                    if (listRoot.FirstOrDefault(m => m.Name == model.Name) != null)
                    {
                        return null;
                    }
                    else if (model.HasChildFactor)
                    {
                        //包含子节点
                        return null;
                    }
                    else return "绑定";
                }
                else return null;
            };
        }    

        /// <summary>
        /// Depth-first walk: each factor is added to listAll before its children and to
        /// allLeafFactorList after them, so both lists receive every node, parents included.
        /// </summary>
        void Recursion(List<Factor> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                listAll.Add(list[i]);
                if (list[i].HasChildFactor)
                {
                    Recursion(list[i].ChildFactorList);
                }
                allLeafFactorList.Add(list[i]);
            }
        }     

        private void txtSearchFactor_Enter(object sender, EventArgs e)
        {
            // Clears the box on focus, including any text typed earlier.
            txtSearchFactor.Text = "";
        }

        private void txtSearchFactor_Leave(object sender, EventArgs e)
        {
            // Restores the placeholder on leaving, replacing whatever was typed.
            txtSearchFactor.Text = "搜索指标";
            if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
            {
                txtSearchFactor.Text = LangHelperConsts.GetLangHelperInstance().GetValueByKey("CtrlFactorAndResp_ctrlButton1", txtSearchFactor.Text); 
            } 
        }
          
        /// <summary>
        /// Runs on item activation and from a click on column 1; resets the flag, notifies
        /// SelectedFactor only for nodes whose ChildFactorList is empty, then opens an edit on
        /// column 0 of the selected row.
        /// </summary>
        void tlvFactor_ItemActivate(object sender, EventArgs e)
        {
            if (tlvFactor.SelectedItem != null)
            {
                Factor model = tlvFactor.SelectedObject as Factor;
                if (model != null)
                {
                    model.IsSelected = "false";

                    //只有叶子节点才会加入
                    if (model.ChildFactorList.Count == 0)
                    {
                        //用于外部处理
                        if (SelectedFactor != null)
                        {
                            //为了防止修改事件源，必须复制出一个新的节点，然后剔除掉那些不用的条目
                            Factor factory = Factor.DeepCopyByReflect(model);
                            // The copy's response items and children are emptied so the receiver
                            // gets a bare factor and changes to it do not reach the tree's model.
                            factory.RespItemsList = new List<RespItemInfo>();
                            factory.ChildFactorList = new List<Factor>();

                            SelectedFactor.Invoke(factory);
                        }
                    }
                 
                    var row = (OLVListItem)tlvFactor.Items[tlvFactor.SelectedIndex];
                    this.tlvFactor.StartCellEdit(row, 0);
                }
            }
        }

        private void pnlSearch_Click(object sender, EventArgs e)
        {
            // Clears the flag of the selection before its row may be replaced by the new content.
            if (tlvFactor.SelectedObject != null)
            {
                ((Factor)tlvFactor.SelectedObject).IsSelected = "false";
            }
            //搜索指标
            string st = txtSearchFactor.Text.Trim();
            // Empty or whitespace text restores all roots and drops the highlight filter.
            if (string.IsNullOrEmpty(st))
            {
                tlvFactor.SetObjects(listRoot);
                tlvFactor.ExpandAll();
                tlvFactor.AdditionalFilter = null;
            }
            else
            {
                // Only third-level names are checked: e.g. searching "价格" under root A → child B →
                // grandchildren "价格分" and "工期" yields a copy of A holding a copy of B with "价格分"
                // appended; roots with no matching grandchild are dropped.
                List<Factor> factorList = new List<Factor>();
                //先查询

                foreach (Factor f in listRoot)
                {
                    bool fJudg = false;
                    Factor newf = Factor.DeepCopyByReflect(f);

                    foreach (Factor f2 in f.ChildFactorList)
                    {
                        bool f2Judg = false;
                        Factor newf2 = Factor.DeepCopyByReflect(f2);

                        foreach (Factor eachF3 in f2.ChildFactorList)
                        {
                            // String.Contains is ordinal and case-sensitive.
                            if (eachF3.Name.Value.Contains(st))
                            {
                                newf2.ChildFactorList.Add(eachF3);
                                f2Judg = true;
                            }
                        }

                        if (f2Judg)
                        {
                            newf.ChildFactorList.Add(newf2);
                            fJudg = true;
                        }
                    }
                    
                    if(fJudg)
                    {
                        factorList.Add(newf);
                    }
                }


                tlvFactor.SetObjects(factorList);
                tlvFactor.ExpandAll();
                // When nothing matched, the previous AdditionalFilter is left in place and the
                // empty message shows.
                if (tlvFactor.Items.Count > 0)
                {
                    var matchFilter = TextMatchFilter.Contains(tlvFactor, st);
                    // The highlight renderer is created once, bound to the filter of the first
                    // search that found rows; later searches only replace AdditionalFilter.
                    if (tlvFactor.DefaultRenderer == null)
                        tlvFactor.DefaultRenderer = new HighlightTextRenderer(matchFilter);
                    //高亮显示
                    tlvFactor.AdditionalFilter = matchFilter;
                }
            }
        }      

        private void txtSearchFactor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The handler ignores its arguments, so nulls are passed; AllowReturn is false in
                // the designer.
                pnlSearch_Click(null, null);
            }
        }

        private void tlvFactor_SelectionChanged(object sender, EventArgs e)
        {
            if (tlvFactor.SelectedObject is Factor)
            {
                Factor model = tlvFactor.SelectedObject as Factor;
                // Remembered so BeforeSelectedIndexChanged can clear this flag on the next change.
                fPrevSelect = model;

                // Makes FormatCell draw the name blue and the image getter pick the selected icon.
                model.IsSelected = "true";
                txtMemo.Text = string.Empty;
                if (model != null)
                {
                    if (!String.IsNullOrEmpty(model.Memo))
                    {
                        // With a memo the pane shows "评审方法:" and the memo on the next line;
                        // otherwise just the name.
                        string sh = "评审方法:" + Environment.NewLine + model.Memo;
                        txtMemo.Text = sh;
                    }
                    else
                    {
                        string str = model.Name;
                        txtMemo.Text = str;
                    }
                }
            }
        }              

        private void txtMemo_MouseEnter(object sender, EventArgs e)
        {
            if (tlvFactor.SelectedItem != null)
            {
                if (tlvFactor.SelectedObject is Factor)
                {
                    Factor model = (Factor)tlvFactor.SelectedObject;
                    string st = model.Name + "评审方法:" + Environment.NewLine + model.Memo;

                    // Rough width estimate: memo length times the 12 px font size; e.g. 20
                    // characters give 240, under the 271 px label, so no tooltip, while 25 give
                    // 300 and show it.
                    double rowcount = (model.Memo ?? string.Empty).ToString().Length * txtMemo.Font.Size;

                    if (rowcount > txtMemo.Width)
                    {
                        toolTip1.ShowAlways = true;
                        toolTip1.Show(st, txtMemo);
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

        /// <summary>
        /// Clears the flag on both the remembered and the current selection; failures are logged,
        /// and it always returns true.
        /// </summary>
        private bool tlvFactor_BeforeSelectedIndexChanged(object sender, object OlvHit)
        {
            try
            {
                if (fPrevSelect != null)
                {
                    fPrevSelect.IsSelected = "false";
                }

                if (tlvFactor.SelectedObject != null)
                {
                    if (tlvFactor.SelectedObject is Factor)
                    {
                        Factor f = tlvFactor.SelectedObject as Factor;
                        f.IsSelected = "false";
                    }
                }
            }
            catch(Exception er)
            {
                LogHelper.WriteLog("初始化节点是否选择属性失败" , er); 
            }

            return true;
        }

        private void tlvFactor_FormatCell(object sender, FormatCellEventArgs e)
        {           
            if (e.Model is Factor)
            {
                Factor model = e.Model as Factor;
                // Unlike the image getter this compares case-sensitively, so only the exact "true"
                // turns the name blue.
                if (!string.IsNullOrEmpty(model.IsSelected) && model.IsSelected == "true")
                {                
                    e.Item.SubItems[0].ForeColor =Color.FromArgb(41, 141, 248);
                }
                else
                {                   
                    e.Item.SubItems[0].ForeColor = Color.Black;
                }
            }
        }

        private void tlvFactor_MouseClick(object sender, MouseEventArgs e)
        {
            // Clears flags first, as before a selection change.
            tlvFactor_BeforeSelectedIndexChanged(null, null);

            if (e.Button == MouseButtons.Left)
            {
                // Removing before adding keeps at most one subscription; other buttons
                // unsubscribe, so their selections do not update the memo or flag until the next
                // left click.
                tlvFactor.SelectionChanged -= tlvFactor_SelectionChanged;
                tlvFactor.SelectionChanged += tlvFactor_SelectionChanged;
            }
            else
            {
                tlvFactor.SelectionChanged -= tlvFactor_SelectionChanged;
            }
        }

        private void tlvFactor_CellOver(object sender, CellOverEventArgs e)
        {
            // Reset on every move; the hand appears only over a non-empty column 1 cell.
            tlvFactor.Cursor = Cursors.Default;
            if (e.Item == null)
            {
                return;
            }

            if (e.SubItem != null && e.Item!=null)
            {
                if (e.SubItem == e.Item.SubItems[1] && !string.IsNullOrEmpty(e.SubItem.Text))
                {
                    tlvFactor.Cursor = Cursors.Hand;
                }
            }
        }

        private void tlvFactor_CellClick(object sender, CellClickEventArgs e)
        {
            if (tlvFactor.SelectedObject != null)
            {
                // A click on column 1 acts as activation whenever something is selected, even on
                // rows without the link text.
                if (e.ColumnIndex == 1)
                {
                    tlvFactor_ItemActivate(this, null);
                }
            }
        }

        /// <summary>
        /// 释放被选择的指标
        /// </summary>
        internal void ResetFoceColor()
        {
            // Clears both flags so no row keeps the selected colour.
            if (fPrevSelect != null)
            {
                fPrevSelect.IsSelected = "false";
            }      

            if (tlvFactor.SelectedObject != null)
            {
                ((Factor)tlvFactor.SelectedObject).IsSelected = "false";
            }
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
           this.Visible = false;
        }
    }
}
