/*
 * Switches the main form between the compliance, score, price and BOQ factor categories and lays
 * out the row of label buttons on pnlExEvaluationMethods. RefreshData reopens the bidding
 * document, reloads every factor tree through LoadData (which calls DisplayFactorsContent) and
 * then lets BtnReLocation pick full or compact labels. The choice comes from
 * DecideLableBtNeedReLocation, which compares the stored label widths in IndictorBtnLabelList with
 * the position of the category buttons. BtnReLocation sets the shared flags lbBtTextIsVisible and
 * toolIsActive; ImportExcelIndicatorsReLocation and the tooltip mouse-enter handler read them, so
 * their behaviour depends on the last layout pass.
 */
using WELRITEC.BaseLibrary.Common;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators.BussinessLogic.Context;
using WELRITEC.StructuralIndicators.Common;
using WELRITEC.StructuralIndicators.Model;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Comm.Library;
using Comm.Controls.VCL;

namespace WELRITEC.StructuralIndicators
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        #region 核心方法

        #region 当呈现因素
        /// <summary>
        /// 当呈现因素
        /// </summary>
        /// <param name="evaluationFactorsType"></param>
        private void DisplayFactorsContent(EvaluationFactorsType evaluationFactorsType)
        {
            // Each branch reassigns this list, and it is read only to check whether the tree has
            // any rows before the first row is selected.
            var treeObjects = new List<Factor>();
            // Every case runs the same steps: remember the category, highlight its button, show
            // its tree panel and editor control, set the Excel labels, select the first tree row
            // if there is one, then call ControlOperator and ControlText on that tree. An unlisted
            // value changes nothing, not even _evaluationFactorsType.
            switch (evaluationFactorsType)
            {
                case EvaluationFactorsType.ComplianceFactors:
                    // The stored category is what LoadData passes back here after a refresh, so
                    // the user stays on the same category.
                    _evaluationFactorsType = EvaluationFactorsType.ComplianceFactors;
                    btnComplianceFactors.BackColor = Consts.SelectBackColor;
                    btnScoreFactors.BackColor = Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;
                    btnPriceFactors.BackColor = Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;
                    btnBOQ.BackColor = Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;

                    btnComplianceFactors.ForeColor = WELRITEC.BaseLibrary.Colors.SKIN_BG;
                    btnScoreFactors.ForeColor = Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;
                    btnPriceFactors.ForeColor = Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;
                    btnBOQ.ForeColor = Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;

                    // Visible, BringToFront and Dock Fill together put the chosen panel on top and
                    // make it fill its container, and the other three panels are hidden.
                    pnlExComplianceFactorsTree.Visible = true;
                    pnlExComplianceFactorsTree.BringToFront();
                    pnlExComplianceFactorsTree.Dock = DockStyle.Fill;
                    pnlExScoreFactorsTree.Visible = false;
                    pnlExPriceFactorsTree.Visible = false;
                    pnlExBOQFactorsTree.Visible = false;

                    _ctrlComplianceFactor.Visible = true;
                    _ctrlComplianceFactor.BringToFront();
                    _ctrlComplianceFactor.Dock = DockStyle.Fill;
                    _ctrlScoreFactor.Visible = false;
                    _ctrlPriceFactor.Visible = false;

                    // Compliance shows the generic template label, score shows the score template
                    // label, and price and BOQ hide all three Excel labels.
                    lblImportExcelIndicators.Visible = true;
                    lblDownExcelTemplate.Visible = true;
                    lblDownScoreExcelTemplate.Visible = false;

                    //动态调整lblImportExcelIndicators、 lblDownExcelTemplate的起始位置
                    ImportExcelIndicatorsReLocation();

                    // Only a non-empty tree gets SelectedIndex 0, so an empty category is left
                    // with no selection.
                    treeObjects = TreeViewOperating.GetTreeObjects(tvComplianceFactors);
                    if (treeObjects != null && treeObjects.Count > 0)
                    {
                        tvComplianceFactors.SelectedIndex = 0;
                    }
                    tvComplianceFactors.Focus();
                    ControlOperator(tvComplianceFactors);
                    ControlText(tvComplianceFactors);
                    break;
                case EvaluationFactorsType.ScoreFactors:
                    _evaluationFactorsType = EvaluationFactorsType.ScoreFactors;
                    btnScoreFactors.BackColor = Consts.SelectBackColor;
                    btnComplianceFactors.BackColor = Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;
                    btnPriceFactors.BackColor = Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;
                    btnBOQ.BackColor = Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;

                    btnScoreFactors.ForeColor = WELRITEC.BaseLibrary.Colors.SKIN_BG;
                    btnPriceFactors.ForeColor = Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;
                    btnComplianceFactors.ForeColor = Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;
                    btnBOQ.ForeColor = Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;

                    pnlExScoreFactorsTree.Visible = true;
                    pnlExScoreFactorsTree.BringToFront();
                    pnlExScoreFactorsTree.Dock = DockStyle.Fill;
                    pnlExComplianceFactorsTree.Visible = false;
                    pnlExPriceFactorsTree.Visible = false;
                    pnlExBOQFactorsTree.Visible = false;

                    _ctrlScoreFactor.Visible = true;
                    _ctrlScoreFactor.BringToFront();
                    _ctrlScoreFactor.Dock = DockStyle.Fill;
                    _ctrlComplianceFactor.Visible = false;
                    _ctrlPriceFactor.Visible = false;

                    lblImportExcelIndicators.Visible = true;
                    // Score swaps which template label shows: lblDownScoreExcelTemplate instead of
                    // lblDownExcelTemplate.
                    lblDownExcelTemplate.Visible = false;
                    lblDownScoreExcelTemplate.Visible = true;

                    //动态调整lblImportExcelIndicators、 lblDownExcelTemplate的起始位置
                    ImportExcelIndicatorsReLocation();

                    treeObjects = TreeViewOperating.GetTreeObjects(tvScoreFactors);
                    if (treeObjects != null && treeObjects.Count > 0)
                    {
                        tvScoreFactors.SelectedIndex = 0;
                    }
                    tvScoreFactors.Focus();
                    ControlOperator(tvScoreFactors);
                    ControlText(tvScoreFactors);
                    break;
                case EvaluationFactorsType.PriceFactors:
                    _evaluationFactorsType = EvaluationFactorsType.PriceFactors;
                    btnPriceFactors.BackColor = Consts.SelectBackColor;
                    btnComplianceFactors.BackColor = Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;
                    btnScoreFactors.BackColor = Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;
                    btnBOQ.BackColor = Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;

                    btnPriceFactors.ForeColor = WELRITEC.BaseLibrary.Colors.SKIN_BG;
                    btnComplianceFactors.ForeColor = Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;
                    btnScoreFactors.ForeColor = Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;
                    btnBOQ.ForeColor = Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;

                    pnlExPriceFactorsTree.Visible = true;
                    pnlExPriceFactorsTree.BringToFront();
                    pnlExPriceFactorsTree.Dock = DockStyle.Fill;
                    pnlExComplianceFactorsTree.Visible = false;
                    pnlExScoreFactorsTree.Visible = false;
                    pnlExBOQFactorsTree.Visible = false;

                    _ctrlPriceFactor.Visible = true;
                    _ctrlPriceFactor.BringToFront();
                    _ctrlPriceFactor.Dock = DockStyle.Fill;
                    _ctrlComplianceFactor.Visible = false;
                    _ctrlScoreFactor.Visible = false;

                    // Price hides all Excel labels, so this branch skips
                    // ImportExcelIndicatorsReLocation.
                    lblImportExcelIndicators.Visible = false;
                    lblDownExcelTemplate.Visible = false;
                    lblDownScoreExcelTemplate.Visible = false;

                    treeObjects = TreeViewOperating.GetTreeObjects(tvPriceFactors);
                    if (treeObjects != null && treeObjects.Count > 0)
                    {
                        tvPriceFactors.SelectedIndex = 0;
                    }
                    tvPriceFactors.Focus();
                    ControlOperator(tvPriceFactors);
                    ControlText(tvPriceFactors);
                    break;
                case EvaluationFactorsType.BoqFactors:
                    _evaluationFactorsType = EvaluationFactorsType.BoqFactors;
                    btnBOQ.BackColor = Consts.SelectBackColor;
                    btnComplianceFactors.BackColor = Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;
                    btnScoreFactors.BackColor = Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;
                    btnPriceFactors.BackColor = Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;

                    btnBOQ.ForeColor = WELRITEC.BaseLibrary.Colors.SKIN_BG;
                    btnComplianceFactors.ForeColor = Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;
                    btnScoreFactors.ForeColor = Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;
                    btnPriceFactors.ForeColor = Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;

                    pnlExBOQFactorsTree.Visible = true;
                    pnlExBOQFactorsTree.BringToFront();
                    pnlExBOQFactorsTree.Dock = DockStyle.Fill;
                    pnlExComplianceFactorsTree.Visible = false;
                    pnlExScoreFactorsTree.Visible = false;
                    pnlExPriceFactorsTree.Visible = false;

                    // BOQ has no editor control of its own, so all three are hidden and only the
                    // BOQ tree panel is shown.
                    _ctrlComplianceFactor.Visible = false;
                    _ctrlScoreFactor.Visible = false;
                    _ctrlPriceFactor.Visible = false;

                    lblImportExcelIndicators.Visible = false;
                    lblDownExcelTemplate.Visible = false;
                    lblDownScoreExcelTemplate.Visible = false;

                    treeObjects = TreeViewOperating.GetTreeObjects(tvBOQFactors);
                    if (treeObjects != null && treeObjects.Count > 0)
                    {
                        tvBOQFactors.SelectedIndex = 0;
                    }
                    tvBOQFactors.Focus();
                    ControlOperator(tvBOQFactors);
                    ControlText(tvBOQFactors);
                    break;
                default:

                    break;

            }
        }


        //重置“从Excel中导入指标” 位置
        public void ImportExcelIndicatorsReLocation()
        {
            // A layout error is logged rather than thrown, and the labels stay wherever they were
            // before the call.
            try
            {
                //动态调整lblImportExcelIndicators、 lblDownExcelTemplate的起始位置
                int locationX = -1;
                // -1 is the marker for "no anchor label found yet" in both coordinates.
                int locationY = -1;
                // Finds the leftmost visible label other than the three Excel labels, whose X
                // becomes the right edge for them. Example: labels at X 600, 520 and 450 give
                // locationX 450 and that label's Y.
                foreach (Control item in pnlExEvaluationMethods.Controls)
                {
                    if (item.Visible && item is Label)
                    {
                        // Names are lower-cased before comparing, so the exclusion ignores the
                        // case of each control's Name.
                        if (!item.Name.ToLower().Equals("lblimportexcelindicators") && !item.Name.ToLower().Equals("lbldownexceltemplate") && !item.Name.ToLower().Equals("lbldownscoreexceltemplate"))
                        {

                            // The first matching label seeds the anchor, and later labels replace
                            // it only when strictly further left, so on a tie the first one stays.
                            if (locationX == -1)
                            {
                                locationX = item.Location.X;
                                locationY = item.Location.Y;
                            }
                            if (locationX > item.Location.X)
                            {
                                locationX = item.Location.X;
                                locationY = item.Location.Y;
                            }
                        }

                    }

                }
                // Nothing moves unless an anchor was found and it lies right of X 100.
                if (locationX != -1 && locationX > 100)
                {
                    // lbBtTextIsVisible comes from the last BtnReLocation. When it is true, the
                    // import label is sized to its text and placed just left of the anchor. When
                    // it is false, only its text is cleared and its compact position stays.
                    if (lbBtTextIsVisible)
                    {
                        AutoSizeControl(lblImportExcelIndicators, 3);
                        // Example: anchor 450 and label width 90 put the label at X 360 on the
                        // anchor's row.
                        lblImportExcelIndicators.Location = new Point(locationX - lblImportExcelIndicators.Size.Width, locationY);
                        lblImportExcelIndicators.Visible = true;
                    }
                    else
                    {
                        lblImportExcelIndicators.Text = "";
                        lblImportExcelIndicators.Visible = true;

                    }
                    // From here the anchor is the import label's left edge, so the template label
                    // is placed further left still.
                    locationX = lblImportExcelIndicators.Location.X;

                    string gongshichuandan = string.Empty;
                    // currentFactorType, not _evaluationFactorsType, picks which template label
                    // shows here; any other value keeps both labels' current visibility.
                    switch (currentFactorType)
                    {
                        case EvaluationFactorsType.ComplianceFactors:
                            gongshichuandan = btnComplianceFactors.Text;
                            lblDownExcelTemplate.Visible = true;
                            lblDownScoreExcelTemplate.Visible = false;
                            break;
                        case EvaluationFactorsType.ScoreFactors:
                            gongshichuandan = btnScoreFactors.Text;
                            lblDownExcelTemplate.Visible = false;
                            lblDownScoreExcelTemplate.Visible = true;
                            break;
                        default:

                            break;
                    }

                    if (lbBtTextIsVisible)
                    {
                        #region 重置lblDownExcelTemplate或者lblDownScoreExcelTemplate的位置
                        // Only a visible template label is resized and placed. The score label
                        // also writes its new text and width back to its list entry, which
                        // LBSetTextVisible and DecideLableBtNeedReLocation later read.
                        if (lblDownExcelTemplate.Visible == true)
                        {
                            lblDownExcelTemplate.Text = "导出Excel";
                            AutoSizeControl(lblDownExcelTemplate, 3);
                            lblDownExcelTemplate.Location = new Point(locationX - lblDownExcelTemplate.Size.Width, locationY);
                        }
                        if (lblDownScoreExcelTemplate.Visible == true)
                        {
                            lblDownScoreExcelTemplate.Text = "导出Excel";
                            AutoSizeControl(lblDownScoreExcelTemplate, 3);
                            lblDownScoreExcelTemplate.Location = new Point(locationX - lblDownScoreExcelTemplate.Size.Width, locationY);
                            var lblBt = IndictorBtnLabelList.FirstOrDefault(x => x.LBItemName == lblDownScoreExcelTemplate.Name);
                            if (lblBt != null)
                            {
                                lblBt.LBItemText = lblDownScoreExcelTemplate.Text;
                                lblBt.LBItemWidth = lblDownScoreExcelTemplate.Width;
                            }
                        }

                        #endregion
                    }
                    else
                    {
                        // In compact mode the generic template label loses its text and tooltip,
                        // and the score template label is moved onto the same spot, so both share
                        // one position.
                        lblDownExcelTemplate.Text = "";
                        if (ttpSettings != null)
                        {
                            SetLBToolTig(lblDownExcelTemplate, "", ttpSettings);
                        }
                        lblDownScoreExcelTemplate.Location = lblDownExcelTemplate.Location;

                    }

                }


            }
            catch (Exception ex)
            {
                // The log entry keeps both the message and the exception object.
                Comm.Library.LogHelper.WriteLog("从Excel中导入指标 位置定位异常：" + ex.Message, ex);

            }

        }

        //控件自动调整宽度
        public Size AutoSizeControl(Control control, int textPadding)
        {
            // Measures the control's text in its own font, then sets ClientSize to the measured
            // width plus textPadding plus 16, with the measured height. Example: text 60 px wide
            // with padding 3 gives a client width of 79. The return value is the measured text
            // size, not the new client size.
            Graphics graphics = control.CreateGraphics();
            // SizeF.ToSize truncates, so fractional pixels of the measured text are dropped.
            Size size = graphics.MeasureString(control.Text, control.Font).ToSize();
            control.ClientSize = new Size(size.Width + textPadding + 16, size.Height);
            graphics.Dispose();
            return size;
        }

        #endregion

        #region 刷新数据构建评标办法 数据绑定界面

        public void RefreshData()
        {
            // The package selection handler is detached so that setting the selection during the
            // reload does not fire it. It is attached again only at the method's last line.
            tvPackage.SelectedIndexChanged -= TvPackage_SelectedIndexChanged;
            // A fresh document reader is made on each refresh and handed to _ctrlScoreFactor, so
            // the form and that control use the same instance.
            _biddingDocumentsOperating = new BiddingDocumentsOperating(_filePath, false);
            _ctrlScoreFactor._biddingDocumentsOperating = _biddingDocumentsOperating;
            // LoadData reads through _biddingDocumentsOperating, so the reader must be assigned
            // before this sequence runs.
            InitTenders();
            LoadData();
            GetPriceItems();
            // In package mode, if the reload left no package selected, the first package row is
            // selected when any exist.
            if (IsPackFlag)
            {
                //如果当前没有选中值默认选中第一行
                if (tvPackage.SelectedObject == null)
                {
                    if (tvPackage.Items.Count > 0)
                    {
                        tvPackage.SelectedIndex = 0;
                    }
                }
            }


            #region 加载素材库按钮

            try
            {
                // Failures are only logged so the refresh continues. Later layout looks labels up
                // through FindItemByName, which yields null for an empty or missing list, and
                // LBSetTextVisible then leaves that label as it is.
                InitndictorBtnLabelDic();
            }
            catch (Exception ex)
            {

                Comm.Library.LogHelper.WriteLog("获取指标的labelButton信息时异常" + ex.Message, ex);
            }
            lblImportTemplate.Visible = IsSingleFileImportVisisble;


            #endregion

            // The copy and import-from-other labels appear only when the package panel is visible
            // and there are at least two packages; otherwise they are hidden. Either way
            // BtnReLocation then lays the row out again.
            if (pnlExPackage.Visible && tvPackage != null && tvPackage.Items.Count > 1)
            {
                bool bIschanged = false;
                if (!lblCopy.Visible)
                {
                    bIschanged = true;
                    lblCopy.Visible = true;
                }
                if (!lblImportFromOther.Visible)
                {
                    bIschanged = true;
                    lblImportFromOther.Visible = true;
                }
                bool lbTooMuch = DecideLableBtNeedReLocation();
                // BtnReLocation runs its own fit check, so the layout follows the visibility just
                // set.
                BtnReLocation();


            }
            else
            {
                bool bIschanged = false;
                if (lblCopy.Visible)
                {
                    bIschanged = true;
                    lblCopy.Visible = false;
                }
                if (lblImportFromOther.Visible)
                {
                    bIschanged = true;
                    lblImportFromOther.Visible = false;
                }
                // Hiding the two package labels also needs a new layout, so the remaining labels
                // close the gap.
                BtnReLocation();

            }





            tvPackage.SelectedIndexChanged += TvPackage_SelectedIndexChanged;
        }
        private void BtnReLocation()
        {

            bool lblCopyvisible = lblCopy.Visible;
            // True means the full-text labels would overlap the category buttons, which selects
            // compact icon-width labels with tooltips.
            bool lbTooMuch = DecideLableBtNeedReLocation();
            // Every label in the row shares lblExport's Y.
            int locationY = this.lblExport.Location.Y;
            // The shared tooltip is built once, on the first layout: balloon style, 200 ms initial
            // and reshow delay, 10 s display, shown even when the form is inactive.
            if (ttpSettings == null)
            {
                ttpSettings = new ToolTip();
                ttpSettings.InitialDelay = 200;
                ttpSettings.AutoPopDelay = 10000;
                ttpSettings.ReshowDelay = 200;
                ttpSettings.ShowAlways = true;
                ttpSettings.IsBalloon = true;
            }
            // Compact mode chains labels from right to left, starting at the panel width. Each
            // label gets lbNotVisibleWidth and ends 2 px left of the previous one. Example: panel
            // 800 and width 24 put lblExport at X 774 and lblImportFromFile at X 748.
            if (lbTooMuch)
            {
                toolIsActive = true;
                lbBtTextIsVisible = false;
                LBSetTextNotVisible(lblExport, this.pnlExEvaluationMethods.Width, locationY);
                SetLBToolTig(lblExport, "导出模板", ttpSettings);
                LBSetTextNotVisible(lblImportFromFile, lblExport.Location.X, locationY);
                SetLBToolTig(lblImportFromFile, "导入指标", ttpSettings);
                // Optional labels join the chain only when visible, so a hidden label leaves no
                // gap. lblImportTemplate's visibility is decided here from
                // IsSingleFileImportVisisble.
                if (lblDefaultIndicators.Visible)
                {
                    LBSetTextNotVisible(lblDefaultIndicators, lblImportFromFile.Location.X, locationY);
                    SetLBToolTig(lblDefaultIndicators, "导入默认指标", ttpSettings);

                    if (IsSingleFileImportVisisble)
                    {
                        lblImportTemplate.Visible = true;
                        LBSetTextNotVisible(lblImportTemplate, lblDefaultIndicators.Location.X, locationY);
                        SetLBToolTig(lblImportTemplate, "导入素材库指标", ttpSettings);

                    }
                    else
                    {
                        lblImportTemplate.Visible = false;
                    }
                }
                else
                {
                    if (IsSingleFileImportVisisble)
                    {
                        lblImportTemplate.Visible = true;
                        LBSetTextNotVisible(lblImportTemplate, lblImportFromFile.Location.X, locationY);
                        SetLBToolTig(lblImportTemplate, "导入素材库指标", ttpSettings);

                    }
                    else
                    {
                        lblImportTemplate.Visible = false;
                    }
                }

                // The package labels are anchored to the leftmost visible label in the order
                // template, default indicators, import from file, and fall back to
                // lblImportFromFile.
                if (lblImportFromOther.Visible)
                {

                    int nextControlX = lblImportFromFile.Location.X;
                    if (lblImportTemplate.Visible)
                    {
                        nextControlX = lblImportTemplate.Location.X;
                    }
                    else if (lblDefaultIndicators.Visible)
                    {
                        nextControlX = lblDefaultIndicators.Location.X;
                    }
                    else if (lblImportFromFile.Visible)
                    {
                        nextControlX = lblImportFromFile.Location.X;
                    }
                    LBSetTextNotVisible(lblImportFromOther, nextControlX, locationY);
                    SetLBToolTig(lblImportFromOther, "从其他标段导入", ttpSettings);
                    // lblCopy always sits left of lblImportFromOther.
                    LBSetTextNotVisible(lblCopy, lblImportFromOther.Location.X, locationY);
                    SetLBToolTig(lblCopy, "复制到其他标段", ttpSettings);
                }


                // The Excel labels follow lblCopy when it is visible, otherwise the same fallback
                // order. Both template labels share one X because DisplayFactorsContent shows at
                // most one of them.
                if (lblImportExcelIndicators.Visible)
                {
                    int nextControlX = lblCopy.Location.X;
                    if (lblCopy.Visible)
                    {
                        nextControlX = lblCopy.Location.X;
                    }
                    else if (lblImportTemplate.Visible)
                    {
                        nextControlX = lblImportTemplate.Location.X;
                    }
                    else if (lblDefaultIndicators.Visible)
                    {
                        nextControlX = lblDefaultIndicators.Location.X;
                    }
                    else if (lblImportFromFile.Visible)
                    {
                        nextControlX = lblImportFromFile.Location.X;
                    }
                    LBSetTextNotVisible(lblImportExcelIndicators, nextControlX, locationY);
                    SetLBToolTig(lblImportExcelIndicators, "从Excel中导入", ttpSettings);
                    LBSetTextNotVisible(lblDownExcelTemplate, lblImportExcelIndicators.Location.X, locationY);

                    // Each template tooltip is built from the matching category button's trimmed
                    // text.
                    string tig = "下载" + btnComplianceFactors.Text.Trim() + "Excel模板";
                    SetLBToolTig(lblDownExcelTemplate, tig, ttpSettings);
                    LBSetTextNotVisible(lblDownScoreExcelTemplate, lblImportExcelIndicators.Location.X, locationY);
                    SetLBToolTig(lblDownScoreExcelTemplate, "下载" + btnScoreFactors.Text.Trim() + "Excel模板", ttpSettings);
                }

            }
            else
            {
                // Full mode turns tooltips off through toolIsActive and restores each label's
                // stored text and width. Only lblExport's tooltip text is cleared; the others keep
                // theirs, but the mouse-enter handler keeps ttpSettings inactive.
                toolIsActive = false;
                lbBtTextIsVisible = true;
                SetLBToolTig(lblExport, "", ttpSettings);
                // A label with no list entry is left untouched, and the next label is anchored to
                // its old X.
                LBSetTextVisible(lblExport, this.pnlExEvaluationMethods.Width, locationY);
                LBSetTextVisible(lblImportFromFile, lblExport.Location.X, locationY);
                if (lblDefaultIndicators.Visible)
                {
                    LBSetTextVisible(lblDefaultIndicators, lblImportFromFile.Location.X, locationY);
                    // In full mode lblImportTemplate is placed whatever its visibility, which
                    // RefreshData set from IsSingleFileImportVisisble.
                    LBSetTextVisible(lblImportTemplate, lblDefaultIndicators.Location.X, locationY);
                }
                else
                {
                    LBSetTextVisible(lblImportTemplate, lblImportFromFile.Location.X, locationY);
                }

                if (lblImportFromOther.Visible)
                {
                    int nextControlX = lblImportFromFile.Location.X;
                    if (lblImportTemplate.Visible)
                    {
                        nextControlX = lblImportTemplate.Location.X;
                    }
                    else if (lblDefaultIndicators.Visible)
                    {
                        nextControlX = lblDefaultIndicators.Location.X;
                    }
                    else if (lblImportFromFile.Visible)
                    {
                        nextControlX = lblImportFromFile.Location.X;
                    }
                    LBSetTextVisible(lblImportFromOther, nextControlX, locationY);
                    LBSetTextVisible(lblCopy, lblImportFromOther.Location.X, locationY);
                }
                if (lblImportExcelIndicators.Visible)
                {
                    int nextControlX = lblCopy.Location.X;
                    if (lblCopy.Visible)
                    {
                        nextControlX = lblCopy.Location.X;
                    }
                    else if (lblImportTemplate.Visible)
                    {
                        nextControlX = lblImportTemplate.Location.X;
                    }
                    else if (lblDefaultIndicators.Visible)
                    {
                        nextControlX = lblDefaultIndicators.Location.X;
                    }
                    else if (lblImportFromFile.Visible)
                    {
                        nextControlX = lblImportFromFile.Location.X;
                    }
                    LBSetTextVisible(lblImportExcelIndicators, nextControlX, locationY);
                    LBSetTextVisible(lblDownExcelTemplate, lblImportExcelIndicators.Location.X, locationY);
                    LBSetTextVisible(lblDownScoreExcelTemplate, lblImportExcelIndicators.Location.X, locationY);
                }


            }

        }

        private void SetLBToolTig(Label _label, string tig, ToolTip ttpSettings)
        {
            // Sets the tooltip text for this label on the shared ToolTip.
            string showtip = tig;
            ttpSettings.SetToolTip(_label, showtip);
            // Removing the handlers before adding them keeps repeated layout passes from stacking
            // subscriptions; removing a handler that was never attached does nothing.
            _label.MouseEnter -= ttpSettings_MouseEnter;
            _label.MouseLeave -= ttpSettings_MouseLeave;
            _label.MouseEnter += ttpSettings_MouseEnter;
            _label.MouseLeave += ttpSettings_MouseLeave;
        }
        private void ttpSettings_MouseEnter(object sender, EventArgs e)
        {

            // toolIsActive is true only after a compact layout, so tooltips show only while the
            // labels have no text.
            if (toolIsActive)
            {
                ttpSettings.Active = true;
            }
            else
            {
                ttpSettings.Active = false;
            }
        }

        private void ttpSettings_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.Active = false;
        }

        private void LBSetTextVisible(Label _label, int nextControlX, int localY)
        {
            // Uses the stored text and width and puts the label's right edge exactly on
            // nextControlX, with no gap, unlike compact mode's 2 px. Without a list entry the
            // label is not changed.
            var lblBt = FindItemByName(_label.Name);
            if (lblBt != null)
            {
                _label.Text = lblBt.LBItemText;
                _label.Width = lblBt.LBItemWidth;
                _label.Location = new Point(nextControlX - _label.Width, localY);
            }
        }

        private void LBSetTextNotVisible(Label _label, int nextControlX, int localY)
        {
            // A single space keeps the label blank while its width comes from lbNotVisibleWidth,
            // and a 2 px gap separates it from the control to its right.
            _label.Text = " ";
            _label.Width = lbNotVisibleWidth;
            _label.Location = new Point(nextControlX - _label.Width - 2, localY);
        }

        //查找label button 的大小等信息
        public LableButtonItem FindItemByName(string strName)
        {
            LableButtonItem lblBt = null;
            // Returns null when the list is null or empty, or when no entry matches. Only the
            // searched name is trimmed, the comparison is case-sensitive, and the first match
            // wins.
            if (IndictorBtnLabelList != null && IndictorBtnLabelList.Count > 0)
            {
                lblBt = IndictorBtnLabelList.Find(c => c.LBItemName.Equals(strName.Trim()));
            }
            return lblBt;



        }
        /// <summary>
        /// 文字显示会被遮挡返回true
        /// </summary>
        /// <returns></returns>
        private bool DecideLableBtNeedReLocation()
        {
            bool tmpflag = false;
            // Starts from the panel width and subtracts the stored full-text width of each visible
            // label that has a list entry; labels without one count as zero. Stored widths are
            // used even when labels are currently compact, so the decision always reflects the
            // full-text layout.
            int leftWidth = pnlExEvaluationMethods.Width;
            for (int i = 0; i < pnlExEvaluationMethods.Controls.Count; i++)
            {
                if (pnlExEvaluationMethods.Controls[i] is Label && pnlExEvaluationMethods.Controls[i].Visible)
                {
                    Label lb = (Label)pnlExEvaluationMethods.Controls[i];
                    var lblBt = FindItemByName(lb.Name.Trim());
                    if (lblBt != null)
                    {
                        leftWidth -= lblBt.LBItemWidth;
                    }

                }

            }

            // Reports overlap when the visible price or score button reaches past the remaining
            // width. Example: panel 900 with labels totalling 500 leaves 400, so a score button at
            // X 300 with width 120 ends at 420 and the result is true.
            if (btnPriceFactors.Visible && (btnPriceFactors.Location.X + btnPriceFactors.Width > leftWidth)) tmpflag = true;
            if (tmpflag || (btnScoreFactors.Visible && btnScoreFactors.Location.X + btnScoreFactors.Width > leftWidth)) tmpflag = true;
            return tmpflag;
        }

        #endregion


        #region 加载数据
        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            // Any error while loading is shown in a message box, and the trees may be left partly
            // filled.
            try
            {
                // Reads the factors of the current _packId and turns EvalMethod into the enum
                // through Convert.ToInt32, so the stored value must convert to an integer.
                PackEvalFactors packEvalFactors = _biddingDocumentsOperating.GetFactorPack(_packId);
                _evalMethod = (EvalMethodEnum)Convert.ToInt32(packEvalFactors.EvalMethod);
                // _evalMethod is assigned first so that InitialEvalMethod, which receives this
                // form, sees the new method.
                _evalTypeContext.InitialEvalMethod(this);
                // The qualifying score box is filled only when _IsShowRWScore is set.
                if (_IsShowRWScore)
                {
                    SetRWValue(packEvalFactors);
                }
                // All four trees are filled and expanded before DisplayFactorsContent, so its
                // first-row selection sees the new data.
                tvComplianceFactors.SetObjects(packEvalFactors.ComplianceFactors);
                tvComplianceFactors.ExpandAll();
                tvScoreFactors.SetObjects(packEvalFactors.ScoreFactors);
                tvScoreFactors.ExpandAll();
                tvPriceFactors.SetObjects(packEvalFactors.PriceFactors);
                tvPriceFactors.ExpandAll();
                tvBOQFactors.SetObjects(packEvalFactors.BoqFactors);
                tvBOQFactors.ExpandAll();
                DisplayFactorsContent(_evaluationFactorsType);
                // Selects the first row of the current category's tree again and reruns
                // ControlOperator and ControlText, as DisplayFactorsContent does. No case covers
                // other values.
                var treeObjects = new List<Factor>();
                switch (_evaluationFactorsType)
                {
                    case EvaluationFactorsType.ComplianceFactors:
                        treeObjects = TreeViewOperating.GetTreeObjects(tvComplianceFactors);
                        if (treeObjects != null && treeObjects.Count > 0)
                        {
                            tvComplianceFactors.SelectedIndex = 0;
                        }
                        ControlOperator(tvComplianceFactors);
                        ControlText(tvComplianceFactors);
                        break;
                    case EvaluationFactorsType.ScoreFactors:
                        treeObjects = TreeViewOperating.GetTreeObjects(tvScoreFactors);
                        if (treeObjects != null && treeObjects.Count > 0)
                        {
                            tvScoreFactors.SelectedIndex = 0;
                        }
                        ControlOperator(tvScoreFactors);
                        ControlText(tvScoreFactors);
                        break;
                    case EvaluationFactorsType.PriceFactors:
                        treeObjects = TreeViewOperating.GetTreeObjects(tvPriceFactors);
                        if (treeObjects != null && treeObjects.Count > 0)
                        {
                            tvPriceFactors.SelectedIndex = 0;
                        }
                        ControlOperator(tvPriceFactors);
                        ControlText(tvPriceFactors);
                        break;
                    case EvaluationFactorsType.BoqFactors:
                        treeObjects = TreeViewOperating.GetTreeObjects(tvBOQFactors);
                        if (treeObjects != null && treeObjects.Count > 0)
                        {
                            tvBOQFactors.SelectedIndex = 0;
                        }
                        ControlOperator(tvBOQFactors);
                        ControlText(tvBOQFactors);
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载数据失败，原因：" + ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// 设置入围分数
        /// </summary>
        private void SetRWValue(PackEvalFactors packEvalFactors)
        {
            // Finds the step list for this package by PackId, then the first step whose type is
            // EvalStepType.打分评审. If either is missing, the problem is only logged and txtRWScore
            // keeps its previous text.
            if (_evalStepPackList.Exists(x => x.PackId == packEvalFactors.PackId))
            {
                var evalStepPack = _evalStepPackList.Find(x => x.PackId == packEvalFactors.PackId);
                if (evalStepPack.EvalStepList != null && evalStepPack.EvalStepList.Exists(x => x.StepType == EvalStepType.打分评审))
                {
                    var evalStep = evalStepPack.EvalStepList.Find(x => x.StepType == EvalStepType.打分评审);
                    Dictionary<string, object> paramter = evalStep.Params;
                    // When the step has no parameter dictionary, an empty one is created and
                    // attached to the step, so later writes have a place to go.
                    if (paramter == null)
                    {
                        paramter = new Dictionary<string, object>();
                        evalStep.Params = paramter;
                        //界面默认显示系统默认值80
                        txtRWScore.Text = "80";
                    }
                    else
                    {
                        // An existing dictionary supplies the box text from the PARAM_FILTER_SCORE
                        // entry through DicHelper.GetValue, converted with ToString.
                        txtRWScore.Text = DicHelper.GetValue(paramter, EvalStepParams.PARAM_FILTER_SCORE).ToString();
                    }
                }
                else
                {
                    LogHelper.WriteLog("当前标段的评审步骤对象中不存在打分步骤对象，所以设置入围分数失败");
                }
            }
            else
            {
                LogHelper.WriteLog("评审步骤对象中不存在当前标段的评审步骤，所以设置入围分数失败");
            }
        }

        #endregion
    }
}
