/*
 * Edits the score-factor node currently selected in a tree list.
 * TvScoreFactorsSelectedIndexChanged copies the Factor's name, score range, weight, options, memo,
 * score type and scoring items into the designer's controls. Each control's Validated, Changed or
 * Click handler then writes its edit straight back onto _tvScoreFactors.SelectedObject and sets
 * Consts.HasChanged. No separate model is kept: the selected Factor is the shared state, so
 * handlers read it afresh each time and mostly return early when nothing is selected. Objective
 * scoring items live both in a hidden SourceGrid and in the visible ObjectListView, and both are
 * copied into Factor.ScoreItemList, while intelligence-bid dialogs report back through callbacks
 * and saving goes through FrmMain.SaveDataToXmlFile.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ObjectListViewEx;
using Comm.Controls.VCL;
using Comm.Library;
using SourceGrid.Cells.Editors;
using WELRITEC.StructuralIndicators.Controls;
using WELRITEC.StructuralIndicators.BussinessLogic.Context;
using SourceGrid.Cells.Views;
using WELRITEC.StructuralIndicators.Model;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators.Common;
using WELRITEC.StructuralIndicators.Properties;
using WELRITEC.BaseLibrary;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;
using KeyValuePairItem = WELRITEC.TenderStructure.Models.KeyValuePairItem;



namespace WELRITEC.StructuralIndicators
{
    // Inside the namespace: WELRITEC.FrmMessageBox (the namespace) would hide a file-level alias here.
    using FrmMessageBox = WELRITEC.FrmMessageBox.FrmMessageBox;
    
    public partial class CtrlScoreFactor : System.Windows.Forms.UserControl
    {

        #region 私有字段
        /// <summary>
        /// Created by IsShowEvalPoint the first time it is called with true and reused after that;
        /// otherwise it stays null, so every use is guarded by _isShowEvlPoint.
        /// </summary>
        private CtrlEvaluationPoint _ctrlEvaluationPoint;//CtrlEvaluationPoint 的实例

        /// <summary>
        /// Holds the last value passed to IsShowEvalPoint; ControlText and
        /// TvScoreFactorsSelectedIndexChanged test it before touching _ctrlEvaluationPoint.
        /// </summary>
        private bool _isShowEvlPoint;
        /// <summary>
        /// The tree whose SelectedObject, cast to Factor, is the record every handler here reads
        /// and writes; nothing is cached between selections.
        /// </summary>
        private TreeListView _tvScoreFactors;
        /// <summary>
        /// Its InitFactorContent runs for a node after loading and again after the factor type
        /// changes.
        /// </summary>
        private EvalTypeContext _evalTypeContext;
        /// <summary>
        /// Key/value pairs that map a Factor.RelChapterType key to the caption shown in
        /// cbxScoreFirmAptitude. They are searched both ways: key to caption on load, caption to
        /// key on selection.
        /// </summary>
        private List<FirmAptitude> _firmAptitudeList;//企业资质集合

        /// <summary>
        /// Used only by JudgePaidCapitalCompleteness, which the financial intelligence-bid callback
        /// runs after saving.
        /// </summary>
        public BiddingDocumentsOperating _biddingDocumentsOperating;//标书操作类型
        /// <summary>
        /// 定义一个主窗口的引用，方便调用主窗口的方法
        /// </summary>
        private FrmMain _frmMain;
        #endregion

        #region  构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="frmMain"></param>
        /// <param name="tvScoreFactors"></param>
        /// <param name="isShowEvlPoint"></param>
        /// <param name="evalTypeContext"></param>
        /// <param name="firmAptitudeList"></param>
        /// <param name="biddingDocumentsOperating"></param>
        public CtrlScoreFactor(FrmMain frmMain, TreeListView tvScoreFactors, bool isShowEvlPoint, EvalTypeContext evalTypeContext, List<FirmAptitude> firmAptitudeList, ref BiddingDocumentsOperating biddingDocumentsOperating)
        {
            // Must run first, because every later step touches designer-created controls.
            InitializeComponent();

            this._frmMain = frmMain;
            this._tvScoreFactors = tvScoreFactors;
            this._evalTypeContext = evalTypeContext;
            this._firmAptitudeList = firmAptitudeList;
            this._biddingDocumentsOperating = biddingDocumentsOperating;

            // Runs before InitOlvList. It only decides whether the evaluation-point control is
            // created and hosted, and it records the flag that later methods check.
            IsShowEvalPoint(isShowEvlPoint);
            //调用初始化概览表的方法
            InitOlvList();

            // Replaces the button colours set in the designer with the shared skin colours.
            btnScoreFOk.BackColor = Colors.SKIN_BG;
            btnScoreFOk.ForeColor = Colors.SKIN_FOREGROUND;
        }

        #endregion

        #region 方法

        /// <summary>
        /// 是否显示评审点面板
        /// </summary>
        /// <param name="isShow"></param>
        public void IsShowEvalPoint(bool isShow)
        {
            this._isShowEvlPoint = isShow;
            if (isShow)
            {
                // The instance is built once and reused on later calls, so its contents survive
                // toggling the panel.
                if (_ctrlEvaluationPoint == null)
                {
                    _ctrlEvaluationPoint = new CtrlEvaluationPoint();
                    _ctrlEvaluationPoint.Dock = DockStyle.Fill;
                }
                pnlEvaluationPoint.Controls.Add(_ctrlEvaluationPoint);
            }
            else
            {
                // Only the host panel is hidden. An already created _ctrlEvaluationPoint stays in
                // pnlEvaluationPoint, but it is no longer touched because _isShowEvlPoint is now
                // false.
                pnlEvlPoint.Visible = false;
            }
        }

        /// <summary>
        /// 置空或启用控件中的文本
        /// </summary>
        public void ControlText(List<Factor> factors)
        {
            //当factors==null时置空控件中的所有文本
            if (factors == null || factors.Count == 0)
            {
                // With no factors the editor is emptied and made read-only. Each text field is
                // cleared, then each box and its bordered PanelEx get the disabled colour, so the
                // frame matches the box.
                tbSName.Text = "";
                tbSScore.Text = "";
                tbSMinScore.Text = "";
                tbSMaxScore.Text = "";
                tbSWeights.Text = "";
                tbSOptional.Text = "";
                rtbSDescription.Text = "";

                tbSName.Enabled = false;
                tbSName.BackColor = Common.Consts.EDIT_AREA_DISABLED_BACKCOLOR;
                pnlExSName.BackColor = Common.Consts.EDIT_AREA_DISABLED_BACKCOLOR;

                tbSScore.Enabled = false;
                tbSScore.BackColor = Common.Consts.EDIT_AREA_DISABLED_BACKCOLOR;
                pnlExSScore.BackColor = Common.Consts.EDIT_AREA_DISABLED_BACKCOLOR;

                tbSMinScore.Enabled = false;
                tbSMinScore.BackColor = Common.Consts.EDIT_AREA_DISABLED_BACKCOLOR;
                pnlExSMinScore.BackColor = Common.Consts.EDIT_AREA_DISABLED_BACKCOLOR;

                tbSMaxScore.Enabled = false;
                tbSMaxScore.BackColor = Common.Consts.EDIT_AREA_DISABLED_BACKCOLOR;
                pnlExSMaxScore.BackColor = Common.Consts.EDIT_AREA_DISABLED_BACKCOLOR;

                tbSWeights.Enabled = false;
                tbSWeights.BackColor = Common.Consts.EDIT_AREA_DISABLED_BACKCOLOR;
                pnlExSWeights.BackColor = Common.Consts.EDIT_AREA_DISABLED_BACKCOLOR;


                tbSOptional.Enabled = false;
                tbSOptional.BackColor = Common.Consts.EDIT_AREA_DISABLED_BACKCOLOR;
                pnlExSOptional.BackColor = Common.Consts.EDIT_AREA_DISABLED_BACKCOLOR;


                rtbSDescription.Enabled = false;
                rtbSDescription.BackColor = Common.Consts.EDIT_AREA_DISABLED_BACKCOLOR;
                pnlExSDescription.BackColor = Common.Consts.EDIT_AREA_DISABLED_BACKCOLOR;

                cbSDisplayResponse.Enabled = false;
                cbSDisplayResponse.BackColor = Common.Consts.EDIT_AREA_DISABLED_BACKCOLOR;

                cbSResponseTemplate.Enabled = false;
                cbSResponseTemplate.BackColor = Common.Consts.EDIT_AREA_DISABLED_BACKCOLOR;

                rbSYes.Enabled = false;
                rbSNo.Enabled = false;

                pnlExScoreFactorType.Visible = false;
                rbSubjective.Enabled = false;
                rbObjectivity.Enabled = false;

                // A blank Factor with an empty EvaluationContentList clears whatever the
                // evaluation-point control showed for the previous node.
                if (_isShowEvlPoint)
                {
                    _ctrlEvaluationPoint.SetEnabled(false);
                    _ctrlEvaluationPoint.SetObjects(new Factor() { EvaluationContentList = new List<EvaluationContent>() });
                }

                // These factor-dependent panels are hidden here;
                // TvScoreFactorsSelectedIndexChanged shows them again for the next node where they
                // apply.
                pnlExScoreWay.Visible = false;
                pnlExSocreIntelligenceBid.Visible = false;
                pnlExExpertGroup.Visible = false;
            }
            else
            {
                // Any non-empty list re-enables the fields. Their text is left as it is and gets
                // filled by TvScoreFactorsSelectedIndexChanged.
                tbSName.Enabled = true;
                tbSName.BackColor = Common.Consts.EDIT_AREA_ENABLED_BACKCOLOR;
                pnlExSName.BackColor = Common.Consts.EDIT_AREA_ENABLED_BACKCOLOR;

                tbSScore.Enabled = true;
                tbSScore.BackColor = Common.Consts.EDIT_AREA_ENABLED_BACKCOLOR;
                pnlExSScore.BackColor = Common.Consts.EDIT_AREA_ENABLED_BACKCOLOR;

                tbSMinScore.Enabled = true;
                tbSMinScore.BackColor = Common.Consts.EDIT_AREA_ENABLED_BACKCOLOR;
                pnlExSMinScore.BackColor = Common.Consts.EDIT_AREA_ENABLED_BACKCOLOR;

                tbSMaxScore.Enabled = true;
                tbSMaxScore.BackColor = Common.Consts.EDIT_AREA_ENABLED_BACKCOLOR;
                pnlExSMaxScore.BackColor = Common.Consts.EDIT_AREA_ENABLED_BACKCOLOR;

                tbSWeights.Enabled = true;
                tbSWeights.BackColor = Common.Consts.EDIT_AREA_ENABLED_BACKCOLOR;
                pnlExSWeights.BackColor = Common.Consts.EDIT_AREA_ENABLED_BACKCOLOR;

                tbSOptional.Enabled = true;
                tbSOptional.BackColor = Common.Consts.EDIT_AREA_ENABLED_BACKCOLOR;
                pnlExSOptional.BackColor = Common.Consts.EDIT_AREA_ENABLED_BACKCOLOR;

                rtbSDescription.Enabled = true;
                rtbSDescription.BackColor = Common.Consts.EDIT_AREA_ENABLED_BACKCOLOR;
                pnlExSDescription.BackColor = Common.Consts.EDIT_AREA_ENABLED_BACKCOLOR;

                cbSDisplayResponse.Enabled = true;
                cbSDisplayResponse.BackColor = Common.Consts.EDIT_AREA_ENABLED_BACKCOLOR;

                cbSResponseTemplate.Enabled = true;
                cbSResponseTemplate.BackColor = Common.Consts.EDIT_AREA_ENABLED_BACKCOLOR;

                rbSYes.Enabled = true;
                rbSNo.Enabled = true;
                rbSubjective.Enabled = true;
                rbObjectivity.Enabled = true;
                rbIntelligenceBid.Enabled = true;

                if (_isShowEvlPoint)
                {
                    _ctrlEvaluationPoint.SetEnabled(true);
                }
            }
        }

        /// <summary>
        /// 详细评审评标树节点被选中后执行，加载数据
        /// </summary>
        public void TvScoreFactorsSelectedIndexChanged()
        {
            try
            {
                // With no selection nothing is loaded, and the fields keep showing the previous
                // node.
                if (this._tvScoreFactors.SelectedObject == null) return;
                #region 变量声明

                // The roots are needed to look up the parent, and whether a parent exists decides
                // which layout branch runs below.
                List<Factor> treeRoots = TreeViewOperating.GetTreeObjects(this._tvScoreFactors);
                Factor currFactor = _tvScoreFactors.SelectedObject as Factor;
                Factor parentFactor = TreeViewOperating.GetParentFactor(treeRoots, currFactor);
                Factor prevFactor = TreeViewOperating.GetPrevNode(_tvScoreFactors, currFactor);
                // copyFactor is the same object as currFactor, not a copy, so writes through
                // either name change the tree node.
                Factor copyFactor = currFactor;

                #endregion
                // These resets run for every node before the branch-specific loading, clearing
                // what the previous node left behind.
                tbSWeights.Text = string.Empty;
                lblWeightRange.Visible = false;

                rbIntelligenceBid.Visible = false;
                cbSDisplayResponse.Checked = true;
                cbSResponseTemplate.Text = "无";
                // Redim(1, 3) keeps only the header row, dropping the previous node's scoring rows
                // from the grid.
                gridScoreWay.Redim(1, 3);
                // A node with an empty name shows that name and returns before the other fields,
                // the score type and the evaluation point are loaded.
                if (copyFactor.Name == "")
                {
                    tbSName.Text =copyFactor.Name;
                    return;
                }
                // FactorType is compared in the two-digit form produced by ToString("00"). For
                // basic indicators the whole editing area is hidden, but InitFactorContent and the
                // evaluation-point step at the end still run.
                if (copyFactor.FactorType == ((int)FactorType.BasicIndicators).ToString("00"))
                {
                    pnlExScoreFactorMain.Visible = false;
                }
                else
                {
                    pnlExScoreFactorMain.Visible = true;
                    tbSName.Text = copyFactor.Name;
                    tbSScore.Text = copyFactor.Score;
                    tbSMinScore.Text = copyFactor.MinScore;
                    tbSMaxScore.Text = copyFactor.MaxScore;
                    tbSWeights.Text = copyFactor.Weight;
                    tbSOptional.Text = copyFactor.OptionString;     
                    // Memo stores line breaks as <br/> and is shown with newlines. Setting
                    // rtbSDescription raises RtbSDescription_TextChanged, which writes the cleaned
                    // text back to Memo.
                    rtbSDescription.Text = copyFactor.Memo.ToString().Replace("<br/>", "\n");

                    // Objective holds the two-digit Yes or No code; any other value, including
                    // empty, is shown as Yes. When rbSYes changes state, RbSYes_CheckedChanged
                    // writes the code back and sets Consts.HasChanged.
                    if (copyFactor.Objective == ((int)Yes_No.Yes).ToString("00"))
                    {
                        rbSYes.Checked = true;
                        rbSNo.Checked = false;
                    }
                    else if(copyFactor.Objective == ((int)Yes_No.No).ToString("00"))
                    {
                        rbSYes.Checked = false;
                        rbSNo.Checked = true;
                    }
                    else
                    {
                        rbSYes.Checked = true;
                        rbSNo.Checked = false;
                    }
                    // For child nodes, the parent's Id is written into PId on every load, keeping
                    // the link in step with the node's current place in the tree.
                    if (parentFactor != null)
                    {
                        currFactor.PId = parentFactor.Id;
                        // The firm-aptitude row is shown with height 35 and hidden with height 0
                        // rather than through Visible. Only enterprise-type nodes get it, and only
                        // when Consts.IsShowEnterpriseAptitude is set.
                        if (currFactor.EvalBidType == ((int)EvalBidType.Enterprise).ToString("00") && Consts.IsShowEnterpriseAptitude)
                        {
                            pnlScoreFirmAptitude.Height = 35;
                            if (!string.IsNullOrEmpty(currFactor.RelChapterType))
                            {
                                // The stored key is looked up in _firmAptitudeList to find its
                                // caption. If no key matches, the combo keeps whatever it showed
                                // before.
                                foreach (FirmAptitude item in _firmAptitudeList)
                                {
                                    if (item.key == currFactor.RelChapterType)
                                    {
                                        // A selection change here raises
                                        // CbxScoreFirmAptitude_SelectedIndexChanged, which writes
                                        // the same key back and decides whether the
                                        // intelligence-bid radio is offered.
                                        cbxScoreFirmAptitude.Text = item.value;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // With no stored key the first entry is selected; through
                                // CbxScoreFirmAptitude_SelectedIndexChanged this gives the factor
                                // that entry's key.
                                cbxScoreFirmAptitude.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            pnlScoreFirmAptitude.Height = 0;
                        }
                        // Only leaf nodes carry an expert group. A node with children has its
                        // ExpertGroup cleared, and a leaf clears the groups of all its ancestors
                        // through ClearParentGroupInfo.
                        if (currFactor.ChildFactorList != null && currFactor.ChildFactorList.Count > 0)
                        {
                            this.pnlExExpertGroup.Visible = false;
                            currFactor.ExpertGroup = null;
                        }
                        else
                        {
                            if (Consts.IsShowExpertGroup)
                            {
                                this.pnlExExpertGroup.Visible = true;
                                if (parentFactor != null)
                                {
                                    this.ClearParentGroupInfo(treeRoots, parentFactor);
                                }
                            }
                        }
                    }
                    else
                    {
                        //专家评审类型选择
                        if (!string.IsNullOrEmpty(currFactor.EvalBidType))
                        {
                            // For root nodes, EvalBidType is a numeric code used directly as the
                            // combo index, so "02" selects index 2. A changed index raises
                            // CbxScoreFactorType_SelectedIndexChanged, which reapplies the type
                            // through FrmMain.
                            cbxScoreFactorType.SelectedIndex = Convert.ToInt32(currFactor.EvalBidType);
                        }
                        else
                        {
                            cbxScoreFactorType.SelectedIndex = 0;
                        }
                        //选择指标类型为商务时显示企业资质选择信息       
                        if ((currFactor.ChildFactorList == null || currFactor.ChildFactorList.Count == 0) && currFactor.EvalBidType == ((int)EvalBidType.Enterprise).ToString("00") && Consts.IsShowEnterpriseAptitude)
                        {
                            // For a root, the firm-aptitude row also requires the node to have no
                            // children.
                            this.pnlScoreFirmAptitude.Height = 35;
                            if (!string.IsNullOrEmpty(currFactor.RelChapterType))
                            {
                                foreach (FirmAptitude item in _firmAptitudeList)
                                {
                                    if (item.key == currFactor.RelChapterType)
                                    {
                                        cbxScoreFirmAptitude.Text = item.value;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                cbxScoreFirmAptitude.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            pnlScoreFirmAptitude.Height = 0;
                        }
                        //是否显示打分方式
                        if (copyFactor.ChildFactorList != null && copyFactor.ChildFactorList.Count > 0)
                        {
                            this.pnlExExpertGroup.Visible = false;
                            currFactor.ExpertGroup = null;
                        }
                        else
                        {
                            if (Consts.IsShowExpertGroup)
                            {
                                this.pnlExExpertGroup.Visible = true;
                                if (parentFactor != null)
                                {
                                    this.ClearParentGroupInfo(treeRoots, parentFactor);
                                }
                            }
                        }
                    }

                    // Hidden by default; only ScoreType "04" shows the intelligence-bid link row
                    // again.
                    pnlExSocreIntelligenceBid.Visible = false;

                    // ScoreType codes, as the radio handlers assign them: 01 expert subjective
                    // entry, 02 objective drop-down, 03 pass review, 04 intelligence bid. Checking
                    // a radio here also raises RbIntelligenceBid_CheckedChanged.
                    switch (copyFactor.ScoreType)
                    {
                        case "01":
                            rbSubjective.Checked = true;
                            break;
                        case "02":
                            rbObjectivity.Checked = true;
                            // Checking rbObjectivity may already have filled the grid through
                            // RbIntelligenceBid_CheckedChanged. Resetting to the header row before
                            // re-inserting keeps rows from being added twice.
                            gridScoreWay.Redim(1, 3);
                            if (copyFactor.ScoreItemList != null)
                            {
                                // The list view gets the factor's own list. Each
                                // insertDateScoreWay call then replaces Factor.ScoreItemList with
                                // a new list built from the grid, so afterwards the factor and
                                // olvScoreWay hold different list objects with the same content.
                                // The foreach is unaffected, since it enumerates the original
                                // list.
                                this.olvScoreWay.SetObjects(copyFactor.ScoreItemList);

                                foreach (CScoreItem item in copyFactor.ScoreItemList)
                                {
                                    this.insertDateScoreWay(0, item.Score, item.Name);
                                }
                            }
                            break;
                        case "03":
                            break;
                        case "04":
                            // The reset at the top hid this radio, so it is made visible again
                            // before being checked.
                            rbIntelligenceBid.Visible = true;
                            rbIntelligenceBid.Checked = true;
                            pnlExSocreIntelligenceBid.Visible = true;
                            break;
                        default:
                            rbSubjective.Checked = true;
                            gridScoreWay.Redim(1, 3);
                            break;
                    }
                }
                // Runs for every named node, basic indicators included.
                this._evalTypeContext.InitFactorContent(currFactor);
                // The evaluation-point panel appears only for leaf nodes, and only when the
                // control was built with evaluation points shown.
                if (!copyFactor.HasChildFactor && this._isShowEvlPoint)
                {
                    this.pnlEvlPoint.Visible = true;
                    this._ctrlEvaluationPoint.SetObjects(copyFactor);
                }
                else
                {
                    this.pnlEvlPoint.Visible = false;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("详细评审树节点被选中后加载数据失败，原因：" + err.Message);
            }
        }

        /// <summary>
        /// 递归清除上级分组信息
        /// </summary>
        /// <param name="factorList"></param>
        /// <param name="parentFactor"></param>
        private void ClearParentGroupInfo(List<Factor> factorList, Factor parentFactor)
        {
            // Walks upward, clearing ExpertGroup on the given factor and on each ancestor;
            // recursion ends when GetParentFactor returns null above the root. Example: for leaf C
            // under B under A, a call with B clears B, then A.
            if (parentFactor == null) return;

            parentFactor.ExpertGroup = null;

            Factor grandpa = TreeViewOperating.GetParentFactor(factorList, parentFactor);
            ClearParentGroupInfo(factorList, grandpa);
        }
        #endregion

        #region 打分方式为客观性打分

        /// <summary>
        /// 新建一行数据
        /// </summary>
        /// <param name="rowcount"></param>
        /// <param name="score"></param>
        /// <param name="instruction"></param>
        private void insertDateScoreWay(int rowcount, string score, string instruction)
        {
            // With rowcount 0 the row goes after the last one. A grid holding only the header
            // (RowsCount 1) gives rowc 2, is grown to 2 rows, and row 1 is filled. A positive
            // rowcount targets row rowcount without resizing, so that row must already exist.
            int rowc = this.gridScoreWay.RowsCount + 1;
            if (rowcount > 0)
            {
                rowc = rowcount + 1;
            }
            else
            {
                this.gridScoreWay.Redim(rowc, 3);
            }


            // rowc of 2 or more means at least one data row, which is when the edit, delete and
            // move actions apply.
            if (rowc >= 2)
            {
                this.lbScoreWayUpdate.Enabled = true;
                this.lbScoreWayDelete.Enabled = true;
                this.picScoreWayUpdate.Enabled = true;
                this.picScoreWayDelete.Enabled = true;
                this.lbScoreWayUp.Enabled = true;
                this.lbScoreWayDown.Enabled = true;

            }
            else
            {
                this.lbScoreWayUpdate.Enabled = false;
                this.lbScoreWayDelete.Enabled = false;
                this.picScoreWayUpdate.Enabled = false;
                this.picScoreWayDelete.Enabled = false;
                this.lbScoreWayUp.Enabled = false;
                this.lbScoreWayDown.Enabled = false;
            }
            // One view object and one read-only text editor serve all three cells of the row;
            // EnableEdit false stops direct editing in the grid.
            SourceGrid.Cells.Cell cell = new SourceGrid.Cells.Cell();
            Cell view = new SourceGrid.Cells.Views.Cell();
            view.BackColor = Color.White;
            view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            SourceGrid.Cells.Editors.TextBox tb = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            tb.EnableEdit = false;
            cell.View = view;
            cell.Editor = tb;
            // Column 0 holds the 1-based item number, which equals the row index because row 0 is
            // the header.
            cell.Value = rowc - 1;


            this.gridScoreWay[rowc - 1, 0] = cell;

            view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            cell = new SourceGrid.Cells.Cell();
            cell.View = view;
            cell.Editor = tb;
            cell.Value = instruction;

            this.gridScoreWay[rowc - 1, 1] = cell;
            view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            cell = new SourceGrid.Cells.Cell();
            cell.View = view;
            cell.Editor = tb;
            cell.Value = score;

            this.gridScoreWay[rowc - 1, 2] = cell;
            if (rowc > 3)
            {
                this.gridScoreWay[0, 0].Column.Width = 41;
                // The description column gets the panel width minus the two fixed columns; with
                // pnlScoreWayAdd at 828 wide it becomes 725.
                this.gridScoreWay[0, 1].Column.Width = pnlScoreWayAdd.Width - 103;
                this.gridScoreWay[0, 2].Column.Width = 61;

            }
            else
            {

                this.gridScoreWay[0, 0].Column.Width = 41;
                this.gridScoreWay[0, 1].Column.Width = pnlScoreWayAdd.Width - 103;
                this.gridScoreWay[0, 2].Column.Width = 61;
            }
            // Each insert copies the whole grid back into the selected factor, so after this call
            // the factor matches the grid.
            this.sourceGridIntoClass();
            this.gridScoreWay.Refresh();

        }

        /// <summary>
        /// 将gridScoreWay中的数据写入当前指标的打分项
        /// </summary>
        private void sourceGridIntoClass()
        {
            // Builds a new list from rows 1 to RowsCount - 1, skipping the header. A header-only
            // grid yields an empty list, which still replaces ScoreItemList.
            List<CScoreItem> objs = new List<CScoreItem>();
            if (this.gridScoreWay.RowsCount > 1)
            {
                CScoreItem item = null;
                for (int i = 1; i < this.gridScoreWay.RowsCount; i++)
                {
                    item = new CScoreItem();
                    // Column 1 is the description and column 2 the score; null cells become empty
                    // strings, and text is trimmed.
                    if (this.gridScoreWay[i, 1].Value != null)
                        item.Name = (this.gridScoreWay[i, 1].Value).ToString().Trim();
                    else
                        item.Name = "";
                    if (this.gridScoreWay[i, 2].Value != null)
                        item.Score = (this.gridScoreWay[i, 2].Value).ToString().Trim();
                    else
                        item.Score = "";
                    objs.Add(item);
                }
            }
            if (_tvScoreFactors.SelectedObject != null)
                (_tvScoreFactors.SelectedObject as Factor).ScoreItemList = objs;

        }
        #endregion

        #region 文本框、单选列表、载入事件
        /// <summary>
        /// 失去焦点时，向评标树中的评标指标中设置指标名称
        /// 文本框失去焦点时执行，用来设置指标名称，添加撤消操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbSName_Validated(object sender, EventArgs e)
        {
            try
            {
                if (this._tvScoreFactors.SelectedObject == null) return;

                // The duplicate check is computed first, but its result only matters for non-empty
                // text.
                bool isExist = TreeViewOperating.TreeNodeHasExists(_tvScoreFactors, _tvScoreFactors.SelectedObject as Factor, tbSName.Text);
                // An empty name is not accepted: the stored name is put back and nothing is
                // written.
                if (string.IsNullOrEmpty(tbSName.Text))
                {
                    tbSName.Text = (_tvScoreFactors.SelectedObject as Factor).Name;
                    return;
                }
                // A name already used elsewhere in the tree empties the box and returns focus, so
                // the factor keeps its old name.
                if(isExist)
                {
                    MessageBox.Show("当前树中已经存在名为【"+tbSName.Text+"】的节点，请重新输入");
                    tbSName.Text = "";
                    tbSName.Focus();
                    return;
                }
                (_tvScoreFactors.SelectedObject as Factor).Name = tbSName.Text;
                // Redraws the selected tree row so the new name shows at once.
                _tvScoreFactors.RefreshSelectedObjects();
                Consts.HasChanged = true;
            }
            catch (Exception err)
            {
                MessageBox.Show("指标名称设置失败，原因：" + err.Message);
            }
        }

        /// <summary>
        /// 失去焦点时，向评标树中的评标指标中设置分值，自动设置打分方式的值
        /// 文本框失去焦点时执行，用来设置指标分值,添加撤消操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbSScore_Validated(object sender, EventArgs e)
        {
            try
            {
                if (this._tvScoreFactors.SelectedObject == null) return;
                // Focus moves to the tree before any message, and it returns to tbSScore only when
                // the input is rejected.
                this._tvScoreFactors.Focus();
                // An empty score is stored as empty, and the min/max fields are left alone.
                if(string.IsNullOrEmpty(tbSScore.Text))
                {
                    (_tvScoreFactors.SelectedObject as Factor).Score = tbSScore.Text;
                    return;
                }
                //判断输入的是否是数字
                bool isScores = TextOperating.IsScores(tbSScore.Text);
                // Rejected text empties the box and returns without writing to the factor.
                if (!isScores)
                {
                    MessageBox.Show("详细评审-分值输入有误，分值必须为大于零的数字，请重新输入。");
                    tbSScore.Text = "";
                    tbSScore.Focus();
                    return;
                }
                double itemScore = Convert.ToDouble(tbSScore.Text);
                // Basic indicators must score between 95 and 100, and attachment indicators
                // between 0 and 5. Out of range, the box is emptied and focused.
                if ((_tvScoreFactors.SelectedObject as Factor).FactorType == "BASIC") //基本指标
                {
                    if (itemScore < 95 || itemScore > 100)
                    {
                        MessageBox.Show("分值输入有误，分值必须在95-100之间，请重新输入。");
                        tbSScore.Text = "";
                        tbSScore.Focus();
                    }

                }
                else if ((_tvScoreFactors.SelectedObject as Factor).FactorType == "ATTACHMENT") //附加指标
                {
                    if (itemScore < 0 || itemScore > 5)
                    {
                        MessageBox.Show("分值输入有误，分值必须在0-5之间，请重新输入。");
                        tbSScore.Text = "";
                        tbSScore.Focus();
                    }
                }
                else if ((_tvScoreFactors.SelectedObject as Factor).ScoreType == "02")//0代表新增指标，1代表主观打分,2代表客观打分,3代表通过性评审,4代表智能评标
                {
                    // For objective drop-down scoring the new score is kept, with a reminder that
                    // existing items may now fall outside the range.
                    FrmMessage.Show("当前指标为客观性下拉，改变分数请检查客观性下拉选项是否需要更新！");
                }
                (_tvScoreFactors.SelectedObject as Factor).Score = tbSScore.Text;

                // Min and max are then brought back in line through their own validators, called
                // directly with null arguments. Example: score 20 with an empty minimum gives
                // MinScore "0", then MaxScore "20".
                if (string.IsNullOrEmpty(tbSMinScore.Text))
                {
                    tbSMinScore.Text = "0";
                }
                TbSMinScore_Validated(null, null);
                tbSMaxScore.Text = tbSScore.Text;
                TbSMaxScore_Validated(null, null);
                Consts.HasChanged = true;
            }
            catch (Exception err)
            {
                MessageBox.Show("分值设置失败，原因：" + err.Message);
            }
        }
        /// <summary>
        /// 汇总上级节点的分值
        /// </summary>
        /// <param name="treeListView"></param>
        /// <param name="currFactor"></param>
        private void SummaryChildNodeScore(TreeListView treeListView, Factor currFactor)
        {
            List<Factor> factorList = TreeViewOperating.GetTreeObjects(treeListView);
            Factor parentFactor = TreeViewOperating.GetParentFactor(factorList, currFactor);
            double tempScore = 0.0;
            double.TryParse(currFactor.Score, out tempScore);
            if (parentFactor != null)
            {
                double score = 0.0;
                foreach (Factor item in parentFactor.ChildFactorList)
                {

                    double iScore = 0.0;
                    double.TryParse(item.Score, out iScore);
                    double w = 0;
                    double.TryParse(item.Weight, out w);
                    if (w != 0)
                        iScore = (iScore * w) / 100;
                    score += iScore;
                }
                parentFactor.Score = score.ToString();

                Factor grandpa = TreeViewOperating.GetParentFactor(factorList, parentFactor);
                if (grandpa != null)
                {
                    SummaryChildNodeScore(treeListView, parentFactor);
                }

            }

        }

        /// <summary>
        /// 失去焦点时，向评标树中的评标指标中设置最小分值
        /// 文本框失去焦点时执行，用来设置指标分值,添加撤消操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbSMinScore_Validated(object sender, EventArgs e)
        {
            try
            {
                // An empty minimum is stored as typed and needs no further checks.
                if (this._tvScoreFactors.SelectedObject == null) return;

                //为空时直接写入空值
                if (string.IsNullOrEmpty(tbSMinScore.Text.Trim()))
                {
                    (_tvScoreFactors.SelectedObject as Factor).MinScore = tbSMinScore.Text;
                    return;
                }

                //判断输入的是否是数字
                bool isScores = TextOperating.IsScores(tbSMinScore.Text);
                if (!isScores)
                {
                    MessageBox.Show("详细评审-分值最小值输入有误，请重新输入。");
                    tbSMinScore.Text = "";
                    tbSMinScore.Focus();
                    return;
                }

                if (!string.IsNullOrEmpty(tbSMaxScore.Text))
                {
                    if (Convert.ToDouble(tbSMinScore.Text) > Convert.ToDouble(tbSMaxScore.Text))
                        tbSMinScore.Text = "0";
                }
                if (!string.IsNullOrEmpty(tbSScore.Text))
                {
                    if (Convert.ToDouble(tbSMinScore.Text) > Convert.ToDouble(tbSScore.Text))
                        tbSMinScore.Text = "0";
                }
                (_tvScoreFactors.SelectedObject as Factor).MinScore = tbSMinScore.Text;
                Consts.HasChanged = true;
            }
            catch (Exception err)
            {
                MessageBox.Show("打分范围最小值设置失败，原因：" + err.Message);
            }
        }

        /// <summary>
        /// 失去焦点时，向评标树中的评标指标中设置最大值
        /// 文本框失去焦点时执行，用来设置指标分值,添加撤消操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbSMaxScore_Validated(object sender, EventArgs e)
        {
            try
            {
                if (this._tvScoreFactors.SelectedObject == null) return;
                //为空时直接写入空值
                if (string.IsNullOrEmpty(tbSMaxScore.Text))
                {
                    (_tvScoreFactors.SelectedObject as Factor).MaxScore = tbSMaxScore.Text;
                    return;
                }

                //判断输入的是否是数字
                bool isScores = TextOperating.IsScores(tbSMaxScore.Text);
                if (!isScores)
                {
                    MessageBox.Show("详细评审-分值最大值输入有误，请重新输入。");
                    tbSMaxScore.Text = "";
                    tbSMaxScore.Focus();
                    return;
                }
                // A maximum below the minimum is raised to it, and a maximum above the score is
                // lowered to the score; the second check runs last and wins. Example: score 10,
                // min 3 and max 12 give 10.
                if (!string.IsNullOrEmpty(tbSMinScore.Text))
                {
                    if (Convert.ToDouble(tbSMaxScore.Text) < Convert.ToDouble(tbSMinScore.Text))
                        tbSMaxScore.Text = tbSMinScore.Text;
                }
                if (!string.IsNullOrEmpty(tbSScore.Text))
                {
                    if (Convert.ToDouble(tbSMaxScore.Text) > Convert.ToDouble(tbSScore.Text))
                        tbSMaxScore.Text = tbSScore.Text;
                }
                (_tvScoreFactors.SelectedObject as Factor).MaxScore = tbSMaxScore.Text;
                Consts.HasChanged = true;
            }
            catch (Exception err)
            {
                MessageBox.Show("打分范围最大值设置失败，原因：" + err.Message);
            }
        }

        /// <summary>
        /// 失去焦点时，向评标树中的评标指标中设置权重
        /// 文本框失去焦点时执行，用来设置指标权重,添加撤消操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbSWeights_Validated(object sender, EventArgs e)
        {
            try
            {
                if (this._tvScoreFactors.SelectedObject == null) return;

                // There is no empty-text shortcut here, so empty text is judged by
                // TextOperating.IsRate like any other. The designer limits tbSWeights to 3
                // characters.
                bool isScores = TextOperating.IsRate(tbSWeights.Text);
                if (!isScores)
                {
                    MessageBox.Show("详细评审-权重输入有误，请重新输入。");
                    tbSWeights.Text = "";
                    tbSWeights.Focus();
                    return;
                }

                (_tvScoreFactors.SelectedObject as Factor).Weight = tbSWeights.Text;
                Consts.HasChanged = true;
            }
            catch (Exception err)
            {
                MessageBox.Show("权重设置失败，原因：" + err.Message);
            }
        }

        /// <summary>
        /// 失去焦点时，向评标树中的评标指标中设置可选项
        /// 文本框失去焦点时执行，用来设置可选项,添加撤消操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbSOptional_Validated(object sender, EventArgs e)
        {
            try
            {
                if (this._tvScoreFactors.SelectedObject == null) return;
                bool isScores = TextOperating.IsOptionalValues(tbSOptional.Text);
                if (!isScores)
                {
                    MessageBox.Show("可选值的格式输入错误，请输入数字,如果有多个数字，请用逗号隔开。请重新输入。");
                    tbSOptional.Text = "";
                    tbSOptional.Focus();
                    return;
                }

                (_tvScoreFactors.SelectedObject as Factor).OptionString = tbSOptional.Text;
                // OptionString keeps the raw text, and Options is rebuilt from it: each
                // comma-separated piece becomes an Option whose Name is its zero-based position.
                // Example: "1,3,5" gives (0, 1), (1, 3) and (2, 5). Pieces are not trimmed.
                string[] arrTemp = tbSOptional.Text.Split(',');
                List<Option> options = new List<Option>();

                for (int i = 0; i < arrTemp.Length; i++)
                {
                    Option option = new Option();
                    option.Name = i.ToString();
                    option.Value = arrTemp[i];
                    options.Add(option);
                }
                (_tvScoreFactors.SelectedObject as Factor).Options = options;

                Consts.HasChanged = true;
            }
            catch (Exception err)
            {
                MessageBox.Show("可选值设置失败，原因：" + err.Message);
            }

        }

        /// <summary>
        /// 单选选项改变时，如果是“是”，Objective=1 如果是“否”，Objective=0 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RbSYes_CheckedChanged(object sender, EventArgs e)
        {
            // Only rbSYes has this handler, but CheckedChanged also fires when it is cleared, so
            // choosing rbSNo writes the No code through the else branch.
            if (this._tvScoreFactors.SelectedObject == null) return;
            try
            {
                if (rbSYes.Checked)
                {
                    (_tvScoreFactors.SelectedObject as Factor).Objective = ((int)Yes_No.Yes).ToString("00");
                }
                else
                {
                    (_tvScoreFactors.SelectedObject as Factor).Objective = ((int)Yes_No.No).ToString("00");
                }
                Consts.HasChanged = true;
            }
            catch (Exception err)
            {
                MessageBox.Show("是否客观项设置失败，原因：" + err.Message);
            }
        }


        #region 打分方式为客观性打分事件
        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LbScoreWayAdd_Click(object sender, EventArgs e)
        {
            tbSScore_Leave(tbSScore, new EventArgs());
            // New items are checked against the min/max range in eventScoreWay, so all three score
            // fields must be filled before the dialog opens.
            if (tbSScore.Text.ToString().Trim() == "" || tbSMinScore.Text.ToString().Trim() == "" || tbSMaxScore.Text.ToString().Trim() == "")
            {
                FrmMessageBox FrmMessageBox = new FrmMessageBox(0, "温馨提示", "指标分值不能为空!");
                FrmMessageBox.ShowDialog();
                return;
            }
            // Index 0 with an empty score and description opens the dialog in add mode. Each
            // submission goes to eventScoreWay, and its bool result goes back to the dialog
            // through the delegate.
            FrmScoreWay frmCA = new FrmScoreWay(0, "添加客观范围打分", "", "");
            frmCA.eventScoreWayTan += new FrmScoreWay.ScoreWayTran(eventScoreWay);
            frmCA.ShowDialog();
            // After the dialog closes, the grid is widened to the panel's inner width.
            this.gridScoreWay.Size = new Size(this.pnlScoreWayAdd.Width - 2, this.gridScoreWay.Height);
        }

        private void tbSScore_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        ///弹出框的执行方法，增加一行得分说明
        /// </summary>
        /// <returns></returns>
        private Boolean eventScoreWay(int rowcount, string score, string instruction)
        {

            try
            {

                // An empty score is refused with a message and false.
                if (score == "")
                {
                    FrmMessageBox FrmMessageBox = new FrmMessageBox(1, "温馨提示", "得分不能为空!");
                    FrmMessageBox.ShowDialog();
                    return false; ;
                }

                // The score must lie between the current min and max, both included. Example:
                // range 0-10 accepts 10 and rejects 12. A non-numeric score or bound makes
                // double.Parse throw; the catch logs it and returns false.
                if (double.Parse(tbSMinScore.Text.ToString().Trim()) > double.Parse(score) || double.Parse(tbSMaxScore.Text.ToString().Trim()) < double.Parse(score))
                {
                    FrmMessageBox FrmMessageBox = new FrmMessageBox(0, "温馨提示", "客观范围打分分值范围：" + tbSMinScore.Text.ToString().Trim() + "-" + tbSMaxScore.Text.ToString().Trim() + "!");
                    FrmMessageBox.ShowDialog();
                    return false; ;
                }

                // Appends to the list the view already holds, or starts a new one when it holds
                // none or a non-List collection. Reassigning the list makes the view redraw and
                // renumber; the new last item is then selected, and the same list is stored on the
                // factor.
                List<CScoreItem> objects = this.olvScoreWay.Objects as List<CScoreItem>;
                if (objects == null)
                {
                    objects = new List<CScoreItem>();
                }
                objects.Add(new CScoreItem() { Name = instruction, Score = score });
                this.olvScoreWay.SetObjects(objects);
                this.olvScoreWay.SelectedObject = objects[objects.Count - 1];
                (_tvScoreFactors.SelectedObject as Factor).ScoreItemList = objects;
                if (objects.Count >= 1)
                {
                    this.lbScoreWayUpdate.Enabled = true;
                    this.lbScoreWayDelete.Enabled = true;
                    this.picScoreWayUpdate.Enabled = true;
                    this.picScoreWayDelete.Enabled = true;
                    this.lbScoreWayUp.Enabled = true;
                    this.lbScoreWayDown.Enabled = true;

                }
                else
                {
                    this.lbScoreWayUpdate.Enabled = false;
                    this.lbScoreWayDelete.Enabled = false;
                    this.picScoreWayUpdate.Enabled = false;
                    this.picScoreWayDelete.Enabled = false;
                    this.lbScoreWayUp.Enabled = false;
                    this.lbScoreWayDown.Enabled = false;
                }

                return true;
            }
            catch (Exception gg)
            {
                LogHelper.WriteLog(gg.Message);
                return false;
            }
        }

        /// <summary>
        /// 数据上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LbScoreWayUp_Click(object sender, EventArgs e)
        {
            try
            {
                if ((this.olvScoreWay.Objects == null) || (this.olvScoreWay.SelectedObject == null))
                {
                    return;
                }

                List<CScoreItem> objects = this.olvScoreWay.Objects as List<CScoreItem>;
                CScoreItem currObj = this.olvScoreWay.SelectedObject as CScoreItem;
                int selectedIndex = objects.IndexOf(currObj);

                // The first item cannot move up.
                if (selectedIndex == 0)
                {
                    return;
                }

                // Removing the predecessor and reinserting it at the selected index swaps the two
                // items. Example: [A, B, C] with C selected becomes [A, C, B], and C, now at index
                // 1, stays selected.
                CScoreItem temp = objects[selectedIndex - 1];
                objects.Remove(temp);
                objects.Insert(selectedIndex, temp);
                this.olvScoreWay.SetObjects(objects);
                this.olvScoreWay.SelectedObject = objects[selectedIndex - 1];
                (_tvScoreFactors.SelectedObject as Factor).ScoreItemList = objects;

            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err.Message);
            }
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LbScoreWayDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if ((this.olvScoreWay.Objects == null) || (this.olvScoreWay.SelectedObject == null))
                {
                    return;
                }

                List<CScoreItem> objects = (this.olvScoreWay.Objects as List<CScoreItem>);
                CScoreItem currObj = this.olvScoreWay.SelectedObject as CScoreItem;
                // Removes the selected item from the view's list, which is also stored on the
                // factor. When the list becomes empty, the edit, delete and move actions are
                // disabled.
                objects.Remove(currObj);
                this.olvScoreWay.SetObjects(objects);
                (_tvScoreFactors.SelectedObject as Factor).ScoreItemList = objects;

                if (objects.Count >= 1)
                {
                    this.lbScoreWayUpdate.Enabled = true;
                    this.lbScoreWayDelete.Enabled = true;
                    this.picScoreWayUpdate.Enabled = true;
                    this.picScoreWayDelete.Enabled = true;
                    this.lbScoreWayUp.Enabled = true;
                    this.lbScoreWayDown.Enabled = true;

                }
                else
                {
                    this.lbScoreWayUpdate.Enabled = false;
                    this.lbScoreWayDelete.Enabled = false;
                    this.picScoreWayUpdate.Enabled = false;
                    this.picScoreWayDelete.Enabled = false;
                    this.lbScoreWayUp.Enabled = false;
                    this.lbScoreWayDown.Enabled = false;
                }

            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err.Message);
            }
        }

        /// <summary>
        /// 修改得分说明
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LbScoreWayUpdate_Click(object sender, EventArgs e)
        {
            try
            {

                List<CScoreItem> objects = (this.olvScoreWay.Objects as List<CScoreItem>);
                CScoreItem currObj = this.olvScoreWay.SelectedObject as CScoreItem;
                if (currObj == null)
                {
                    return;
                }
                // Opens the dialog in edit mode with the item's position, score and description.
                FrmScoreWay frmCA = new FrmScoreWay(objects.IndexOf(currObj), "修改客观范围打分", currObj.Score, currObj.Name);
                // The callback applies the same empty and min/max checks as eventScoreWay, then
                // edits the item in place. The item keeps its position, and only its row is
                // refreshed.
                frmCA.eventScoreWayTan += (rowcount, score, instruction) =>
                {
                    if (score == "")
                    {
                        FrmMessageBox FrmMessageBox = new FrmMessageBox(1, "温馨提示", "得分不能为空!");
                        FrmMessageBox.ShowDialog();
                        return false;
                    }

                    if (double.Parse(tbSMinScore.Text.ToString().Trim()) > double.Parse(score) || double.Parse(tbSMaxScore.Text.ToString().Trim()) < double.Parse(score))
                    {
                        FrmMessageBox FrmMessageBox = new FrmMessageBox(0, "温馨提示", "客观范围打分分值范围：" + tbSMinScore.Text.ToString().Trim() + "-" + tbSMaxScore.Text.ToString().Trim() + "!");
                        FrmMessageBox.ShowDialog();
                        return false; ;
                    }
                    currObj.Name = instruction;
                    currObj.Score = score;
                    this.olvScoreWay.RefreshObject(currObj);
                    (_tvScoreFactors.SelectedObject as Factor).ScoreItemList = objects;
                    return true;
                };
                frmCA.ShowDialog();
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err.Message);
            }
        }

        /// <summary>
        /// 数据下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LbScoreWayDown_Click(object sender, EventArgs e)
        {
            try
            {
                if ((this.olvScoreWay.Objects == null) || (this.olvScoreWay.SelectedObject == null))
                {
                    return;
                }

                List<CScoreItem> objects = (this.olvScoreWay.Objects as List<CScoreItem>);
                CScoreItem currObj = this.olvScoreWay.SelectedObject as CScoreItem;
                int selectedIndex = objects.IndexOf(currObj);

                // The last item cannot move down.
                if (selectedIndex == (objects.Count - 1))
                {
                    return;
                }

                // Removing the successor and reinserting it at the selected index swaps the two
                // items. Example: [A, B, C] with A selected becomes [B, A, C], and A, now at index
                // 1, stays selected.
                CScoreItem temp = objects[selectedIndex + 1];
                objects.Remove(temp);
                objects.Insert(selectedIndex, temp);
                this.olvScoreWay.SetObjects(objects);
                this.olvScoreWay.SelectedObject = objects[selectedIndex + 1];
                (_tvScoreFactors.SelectedObject as Factor).ScoreItemList = objects;

            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err.Message);
            }
        }

        #endregion

        #region 添加智能评标 20131029
        /// <summary>
        /// 智能评标触发实现
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RbIntelligenceBid_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by the score-way radios. CheckedChanged is raised for a radio both when it
            // becomes checked and when it is cleared, and the case is chosen by the sender's
            // caption, so each run writes that radio's ScoreType code.
            RadioButton rbtn = sender as RadioButton;
            switch (rbtn.Text.ToString().Trim())
            {
                case "专家主观分值录入":
                    if (_tvScoreFactors.SelectedObject != null)
                    {
                        (_tvScoreFactors.SelectedObject as Factor).ScoreType = "01"; //专家主观分值录入
                    }
                    pnlExScoreWay.Visible = false;
                    break;
                case "客观项下拉选择":
                    // The objective drop-down case needs a factor to read items from, so it
                    // returns without one. The grid is reset to its header row and refilled from
                    // ScoreItemList, and the list view gets that list.
                    if (_tvScoreFactors.SelectedObject == null)
                    {
                        return;
                    }
                    (_tvScoreFactors.SelectedObject as Factor).ScoreType = "02";//客观项下拉选择
                    gridScoreWay.Redim(1, 3);
                    pnlExScoreWay.Visible = true;
                    if ((_tvScoreFactors.SelectedObject as Factor).ScoreItemList != null)
                    {
                        this.olvScoreWay.SetObjects((_tvScoreFactors.SelectedObject as Factor).ScoreItemList);
                        foreach (CScoreItem item in (_tvScoreFactors.SelectedObject as Factor).ScoreItemList)
                        {
                            this.insertDateScoreWay(0, item.Score, item.Name);
                        }
                    }
                    break;
                case "通过性评审(通过得分)":
                    if (_tvScoreFactors.SelectedObject != null)
                    {
                        (_tvScoreFactors.SelectedObject as Factor).ScoreType = "03";//通过性评审(通过得分)
                    }
                    pnlExScoreWay.Visible = false;
                    break;
                case "智能评标":
                    if (_tvScoreFactors.SelectedObject != null)
                    {
                        (_tvScoreFactors.SelectedObject as Factor).ScoreType = "04"; //智能评标
                    }
                    pnlExScoreWay.Visible = false;
                    break;
                default:
                    pnlExScoreWay.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Raised only by a click, unlike CheckedChanged. It hides the intelligence-bid row first,
        /// writes the clicked radio's ScoreType and toggles the scoring-items panel. It does not
        /// refill the items; RbIntelligenceBid_CheckedChanged does that.
        /// </summary>
        private void rbScoreWay_Click(object sender, EventArgs e)
        {
            RadioButton rbtn = sender as RadioButton;
            this.pnlExSocreIntelligenceBid.Visible = false;
            switch (rbtn.Text.ToString().Trim())
            {
                case "专家主观分值录入":
                    if (_tvScoreFactors.SelectedObject != null)
                    {
                        (_tvScoreFactors.SelectedObject as Factor).ScoreType = "01";//专家主观分值录入
                    }
                    pnlExScoreWay.Visible = false;
                    break;
                case "客观项下拉选择":
                    if (_tvScoreFactors.SelectedObject != null)
                    {
                        (_tvScoreFactors.SelectedObject as Factor).ScoreType = "02";//客观项下拉选择
                    }
                    pnlExScoreWay.Visible = true;
                    break;
                case "通过性评审(通过得分)":
                    if (_tvScoreFactors.SelectedObject != null)
                    {
                        (_tvScoreFactors.SelectedObject as Factor).ScoreType = "03";//通过性评审(通过得分)
                    }
                    pnlExScoreWay.Visible = false;
                    break;
                case "智能评标":
                    if (_tvScoreFactors.SelectedObject != null)
                    {
                        (_tvScoreFactors.SelectedObject as Factor).ScoreType = "04"; //智能评标
                        // The link row comes back only when the intelligence-bid radio is both
                        // checked and visible; its visibility is set by
                        // CbxScoreFirmAptitude_SelectedIndexChanged.
                        pnlExSocreIntelligenceBid.Visible = rbIntelligenceBid.Checked && rbIntelligenceBid.Visible;
                    }
                    pnlExScoreWay.Visible = false;
                    break;
                default:
                    pnlExScoreWay.Visible = false;
                    break;
            }
        }


        #endregion

        /// <summary>
        /// 只能输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbSScore_KeyPress(object sender, KeyPressEventArgs e)
        {   //对应ASCII码表得出 48到57是数字0-9，8是BackSpace键（一个字符）  而46是小数点
            //IsDigit:验证当前字符是否是等于0-9；IsLetter验证当前字符是否是字母；IsPunctuation验证当前字符是否是标点。
            //Handled 的说明：得到或设置一个值，该值指示是否处理了控件上的按键事件。（处理了将不会传达到控件上）
            if (e.KeyChar != 8 && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                // Marking the key handled drops it. Only typed characters pass through here, so
                // several dots or pasted text can still reach the box; TbSScore_Validated checks
                // those.
                e.Handled = true;
            }

        }

        #endregion

        #region 字段联动事件

        /// <summary>
        /// 设置企业资质
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbxScoreFirmAptitude_SelectedIndexChanged(object sender, EventArgs e)
        {
            //企业资质类型联动
            try
            {
                if (_tvScoreFactors.SelectedObject == null) return;

                // The selected caption is mapped back to its key. When that key differs from the
                // stored one, the intelligence-bid data and memo tied to the old qualification are
                // cleared; clearing rtbSDescription also runs RtbSDescription_TextChanged.
                foreach (FirmAptitude item in _firmAptitudeList)
                {
                    if (item.value == cbxScoreFirmAptitude.SelectedItem.ToString())
                    {
                        //当类型改变时重置企业资质指标超连接信息
                        if ((_tvScoreFactors.SelectedObject as Factor).RelChapterType != item.key)
                        {
                            (_tvScoreFactors.SelectedObject as Factor).IntelligenceBid = null;
                            (_tvScoreFactors.SelectedObject as Factor).Memo = "";
                            this.rtbSDescription.Text = "";
                        }
                        (_tvScoreFactors.SelectedObject as Factor).RelChapterType = item.key;
                        
                        break;
                    }
                }
                // HasChanged is set even when no caption matched or the key did not change.
                Consts.HasChanged = true;


                //专家评审-财务、同业业绩智能评标选项显示
                pnlExSocreIntelligenceBid.Visible = false;
                // The intelligence-bid radio is offered only for these two qualifications, and its
                // link row appears only if that radio is already checked.
                if (cbxScoreFirmAptitude.Text.ToString() == "同业业绩" || cbxScoreFirmAptitude.Text.ToString()== "财务状况")
                { 
                    rbIntelligenceBid.Visible = true;
                    if (rbIntelligenceBid.Checked)
                    {
                        pnlExSocreIntelligenceBid.Visible = true;
                    }
                }
                else
                {
                    rbIntelligenceBid.Visible = false;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("权重设置失败，原因：" + err.Message);
            }
        }

        /// <summary>
        /// 设置指标类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbxScoreFactorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this._tvScoreFactors.SelectedObject == null)
                {
                    return;
                }
                Factor currFactor = this._tvScoreFactors.SelectedObject as Factor;
                // FrmMain.SetFactorType applies the chosen item's Value to the factor, and
                // InitFactorContent then runs again for it. Failures are only logged.
                this._frmMain.SetFactorType(currFactor, ((KeyValuePairItem)cbxScoreFactorType.SelectedItem).Value.ToString());
                this._evalTypeContext.InitFactorContent(currFactor);
                Consts.HasChanged = true;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog("指标类型选择更改失败，原因：" + err.Message);
            }
        }
        #endregion

        #region 智能评标

        /// <summary>
        /// 清空当前节点智能评标内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LbScoreIntelligenceBidDelete_Click(object sender, EventArgs e)
        {
            // Clearing the text raises RtbSDescription_TextChanged, which empties Memo;
            // IntelligenceBid is then dropped.
            this.rtbSDescription.Text = "";
            //清空当前选中的key值对应的数据
            if (_tvScoreFactors.SelectedObject != null)
            {
                (_tvScoreFactors.SelectedObject as Factor).IntelligenceBid = null;
            }
        }

        /// <summary>
        /// 同业业绩、企业财务状况智能评标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LbScoreIntelligenceBidLink_Click(object sender, EventArgs e)
        {
            Factor factor = this._tvScoreFactors.SelectedObject as Factor;
            CIntelligenceBid _scoreItem = factor.IntelligenceBid;

            // The factor's name picks the dialog: the financial-status name opens
            // FrmIntelligenceBidFinancial, and the peer-performance name opens FrmIntelligenceBid.
            // Any other name opens nothing.
            if (string.Equals((string)factor.Name, "财务状况"))
            {
                FrmIntelligenceBidFinancial frmFIB = new FrmIntelligenceBidFinancial(_scoreItem);
                // On a freshly built form the -= removes nothing, so each callback ends up
                // attached once. ComparisionSocore checks item scores entered in the dialog, and
                // the other callback receives the final result.
                frmFIB.eventIntelligenceBid -= new FrmIntelligenceBidFinancial.DefinedDelegate(FinancialNodeTagAssignment);
                frmFIB.eventIntelligenceBid += new FrmIntelligenceBidFinancial.DefinedDelegate(FinancialNodeTagAssignment);
                frmFIB.eventIntelligenceBidSocre -= new FrmIntelligenceBidFinancial.DefinedDelegateSocre(ComparisionSocore);
                frmFIB.eventIntelligenceBidSocre += new FrmIntelligenceBidFinancial.DefinedDelegateSocre(ComparisionSocore);
                frmFIB.ShowDialog();
            }

            else if (string.Equals((string)factor.Name, "同业业绩"))
            {
                FrmIntelligenceBid frmIB = new FrmIntelligenceBid(_scoreItem);
                frmIB.eventIntelligenceBid -= new FrmIntelligenceBid.DefinedDelegate(NodeTagAssignment);
                frmIB.eventIntelligenceBid += new FrmIntelligenceBid.DefinedDelegate(NodeTagAssignment);
                frmIB.eventIntelligenceBidSocre -= new FrmIntelligenceBid.DefinedDelegateSocre(ComparisionSocore);
                frmIB.eventIntelligenceBidSocre += new FrmIntelligenceBid.DefinedDelegateSocre(ComparisionSocore);
                frmIB.ShowDialog();

            }
        }

        /// <summary>
        /// 企业财务状况反馈
        /// </summary>
        /// <param name="intelligenceBid">反馈值</param>
        /// <param name="marks">反馈说明</param>
        private void FinancialNodeTagAssignment(CIntelligenceBid intelligenceBid, string marks)
        {
            // Stores the dialog's result and its description text, then saves at once through
            // FrmMain.
            if (_tvScoreFactors.SelectedObject != null)
            {
                (_tvScoreFactors.SelectedObject as Factor).IntelligenceBid = intelligenceBid;
                rtbSDescription.Text = marks;
                _frmMain.SaveDataToXmlFile();
            }
            // After saving, the paid-in capital check runs even when nothing is selected, and its
            // message, if any, is shown.
            string msg = string.Empty;
            JudgePaidCapitalCompleteness(ref msg);
            if (!string.IsNullOrEmpty(msg))
            {
                FrmMessage.Show(msg);
            }
        }

        /// <summary>
        /// 判断实收资本信息是否完整
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool JudgePaidCapitalCompleteness(ref string msg)
        {
            // Passes straight through. The callee fills msg, and FinancialNodeTagAssignment treats
            // an empty msg as nothing to report.
            return _biddingDocumentsOperating.JudgePaidCapitalCompleteness(ref msg);
        }

        /// <summary>
        /// 企业财务状况比较评审分数和下拉项分数
        /// </summary>
        /// <param name="score"></param>
        private bool ComparisionSocore(string score)
        {
            // Returns true to accept the item score, or false after a message explaining why it
            // was refused.
            bool bl = false;
            double iScore = 0;
            try
            {
                iScore = double.Parse(tbSScore.Text.ToString().Trim());
            }
            catch
            {
                iScore = 0;
            }
            int iItemScore = 0;
            try
            {
                iItemScore = Int32.Parse(score);
            }
            catch
            {
                iItemScore = 0;
            }
            // The score goes through double.Parse and the item through Int32.Parse, and a failure
            // counts as 0. Example: score "10" with item "12" is rejected. Score "10.5" is kept.
            // Item "7.5" becomes 0 and is accepted.
            if (iScore == 0)
            {
                // A zero or unparsable detail score refuses every item.
                FrmMessageBox FrmMessageBox = new FrmMessageBox(1, "智能评标分数值大小判断", "请正确添写非价格详评分值");
                FrmMessageBox.ShowDialog();
                bl = false;
            }
            else
            {
                if (iItemScore > iScore)
                {
                    FrmMessageBox FrmMessageBox = new FrmMessageBox(1, "智能评标分数值大小判断", "当前输入分值大于非价格详评分值,请重新输入");
                    FrmMessageBox.ShowDialog();
                    bl = false;
                }
                else
                {
                    bl = true;
                }
            }

            return bl;
        }

        /// <summary>
        /// 反馈值分析
        /// </summary>
        /// <param name="intelligenceBid">反馈值</param>
        /// <param name="marks">反馈说明</param>
        private void NodeTagAssignment(CIntelligenceBid intelligenceBid, string marks)
        {
            // Does the same as the financial callback, but without saving or the paid-in capital
            // check.
            if (_tvScoreFactors.SelectedObject != null)
            {
                (_tvScoreFactors.SelectedObject as Factor).IntelligenceBid = intelligenceBid;
                rtbSDescription.Text = marks;
            }
        }

        /// <summary>
        /// 评分说明修改值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RtbSDescription_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Memo is set once from the cleaned text, then again below after the length check.
                // Setting rtbSDescription to empty raises this handler again, which stores an
                // empty Memo.
                if (this._tvScoreFactors.SelectedObject == null) return;
                (_tvScoreFactors.SelectedObject as Factor).Memo = string.IsNullOrEmpty(this.rtbSDescription.Text.ToString()) ? "" : _frmMain.DeleteIllegalCharacter(this.rtbSDescription.Text.ToString());
                string tbDesc = string.IsNullOrEmpty(this.rtbSDescription.Text.ToString()) ? "" : _frmMain.DeleteIllegalCharacter(this.rtbSDescription.Text.ToString());
                if (!string.IsNullOrEmpty(tbDesc))
                {
                    // The limit is checked after DeleteIllegalCharacter, and text over 2000
                    // characters is discarded entirely rather than cut. The designer's MaxLength
                    // also caps typed input at 2000.
                    if (tbDesc.Length > 2000)
                    {
                        FrmMessage.Show("评审说明输入内容超出允许的最大长度（2000字）");
                        this.rtbSDescription.Text = tbDesc = "";
                        this.rtbSDescription.Focus();
                    }
                }
                (_tvScoreFactors.SelectedObject as Factor).Memo = tbDesc;
                Consts.HasChanged = true;
            }
            catch (Exception err)
            {
                MessageBox.Show("评审说明设置失败，原因：" + err.Message);
            }
        }
        #endregion

        #region 设置分组

        /// <summary>
        /// 设置专家评标树节点里指标的评标方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbxExpertGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            //专家评标方式
            try
            {
                // Stores the selected item's Value as the factor's ExpertGroup.
                // TvScoreFactorsSelectedIndexChanged clears it again on nodes that have children.
                if (this._tvScoreFactors.SelectedObject == null)
                {
                    return;
                }
                (_tvScoreFactors.SelectedObject as Factor).ExpertGroup = ((KeyValuePairItem)cbxExpertGroup.SelectedItem).Value;
                Consts.HasChanged = true;
            }
            catch (Exception err)
            {
                MessageBox.Show("权重设置失败，原因：" + err.Message);
            }
        }
        #endregion

        /// <summary>
        /// 初始化分值栏
        /// </summary>
        private void InitOlvList()
        {
            // Three columns are built through FrmMainControl: number, description and score.
            OLVColumn columnScore = null;
            this.olvScoreWay.Columns.Add(columnScore = FrmMainControl.FrmMainControlManager().SetOlvColumn("序号", "Order", false, 41, HorizontalAlignment.Center, this.headerFormatStyle, 12));
            this.olvScoreWay.Columns.Add(FrmMainControl.FrmMainControlManager().SetOlvColumn("打分说明", "Name", true, 80, HorizontalAlignment.Left, this.headerFormatStyle, 12));
            this.olvScoreWay.Columns.Add(FrmMainControl.FrmMainControlManager().SetOlvColumn("得分", "Score", false, 61, HorizontalAlignment.Center, this.headerFormatStyle, 12));

            // The number column is computed rather than read from the item: it is the item's
            // 1-based position in the view's list, so it follows moves and deletions. It shows 0
            // when the objects are not a List<CScoreItem>.
            columnScore.AspectGetter = delegate(Object x)
            {
                List<CScoreItem> list = this.olvScoreWay.Objects as List<CScoreItem>;
                if (list != null)
                {
                    return list.IndexOf(x as CScoreItem) + 1;
                }
                return 0;
            };
        }
        private void btnScoreFOk_Click(object sender, EventArgs e)
        {
            // Edits already live on the Factor objects, so saving only writes the tree to the XML
            // file through FrmMain.
            _frmMain.SaveDataToXmlFile();
            FrmMessage.Show("保存成功");
            

        }
        private void tbSScore_TextChanged(object sender, EventArgs e)
        {
            // Runs on every change, including loads and programmatic sets: a non-empty score sets
            // the min box to 0 and the max box to the score. During
            // TvScoreFactorsSelectedIndexChanged the score is set before min and max, so the
            // stored values then overwrite these defaults. Only the boxes change here; the
            // validators write the Factor.
            if (tbSScore.Text.ToString().Trim() != "")
            {
                tbSMinScore.Text = "0";
                tbSMaxScore.Text = tbSScore.Text.ToString().Trim();
            }
        }
    }

}
