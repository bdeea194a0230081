/*
 * A dialog that creates or edits one scored-review evaluation step. It loads the step's settings
 * into controls, lets the user tick factors in a one-level tree, and on save writes the controls
 * back onto the step and its Params dictionary. Each constructor stores the factor lists and calls
 * SetControlValue, which builds the tree and fills the controls. TextChanged and CheckedChanged
 * handlers keep the explanatory labels and the four exclusive summary checkboxes in step.
 * _selectedFactors is shared by the tree's check images, the click toggling, the total-score label
 * and the save. Saving runs btnSave_Click, then SaveData, then CheckValidate, then writes the
 * values and sets DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using WELRITEC.StructuralIndicators.Common;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.BaseModel;
using WELRITEC.BaseLibrary;
using WELRITEC.StructuralIndicators;
using ObjectListViewEx;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;

namespace WELRITEC.StructuralIndicators
{
    public partial class FrmDFPS : FrmTemplate
    {
        // 当前的指标计分模型层级结构
        private List<Factor> rootFactor = new List<Factor>();
        /// <summary>
        /// Also becomes the child list of the single root node, so the tree and the root click's
        /// select-all both read this same list instance.
        /// </summary>
        List<Factor> _canSelectFactors = null;  // 使用这个级数据来生成指标计分模型树结构
        /// <summary>
        /// Factors whose Id is found here count as ticked. Membership is always tested by Id, not
        /// by reference.
        /// </summary>
        List<Factor> _selectedFactors = null;
        List<Factor> _allFactors = null;
        /// <summary>
        /// The three fixed-rule values are loaded from Params and replaced by FrmFixedFile. They
        /// are saved back unchanged in form and only checked for emptiness.
        /// </summary>
        private string _fixedFactorId = "";
        private string _fixedFactorCode = "";
        private string _fixedFactorList = "";
        /// <summary>
        /// Used for a new step or one with no prior selection. Every selectable factor starts
        /// ticked, because _selectedFactors begins as a new copy of canSelectFactors.
        /// </summary>
        public FrmDFPS( List<Factor> allFactors, List<Factor> canSelectFactors,
            EvalStep evaluationStep = null)
        {
            InitializeComponent();
            _allFactors = allFactors;
            _canSelectFactors = canSelectFactors;
            _evaluationStep = evaluationStep;

            // A separate list, so ticking and unticking never change the caller's
            // canSelectFactors.
            _selectedFactors = new List<Factor>();
            _selectedFactors.AddRange(canSelectFactors);

            // Must run after _selectedFactors is set, because it calls SetScoreText and installs
            // the image getter that both read it.
            SetControlValue(canSelectFactors, evaluationStep);
        }

        public FrmDFPS(List<Factor> allFactors, List<Factor> canSelectFactors,
            List<Factor> selectedFactors, EvalStep evaluationStep)
        {
            InitializeComponent();
            _allFactors = allFactors;
            _canSelectFactors = canSelectFactors;
            _evaluationStep = evaluationStep;

            // The caller's list is used as is, so tree clicks add to and remove from that same
            // list object.
            _selectedFactors = selectedFactors;
            SetControlValue(canSelectFactors, evaluationStep);
        }

        private void txtBit_TextChanged(object sender, EventArgs e)
        {
            var currBox = sender as TextBox;
            if(string.IsNullOrEmpty(currBox.Text))
            {
                // An empty box is shown as 0 decimal places in the label, but SaveData stores the
                // empty text as typed.
                lblBit.Text = "专家打分保留0位小数，之后一位四舍五入。";
            }
            else
                lblBit.Text = "专家打分保留" + currBox.Text + "位小数，之后一位四舍五入。";
        }

        /// <summary>
        /// The warning-range text decides whether the "drop scores beyond the range" option exists
        /// at all. Its panel is shown only while the text is non-empty.
        /// </summary>
        private void txtWarnRange_TextChanged(object sender, EventArgs e)
        {
            var currBox = sender as TextBox;
            if (string.IsNullOrEmpty(currBox.Text))
            {
                lblWarnRange.Text = "专家得分与平均分偏离超过±___%( 含)时进行预警!";
                pnlWarnRange.Visible = false;
                // Clearing the range hides cbxWarnRange, so the selection falls back to the plain
                // average. Otherwise a hidden option could stay checked.
                SetAverageValue(cbxAverageScore);
            }
            else
            {
                lblWarnRange.Text = "专家得分与平均分偏离超过±" + currBox.Text + "%( 含)时进行预警!";
                pnlWarnRange.Visible = true;
                cbxWarnRange.Text = "剔除超过平均分±" + currBox.Text + "%(含)的专家得分,若易除后没有有效分值,则取";
                // cbxWarnRange is AutoSize, so its width changes with the new text. The combo box
                // is moved to its new right edge so the two stay next to each other.
                cmbWarnRange.Location = new Point(cbxWarnRange.Right, cmbWarnRange.Location.Y);
            }
        }

        /// <summary>
        /// Makes the four summary checkboxes act as a radio group: only the passed box stays
        /// checked. Each change fires cbxAverageScore_CheckedChanged, but that handler does nothing
        /// on an uncheck, so it does not recurse.
        /// </summary>
        private void SetAverageValue(CheckBox currSelected)
        {
            cbxAverageScore.Checked = cbxAverageScore == currSelected;
            cbxExpertRemove.Checked = cbxExpertRemove == currSelected;
            cbxFactorRemove.Checked = cbxFactorRemove == currSelected;
            cbxWarnRange.Checked = cbxWarnRange == currSelected;
        }

        private void cbxFixedFile_CheckedChanged(object sender, EventArgs e)
        {
            var currBox = sender as CheckBox;
            if (currBox.Checked)
            {
                lblFixedFile.Visible = true;
            }
            else
            {
                lblFixedFile.Visible = false;
            }
        }

        /// <summary>
        /// Builds the factor tree from complianceFactors and, when editing, fills every control
        /// from evaluationStep and its Params.
        /// </summary>
        private void SetControlValue(List<Factor> complianceFactors, EvalStep evaluationStep)
        {
            SetScoreText();

            TreeViewOperating.SetTreeStyle(this.tvComplianceFactors);

            // A synthetic root named for scored factors. It has no Id and is never saved; it gives
            // the "select all" checkbox somewhere to live.
            rootFactor.Add(new Factor() { Name = "打分指标" });
            rootFactor[0].ChildFactorList = complianceFactors;
            this.tvComplianceFactors.SetObjects(rootFactor);
            this.tvComplianceFactors.ExpandAll();

            ImageList imageList = new ImageList();
            imageList.Images.Add("checked", Properties.Resources.CheckBoxChecked);
            imageList.Images.Add("unChecked", Properties.Resources.CheckBoxUn);
            imageList.Images.Add("null", new Bitmap(13, 13));
            this.tvComplianceFactors.SmallImageList = imageList;
            Image checkedImage = new Bitmap(imageList.Images[0], new Size(13, 13));
            Image uncheckedImage = new Bitmap(imageList.Images[1], new Size(13, 13));
            // Draws check images only on the root and its direct children; deeper rows get none.
            // For example, with children A, B, C where only A and B are selected by Id, the root
            // shows unchecked. With no children at all, the loop never runs, so the root shows
            // checked.
            this.colCompaliance.ImageGetter = delegate (object row)
            {
                Factor f = row as Factor;
                if (f == rootFactor[0])
                {
                    foreach (Factor level in rootFactor[0].ChildFactorList)
                    {
                        if (!_selectedFactors.Exists(x => x.Id == level.Id))
                            return uncheckedImage;
                    }
                    return checkedImage;
                }
                else if (rootFactor[0].ChildFactorList.Contains(f))
                {
                    if(_selectedFactors.Exists(x => x.Id == f.Id))
                        return checkedImage;
                    else
                        return uncheckedImage;
                }
                else
                    return null;
            };
            this.tvComplianceFactors.CellClick += TvComplianceFactors_CellClick;
            // Sets the default for a new step. When editing, the "02" case below sets it again
            // from the stored flag.
            this.cmbWarnRange.SelectedIndex = 0;
            
            if (evaluationStep == null)
            {
                this.Text = "新增评标步骤";
            }
            else
            {
                this.Text = "修改评标步骤";

                Dictionary<string, object> stepPamas = evaluationStep.Params;
                // A missing Params dictionary is created and attached to the step, so later reads
                // and SaveData's writes share one dictionary.
                if (stepPamas == null) evaluationStep.Params = stepPamas = new Dictionary<string, object>();

                //设置参数：
                this.txtName.Text = evaluationStep.StepName;
                this.txtMemo.Text = evaluationStep.StepMemo;
                this.cbxAllowOtherExpert.Checked = DicHelper.GetValue(stepPamas, EvalStepParams.PARAM_IMPORT_OTHERE_EXPERT_RESULT).ToBoolean();
                this.cbxAllowHistory.Checked = DicHelper.GetValue(stepPamas, EvalStepParams.PARAM_IMPORT_HISTORY_RESULT).ToBoolean();
                this.cbxSameFactor.Checked = DicHelper.GetValue(stepPamas, EvalStepParams.PARAM_EVALUATION_BY_SUPPLIER).ToBoolean();
                // This flag is stored as the strings "01" and "00", not as a boolean, so it is
                // compared as text.
                this.cbxAllowView.Checked = DicHelper.GetValue(stepPamas, EvalStepParams.SHOW_SUMMARY_RESULT).ToString() == "01";
                this.cbxSame.Checked = DicHelper.GetValue(stepPamas, EvalStepParams.CHECK_SAME_EVALUATION).ToBoolean();
                this.cbxSame2.Checked = DicHelper.GetValue(stepPamas, EvalStepParams.CHECK_SAME_EVALUATION_FILTER).ToBoolean();
                this.txtBit.Text = DicHelper.GetValue(stepPamas, EvalStepParams.EXPERT_SCORE_ROUND).ToString();
                // Setting this text fires txtWarnRange_TextChanged. If the text is empty, that
                // handler selects the average option, which is why the summary switch runs after
                // it and has the final say.
                this.txtWarnRange.Text = DicHelper.GetValue(stepPamas, EvalStepParams.PARAM_WARNING_RANGE).ToString();
                // Maps the stored code to one summary checkbox: "00" average, "01" expert trim,
                // "02" warning-range trim, "03" per-factor trim. An unknown code leaves the
                // checkboxes as they already were.
                switch (evaluationStep.SummaryType)
                {
                    case "00":  // 平均分
                        SetAverageValue(cbxAverageScore);
                        break;
                    case "01":  // 按专家去除一个最高分和一个最低分
                        SetAverageValue(cbxExpertRemove);
                        break;
                    case "02":  // 剔除超过平均分±预警范围(含)的专家得分
                        SetAverageValue(cbxWarnRange);
                        // Index 1 of cmbWarnRange is the "use minimum" choice when nothing is left
                        // after trimming. Index 0 is the default.
                        if (DicHelper.GetValue(stepPamas, EvalStepParams.PARAM_IGNORE_OVER_WARNING_USE_MIN).ToBoolean() == true)
                        {
                            this.cmbWarnRange.SelectedIndex = 1;
                        }
                        else
                        {
                            this.cmbWarnRange.SelectedIndex = 0;
                        }
                        break;
                    case "03":
                        SetAverageValue(cbxFactorRemove);
                        break;
                    default:
                        break;
                }

                this.txtTopEnter.Text = evaluationStep.FinalistNumber;
                this.txtGreaterEnter.Text = DicHelper.GetValue(stepPamas, EvalStepParams.PARAM_FILTER_SCORE).ToString();

                this.cbxFixedFile.Checked = DicHelper.GetValue(stepPamas, EvalStepParams.PARAM_FIXED_FACTOR).ToBoolean();
                _fixedFactorId = DicHelper.GetValue(stepPamas, EvalStepParams.PARAM_FIXED_FACTOR_ID).ToString();
                _fixedFactorCode = DicHelper.GetValue(stepPamas, EvalStepParams.PARAM_FIXED_FACTOR_CODE).ToString();
                _fixedFactorList = DicHelper.GetValue(stepPamas, EvalStepParams.PARAM_FIXED_FACTOR_LIST).ToString();

                this.cbxDarkMark.Checked = DicHelper.GetValue(stepPamas, EvalStepParams.PARAM_SEALED_BID).ToBoolean();
                this.cbxDarkMarkNum.Checked = DicHelper.GetValue(stepPamas, EvalStepParams.PARAM_ORDERBY_SEALED_BID_CODE).ToBoolean();
                // The list-index mode is stored as "01" for bid number. Any other value, including
                // a missing one, selects the serial-number radio button.
                if (DicHelper.GetValue(stepPamas, EvalStepParams.PARAM_INDEX_IS_BIDNUMBER).ToString() == "01")
                    rbtnBiddingNum.Checked = true;
                else
                    rbtnSerialNum.Checked = true;
            }
        }
        /// <summary>
        /// 数据检查
        /// </summary>
        /// <returns></returns>
        private bool CheckValidate()
        {
            // 名称不能为空
            if (string.IsNullOrEmpty(this.txtName.Text))
            {
                // Validation stops at the first failure, so only one message is shown per save
                // attempt.
                FrmMessage.ShowModal("步骤名称不能为空！");
                this.txtName.Focus();
                return false;
            }
            // 评审指标未赋值
            else if (_selectedFactors == null || _selectedFactors.Count == 0)
            {
                FrmMessage.ShowModal("请选择评审指标！");
                return false;
            }
            if(cbxFixedFile.Checked)    // 启用定档
            {
                // With the fixed rule turned on, an empty Id, an empty list, or the literal "[]"
                // counts as not configured. _fixedFactorCode is not checked.
                if (string.IsNullOrEmpty(_fixedFactorId) ||
                    string.IsNullOrEmpty(_fixedFactorList) || _fixedFactorList == "[]")
                {
                    FrmMessage.ShowModal("未设置定档！");
                    lblFixedFile.Focus();
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 检查无误后保存所有数据到缓存中
        /// </summary>
        private void SaveData()
        {
            //数据检查
            if (!CheckValidate()) return;
            //保存缓存数据
            if (_evaluationStep == null)
            {
                // A new step object is created only when adding. When editing, the instance passed
                // to the constructor is changed in place, so the caller sees the changes through
                // that same object.
                _evaluationStep = new EvalStep();
            }
            if (_evaluationStep.Params == null) _evaluationStep.Params = new Dictionary<string, object>();
            // A fresh Id is assigned on every save, edits included. The EvalStepFactor rows below
            // take this new Id as their StepId.
            _evaluationStep.Id = Guid.NewGuid().ToString("N");
            if (cbxFixedFile.Checked)
                _evaluationStep.StepType = EvalStepType.打分评审_定档规则;
            else
                _evaluationStep.StepType = EvalStepType.打分评审;
            _evaluationStep.StepName = this.txtName.Text;
            // The bid type is worked out from the factors that are ticked, not from all selectable
            // factors.
            _evaluationStep.EvalBidType = FrmMainControl.GetEvalBidType(_selectedFactors); // 投标类型
            DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.CHECK_SAME_EVALUATION, this.cbxSame.Checked);// 一致性检测
            DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.CHECK_SAME_EVALUATION_FILTER, this.cbxSame2.Checked);
            //  完成后允许专家查看汇总结果
            if (cbxAllowView.Checked)
                DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.SHOW_SUMMARY_RESULT, "01");
            else
                DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.SHOW_SUMMARY_RESULT, "00");
            //  为供应商的所有相同指标打分
            DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.PARAM_EVALUATION_BY_SUPPLIER, this.cbxSameFactor.Checked);
            //  允许导入历史结果
            DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.PARAM_IMPORT_HISTORY_RESULT, this.cbxAllowHistory.Checked);
            // 允许导入其他专家结果
            DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.PARAM_IMPORT_OTHERE_EXPERT_RESULT, this.cbxAllowOtherExpert.Checked);
            DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.EXPERT_SCORE_ROUND, this.txtBit.Text);
            DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.PARAM_WARNING_RANGE, this.txtWarnRange.Text);
            
            // Checked in a fixed order and at most one branch applies. If the user has unticked
            // every option, no branch runs and SummaryType keeps whatever value it already had.
            if (cbxAverageScore.Checked)
                _evaluationStep.SummaryType = "00";
            else if (cbxExpertRemove.Checked)
                _evaluationStep.SummaryType = "01";
            else if (cbxWarnRange.Checked)
            {
                _evaluationStep.SummaryType = "02";
                // The use-minimum flag is written only for code "02". For the other codes, a value
                // already in Params is left as it is.
                if (cmbWarnRange.SelectedIndex == 1)
                    DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.PARAM_IGNORE_OVER_WARNING_USE_MIN, 
                        true);
                else
                    DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.PARAM_IGNORE_OVER_WARNING_USE_MIN,
                        false);
            }
            else if (cbxFactorRemove.Checked)
                _evaluationStep.SummaryType = "03";
            //  最终排名前___名入围
            _evaluationStep.FinalistNumber = this.txtTopEnter.Text;
            //  最终得分≥___入围
            DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.PARAM_FILTER_SCORE, this.txtGreaterEnter.Text);
            // 定档
            DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.PARAM_FIXED_FACTOR, cbxFixedFile.Checked);
            DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.PARAM_FIXED_FACTOR_ID, _fixedFactorId);
            DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.PARAM_FIXED_FACTOR_CODE, _fixedFactorCode);
            DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.PARAM_FIXED_FACTOR_LIST, _fixedFactorList);
            // 暗标
            DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.PARAM_SEALED_BID, cbxDarkMark.Checked);
            DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.PARAM_ORDERBY_SEALED_BID_CODE, cbxDarkMarkNum.Checked);
            
            if (rbtnBiddingNum.Checked)
                DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.PARAM_INDEX_IS_BIDNUMBER, "01");
            else
                DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.PARAM_INDEX_IS_BIDNUMBER, "00");

            _evaluationStep.StepMemo = this.txtMemo.Text;

            // 所选指标
            if (this._evalStepFactorList == null)
            {
                this._evalStepFactorList = new List<EvalStepFactor>();
            }

            // Adds one EvalStepFactor per ticked factor to _evalStepFactorList, which is created
            // only if it is null, then attaches the list to the step.
            foreach (var item in _selectedFactors)
            {
                EvalStepFactor evalFactor = new EvalStepFactor();
                evalFactor.StepId = this._evaluationStep.Id;
                evalFactor.FactorId = item.Id;
                evalFactor.FactorCode = item.Code;
                evalFactor.FactorType = "01";   // 指标来源：0-投标响应，1-评标步骤
                _evalStepFactorList.Add(evalFactor);
            }

            this._evaluationStep.EvalStepFactorList = this._evalStepFactorList;
            
            // Setting DialogResult on a modal form closes it and reports OK to the caller. It is
            // reached only after validation passes.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Only clicks on a row's check image change the selection; clicks on the text are ignored.
        /// </summary>
        private void TvComplianceFactors_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.HitTest.Location == ListViewHitTestLocations.Image)
            {
                Factor currRow = e.Model as Factor;
                // The root toggles everything. If any child is missing, every selectable factor
                // not already present by Id is added, and the method returns early after
                // refreshing. If all are present, the selection is cleared. For example, with 2 of
                // 3 ticked, one click ticks all 3, and a second click clears them.
                if(currRow == rootFactor[0])
                {
                    foreach (Factor f in rootFactor[0].ChildFactorList)
                    {
                        if (!_selectedFactors.Exists(x => x.Id == f.Id))
                        {
                            _selectedFactors.AddRange(_canSelectFactors.Where(c => !_selectedFactors.Exists(x => x.Id == c.Id)).ToList());
                            SetScoreText();
                            this.tvComplianceFactors.Refresh();
                            return;
                        }
                    }
                    _selectedFactors.Clear();
                }
                else if (rootFactor[0].ChildFactorList.Contains(currRow))
                {
                    // A child row is toggled by Id. RemoveAll drops every entry with that Id, so
                    // duplicates cannot survive an untick.
                    if(_selectedFactors.Exists(x=>x.Id == currRow.Id))
                    {
                        _selectedFactors.RemoveAll(x => x.Id == currRow.Id);
                    }
                    else
                    {
                        _selectedFactors.Add(currRow);
                    }
                }
                // Runs for a child toggle, a root clear, and clicks on deeper rows, which have no
                // image and change nothing.
                SetScoreText();
                this.tvComplianceFactors.Refresh();
            }

        }

        private void txtTopEnter_TextChanged(object sender, EventArgs e)
        {
            var currBox = sender as TextBox;
            if (string.IsNullOrEmpty(currBox.Text))
            {
                lblTopEnter.Text = "最终排名前___名入围";
            }
            else
                lblTopEnter.Text = "最终排名前" + currBox.Text + "名入围";
        }

        private void txtGreaterEnter_TextChanged(object sender, EventArgs e)
        {
            var currBox = sender as TextBox;
            if (string.IsNullOrEmpty(currBox.Text))
            {
                lblGreaterEnter.Text = "最终得分≥___入围";
            }
            else
                lblGreaterEnter.Text = "最终得分≥" + currBox.Text + "入围";
        }

        /// <summary>
        /// Shared by all four summary checkboxes. Only a check, not an uncheck, pushes the
        /// exclusive selection, so unticking the current box leaves none ticked.
        /// </summary>
        private void cbxAverageScore_CheckedChanged(object sender, EventArgs e)
        {
            var currBox = sender as CheckBox;
            if (currBox.Checked)
                SetAverageValue(currBox);
        }

        /// <summary>
        /// Totals the whole-number Score of each ticked factor. Text that int.TryParse rejects,
        /// such as "12.5", an empty string or null, adds 0. For example, "10", "20" and "abc" show
        /// as 30 followed by the points suffix.
        /// </summary>
        private void SetScoreText()
        {
            int result = 0;
            if (_selectedFactors != null)
            {
                foreach (Factor f in _selectedFactors)
                {
                    int score = 0; 
                    int.TryParse(f.Score, out score);
                    result += score;
                }
                lblScore.Text = result.ToString() + "分";
            }
            else
                lblScore.Text = "0分";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void FrmDFPS_Load(object sender, EventArgs e)
        {
            // The header icon is the first entry returned for the plain scored-review type, even
            // when the step uses the fixed-rule type.
            picIcon.Image = StepHelper.GetStepIcons(EvalStepType.打分评审)[0];
            txtName.Focus();
        }

        /// <summary>
        /// Only reachable while cbxFixedFile is checked, since its handler shows and hides this
        /// label.
        /// </summary>
        private void lblFixedFile_Click(object sender, EventArgs e)
        {
            // Opens the fixed-rule editor over all factors, not just the ticked ones, and passes
            // in the current three values to start from.
            FrmFixedFile frm = new FrmFixedFile(txtName.Text + "定档规则", _allFactors,
                _fixedFactorId, _fixedFactorCode, _fixedFactorList);
            frm.ShowDialog(this);
            
            // The three values are copied back however the dialog was closed. They reach the step
            // only when SaveData runs.
            _fixedFactorId = frm._fixedFactorId;
            _fixedFactorCode = frm._fixedFactorCode;
            _fixedFactorList = frm._fixedFactorList;
        }
    }
}
