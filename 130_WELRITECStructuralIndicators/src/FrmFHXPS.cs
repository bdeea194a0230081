/*
 * Edits one compliance-review evaluation step as a dialog. Both constructors call
 * InitializeComponent and then SetControlValue, which builds a one-root tree over the selectable
 * factors and copies the step's Params dictionary into the setting controls. Clicking a row's
 * checkbox image changes _selectedFactors, which the tree's image getter reads to draw checked or
 * unchecked boxes. btnSave_Click runs SaveData, which validates, writes the controls back into
 * _evaluationStep and its Params, appends one EvalStepFactor per selected factor, and closes the
 * dialog with OK. Selection is matched by factor Id throughout, while tree rows are matched by
 * reference.
 */
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.BaseLibrary;
using WELRITEC.StructuralIndicators.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ObjectListViewEx;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 符合性检测设置窗口
    /// </summary>
    public partial class FrmFHXPS : FrmTemplate
    {

        #region  变量属性
        /// <summary>
        /// The factors offered to the user; clicking the root image adds whichever of these are not
        /// yet selected.
        /// </summary>
        List<Factor> _canSelectFactors;
        /// <summary>
        /// Current selection, compared by Id rather than by reference; the image getter, the click
        /// handler and SaveData all read it.
        /// </summary>
        List<Factor> _selectedFactors;
        /// <summary>
        /// Holds a single synthetic root factor whose children are the offered factors; the image
        /// getter and click handler recognise it by reference as rootFactor[0].
        /// </summary>
        List<Factor> rootFactor = new List<Factor>();
        #endregion  变量属性
        #region 构造方法
        /// <summary>
        /// 符合性检测设置窗口
        /// </summary>
        /// <param name="canSelectFactors">可以选择的符合性指标因子</param>
        /// <param name="evaluationStep">评审步骤</param>
        public FrmFHXPS(List<Factor> canSelectFactors, EvalStep evaluationStep = null)
        {
            InitializeComponent();
            _canSelectFactors = canSelectFactors;
            _evaluationStep = evaluationStep;
            _selectedFactors = new List<Factor>();
            // A new step starts with every offered factor selected; the selection is a separate
            // list, so unticking a factor never removes it from _canSelectFactors.
            _selectedFactors.AddRange(canSelectFactors);
            SetControlValue(canSelectFactors, evaluationStep);
        }

        /// <summary>
        /// 符合性检测设置窗口
        /// 如果开始之前已经指标选择，调用次方法
        /// </summary>
        /// <param name="canSelectFactors">可以选择的符合性指标因子</param> 
        /// <param name="selectedFactors">选择的符合性指标因子</param>
        /// <param name="evaluationStep">评审步骤</param>
        public FrmFHXPS(List<Factor> canSelectFactors, List<Factor> selectedFactors, EvalStep evaluationStep)
        {
            InitializeComponent();
            _canSelectFactors = canSelectFactors;
            _evaluationStep = evaluationStep;
            // The caller's list is kept as is, so ticking and unticking in the tree changes that
            // same list object in place.
            _selectedFactors = selectedFactors;
            SetControlValue(canSelectFactors, evaluationStep);
        }
        #endregion  构造方法



        /// <summary>
        /// 设置界面信息
        /// </summary>
        /// <param name="complianceFactors"></param>
        /// <param name="evaluationStep"></param>
        private void SetControlValue(List<Factor> complianceFactors, EvalStep evaluationStep)
        {
            TreeViewOperating.SetTreeStyle(this.tvComplianceFactors, null);
            rootFactor.Add(new Factor() { Name = "符合性指标" });
            // The root's children are the same list object passed in, so the Contains checks in
            // the image getter and click handler test membership against it by reference.
            rootFactor[0].ChildFactorList = complianceFactors;
            this.tvComplianceFactors.SetObjects(rootFactor);
            this.tvComplianceFactors.ExpandAll();

            ImageList imageList = new ImageList();
            imageList.Images.Add("checked", Properties.Resources.CheckBoxChecked);
            imageList.Images.Add("unChecked", Properties.Resources.CheckBoxUn);
            // The third entry is a blank 13x13 bitmap; checked and unchecked images are taken from
            // entries 0 and 1 and scaled to 13x13.
            imageList.Images.Add("null", new Bitmap(13, 13));
            tvComplianceFactors.SmallImageList = imageList;
            Image checkedImage = new Bitmap(imageList.Images[0], new Size(13, 13));
            Image uncheckedImage = new Bitmap(imageList.Images[1], new Size(13, 13));

            // The root shows checked only when every child's Id is in the selection, so an empty
            // child list also shows checked. A direct child shows checked or unchecked by Id, and
            // any other row gets null and shows no image.
            this.colCompaliance.ImageGetter = delegate (object row)
            {
                Factor model = row as Factor;
                if (model == rootFactor[0])
                {

                    foreach (Factor item in rootFactor[0].ChildFactorList)
                    {
                        if (!_selectedFactors.Exists(x => x.Id == item.Id))//不存在
                            return uncheckedImage;
                    }
                    return checkedImage;
                }
                else if (rootFactor[0].ChildFactorList.Contains(model))
                {
                    if (_selectedFactors.Exists(x => x.Id == model.Id))//存在
                        return checkedImage;//选中的图标
                    else
                        return uncheckedImage;//未选中的图标
                }
                return null;

            };
            this.tvComplianceFactors.CellClick += TvComplianceFactors_CellClick;
            if (evaluationStep == null)
            {
                this.Text = "新增评标步骤";
            }
            else
            {
                this.Text = "修改评标步骤";
                // Params is created here when null, so the lookups below always have a dictionary
                // and the step object itself gains it even if the dialog is cancelled.
                Dictionary<string, object> dic = evaluationStep.Params; if (dic == null) { evaluationStep.Params = dic = new Dictionary<string, object>(); }
                txtName.Text = evaluationStep.StepName;
                cbxAllowOtherExpert.Checked = ConvertEx.ToBoolean(DicHelper.GetValue(dic, EvalStepParams.PARAM_IMPORT_OTHERE_EXPERT_RESULT), false);
                cbxAllowHistory.Checked = ConvertEx.ToBoolean(DicHelper.GetValue(dic, EvalStepParams.PARAM_IMPORT_HISTORY_RESULT), false);
                cbxAllowModify.Checked = ConvertEx.ToBoolean(DicHelper.GetValue(dic, EvalStepParams.PARAM_ALLOW_EDIT_CONCLUSION), false);
                // This setting is stored as the string "01" or "00", unlike the boolean settings
                // around it; SaveData writes the same two codes.
                cbxAllowView.Checked = Convert.ToString(DicHelper.GetValue(dic, EvalStepParams.SHOW_SUMMARY_RESULT)) == "01" ? true : false;
                cbxSame.Checked = ConvertEx.ToBoolean(DicHelper.GetValue(dic, EvalStepParams.CHECK_SAME_EVALUATION), false);
                cbxSame2.Checked = ConvertEx.ToBoolean(DicHelper.GetValue(dic, EvalStepParams.CHECK_SAME_EVALUATION_FILTER), false);
                // A missing value becomes an empty string. Setting Text raises
                // txtTopNum_TextChanged, which is already wired, so lblTop is refreshed too.
                txtTopNum.Text = Convert.ToString(DicHelper.GetValue(dic, EvalStepParams.PARAM_FILTER_PRICE_SORT));
                // Only "01" selects rbtnSS; any other value, null included, selects rbtnYPFJ, and
                // SaveData maps that button back to "00".
                if (evaluationStep.PassType == "01")
                {
                    rbtnSS.Checked = true;
                }
                else rbtnYPFJ.Checked = true;
                // Checking cbxDarkMark raises its CheckedChanged handler, which makes
                // cbxDarkMarkNum visible before its own value is loaded on the next line.
                cbxDarkMark.Checked = ConvertEx.ToBoolean(DicHelper.GetValue(dic, EvalStepParams.PARAM_SEALED_BID), false);
                cbxDarkMarkNum.Checked = ConvertEx.ToBoolean(DicHelper.GetValue(dic, EvalStepParams.PARAM_ORDERBY_SEALED_BID_CODE), false);
                if (Convert.ToString(DicHelper.GetValue(dic, EvalStepParams.PARAM_INDEX_IS_BIDNUMBER)) == "01")
                {
                    rbtnBiddingNum.Checked = true;
                }
                else
                {
                    rbtnSerialNum.Checked = true;
                }
                txtMemo.Text = evaluationStep.StepMemo;
            }
        }


        /// <summary>
        /// 校验
        /// </summary>
        /// <returns></returns>
        bool CheckValidate()
        {

            // Only a null or empty name is rejected; the focus moves back to the name box so the
            // user can type one.
            if (string.IsNullOrEmpty(txtName.Text))
            {
                FrmMessage.ShowModal("步骤名称不能为空！");
                txtName.Focus();
                return false;
            }
            // A step with no selected factors cannot be saved.
            if (_selectedFactors == null || _selectedFactors.Count == 0)
            {
                FrmMessage.ShowModal("请选择评审指标！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        void SaveData()
        {
            if (CheckValidate())
            {
                if (_evaluationStep == null) { _evaluationStep = new EvalStep(); }
                if (_evaluationStep.Params == null) { _evaluationStep.Params = new Dictionary<string, object>(); }
                // A new Id is generated on every save, also when editing, and the EvalStepFactor
                // rows below take this new Id as StepId.
                _evaluationStep.Id = Guid.NewGuid().ToString("N");
                _evaluationStep.StepType = EvalStepType.符合性评审;
                _evaluationStep.StepName = txtName.Text;
                _evaluationStep.EvalBidType = FrmMainControl.GetEvalBidType(_selectedFactors);
                DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.CHECK_SAME_EVALUATION, cbxSame.Checked);
                DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.CHECK_SAME_EVALUATION_FILTER, cbxSame2.Checked);
                if (cbxAllowView.Checked)
                {
                    DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.SHOW_SUMMARY_RESULT, "01");
                }
                else
                {
                    DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.SHOW_SUMMARY_RESULT, "00");
                }
                DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.PARAM_ALLOW_EDIT_CONCLUSION, cbxAllowModify.Checked);
                DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.PARAM_IMPORT_HISTORY_RESULT, cbxAllowHistory.Checked);
                DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.PARAM_IMPORT_OTHERE_EXPERT_RESULT, cbxAllowOtherExpert.Checked);
                // The filter count is saved as raw text without parsing, so an empty value is
                // stored as an empty string.
                DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.PARAM_FILTER_PRICE_SORT, txtTopNum.Text);
                if (rbtnYPFJ.Checked)
                {
                    _evaluationStep.PassType = "00";
                }
                else _evaluationStep.PassType = "01";
                DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.PARAM_SEALED_BID, cbxDarkMark.Checked);
                DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.PARAM_ORDERBY_SEALED_BID_CODE, cbxDarkMarkNum.Checked);
                if (rbtnBiddingNum.Checked)
                {
                    DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.PARAM_INDEX_IS_BIDNUMBER, "01");
                }
                else
                {
                    DicHelper.SetValue(_evaluationStep.Params, EvalStepParams.PARAM_INDEX_IS_BIDNUMBER, "00");
                }
                _evaluationStep.StepMemo = txtMemo.Text;
                // Rows are appended to any existing list, one per selected factor, in selection
                // order.
                if (_evalStepFactorList == null) { _evalStepFactorList = new List<EvalStepFactor>(); }
                foreach (var item in _selectedFactors)
                {
                    EvalStepFactor sf = new EvalStepFactor();
                    sf.StepId = _evaluationStep.Id;
                    sf.FactorId = item.Id;
                    sf.FactorCode = item.Code;
                    sf.FactorType = "00";//0：通用    01：专用
                    _evalStepFactorList.Add(sf);
                }
                _evaluationStep.EvalStepFactorList = _evalStepFactorList;
                // Setting DialogResult closes the modal dialog with OK; when validation fails it
                // is left unset and the dialog stays open.
                this.DialogResult = DialogResult.OK;
            }
        }

        #region 事件

        private void TvComplianceFactors_CellClick(object sender, CellClickEventArgs e)
        {
            // Only a click on the checkbox image changes the selection; clicks on a row's text are
            // ignored.
            if (e.HitTest.Location == ListViewHitTestLocations.Image)
            {
                Factor model = e.Model as Factor;
                // Root click toggles all. For example, with children A, B, C and only A selected,
                // the first click adds B and C and returns early; a second click finds none
                // missing and clears the selection.
                if (model == rootFactor[0])
                {
                    foreach (Factor item in rootFactor[0].ChildFactorList)
                    {
                        if (!_selectedFactors.Exists(x => x.Id == item.Id))
                        {
                            foreach (Factor canSelect in _canSelectFactors)
                            {
                                if (!_selectedFactors.Exists(x => x.Id == canSelect.Id))
                                    _selectedFactors.Add(canSelect);
                            }
                            tvComplianceFactors.Refresh();
                            return;
                        }                     
                    }
                    // Clear empties the whole selection, including any selected factor that is not
                    // one of the tree's children.
                    _selectedFactors.Clear();
                    
                }
                else if (rootFactor[0].ChildFactorList.Contains(model))
                {
                    // Toggled by Id; RemoveAll also drops any further entries that share the same
                    // Id.
                    if (_selectedFactors.Exists(x => x.Id == model.Id))//包含
                        _selectedFactors.RemoveAll(x => x.Id == model.Id);
                    else _selectedFactors.Add(model);
                }
                // Refresh makes the image getter run again so the root and child boxes match the
                // new selection.
                tvComplianceFactors.Refresh();
               
            }

        }

        /// <summary>
        /// 点击指定专家radion，显示指定专家面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnAppointExpert_CheckedChanged(object sender, EventArgs e)
        {
            // The panel for appointed experts starts hidden and is shown only while this radio
            // button is checked.
            pnlExpert.Visible = rbtnAppointExpert.Checked;

        }

        /// <summary>
        /// 筛选之后显示进入评审的数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTopNum_TextChanged(object sender, EventArgs e)
        {
            // An empty count shows the underscore placeholder; any other text is put into the
            // sentence exactly as typed.
            if (txtTopNum.Text == "")
            {
                lblTop.Text = "仅对评标价排名前__的供应商进行评审！";
            }
            else
            {
                lblTop.Text = "仅对评标价排名前" + txtTopNum.Text + "的供应商进行评审！";
            }

        }

        /// <summary>
        /// 暗标排序checkbox显示控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxDarkMark_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking also clears cbxDarkMarkNum, so a hidden option is not saved as true.
            if (cbxDarkMark.Checked)
            {
                cbxDarkMarkNum.Visible = true;
            }
            else
            {
                cbxDarkMarkNum.Checked = false;
                cbxDarkMarkNum.Visible = false;
            }
        }


        #endregion 事件

        #region 按钮事件

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel closes the dialog without running SaveData.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion 按钮事件

        #region 自定义方法

        private void FrmFHXPS_Load(object sender, EventArgs e)
        {
            // The header icon is the first image StepHelper returns for the compliance-review step
            // type.
            picIcon.Image = StepHelper.GetStepIcons(EvalStepType.符合性评审)[0];
            this.txtName.Focus();
        }
        #endregion 自定义方法
    }
}
