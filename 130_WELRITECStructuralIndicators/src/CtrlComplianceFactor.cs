/*
 * Edits the factor currently selected in a tree list view that this control shares with the main
 * form. Each editor writes straight into that selected Factor when its validation, check or
 * selection event fires, then sets Consts.HasChanged. Every handler returns early when nothing is
 * selected. ControlText switches the editors between enabled and greyed states, and the save
 * button hands persistence to the main form. The tree, the main form and the aptitude list all
 * come from the constructor and are shared with the caller.
 */
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators.Common;
using WELRITEC.StructuralIndicators.Model;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;
using KeyValuePairItem = WELRITEC.TenderStructure.Models.KeyValuePairItem;

namespace WELRITEC.StructuralIndicators
{
    public partial class CtrlComplianceFactor : UserControl
    {
        
        /// <summary>
        /// Every handler reads SelectedObject from this tree and casts it with "as Factor", so each
        /// edit lands on whichever node is selected when the event fires.
        /// </summary>
        private TreeListView _tvComplianceFactors;
        private FrmMain _frmMain;
        /// <summary>
        /// Lookup list that turns the text chosen in cbxCFirmaptitude into the key stored on the
        /// factor.
        /// </summary>
        private List<FirmAptitude> _firmAptitudeList;
        
        public CtrlComplianceFactor(FrmMain frmMain, TreeListView tvComplianceFactors, List<FirmAptitude> firmAptitudeList)
        {
            InitializeComponent();
            _tvComplianceFactors = tvComplianceFactors;
            _frmMain = frmMain;
            _firmAptitudeList = firmAptitudeList;
            // Replaces the colours set in InitializeComponent with the skin colours, so this must
            // run after InitializeComponent.
            btnComplianceFOK.BackColor = Colors.SKIN_BG;
            btnComplianceFOK.ForeColor = Colors.SKIN_FOREGROUND;
        }

        /// <summary>
        /// A null or empty list clears the name, option and description boxes and disables them. It
        /// also disables both radio buttons and the factor-type combo. The panels behind the text
        /// boxes get the same back colour so their borders match. A non-empty list re-enables all
        /// of these but sets no text. cbxCFirmaptitude is left unchanged in both cases.
        /// </summary>
        public void ControlText(List<Factor> factors)
        {
            if (factors == null || factors.Count == 0)
            {
                tbCName.Text = "";
                tbCOption.Text = "";
                rtbCDescription.Text = "";

                tbCName.Enabled = false;
                tbCName.BackColor = Consts.EDIT_AREA_DISABLED_BACKCOLOR;
                pnlExCName.BackColor = Consts.EDIT_AREA_DISABLED_BACKCOLOR;

                tbCOption.Enabled = false;
                tbCOption.BackColor = Consts.EDIT_AREA_DISABLED_BACKCOLOR;
                pnlExCOption.BackColor = Consts.EDIT_AREA_DISABLED_BACKCOLOR;

                rtbCDescription.Enabled = false;
                rtbCDescription.BackColor = Consts.EDIT_AREA_DISABLED_BACKCOLOR;
                pnlExCDescription.BackColor = Consts.EDIT_AREA_DISABLED_BACKCOLOR;

                rbCYes.Enabled = false;
                rbCNo.Enabled = false;

                cbxCFactorType.Enabled = false;
            }
            else
            {
                tbCName.Enabled = true;
                tbCName.BackColor = Consts.EDIT_AREA_ENABLED_BACKCOLOR;
                pnlExCName.BackColor = Consts.EDIT_AREA_ENABLED_BACKCOLOR;

                tbCOption.Enabled = true;
                tbCOption.BackColor = Consts.EDIT_AREA_ENABLED_BACKCOLOR;
                pnlExCOption.BackColor = Consts.EDIT_AREA_ENABLED_BACKCOLOR;

                rtbCDescription.Enabled = true;
                rtbCDescription.BackColor = Consts.EDIT_AREA_ENABLED_BACKCOLOR;
                pnlExCDescription.BackColor = Consts.EDIT_AREA_ENABLED_BACKCOLOR;

                rbCYes.Enabled = true;
                rbCNo.Enabled = true;

                cbxCFactorType.Enabled = true;
            }
        }

        private void TbCName_Validated(object sender, EventArgs e)
        {
            try
            {
                if (_tvComplianceFactors.SelectedObject ==null) return;
                // The duplicate check runs before the empty test, but its result is used only when
                // the text is non-empty.
                var hasSameTreeNode = TreeViewOperating.TreeNodeHasExists(_tvComplianceFactors,_tvComplianceFactors.SelectedObject as Factor,tbCName.Text);
                // Blank input is not saved: the factor's current name is put back into the box
                // instead.
                if (string.IsNullOrEmpty(tbCName.Text))
                {
                    tbCName.Text = (_tvComplianceFactors.SelectedObject as Factor).Name;
                    return;
                }
                if (hasSameTreeNode)
                {
                    // After a duplicate, the box is cleared and focus returns to it. If the user
                    // then leaves it blank, the branch above puts the old name back.
                    MessageBox.Show("当前树中已经存在名为【" + tbCName.Text + "】的节点，请重新输入。");
                    tbCName.Text = "";
                    tbCName.Focus();
                    return;
                }
                (_tvComplianceFactors.SelectedObject as Factor).Name = tbCName.Text;
                // Refreshes the row so the tree shows the new name at once.
                _tvComplianceFactors.RefreshSelectedObjects();
                Consts.HasChanged = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("指标名称设置失败，原因：" + ex.Message);
            }
        }

        private void TbCOption_Validated(object sender, EventArgs e)
        {
            try
            {
                if (_tvComplianceFactors.SelectedObject == null) return;
                // The text must pass TextOperating.IsReviewContent. Rejected text is cleared and
                // focus returns to the box, so the factor's EvalContent keeps its previous value.
                var isReviewContent = TextOperating.IsReviewContent(tbCOption.Text);
                if (!isReviewContent)
                {
                    MessageBox.Show("评审内容的格式输入错误，请参考右侧的提示，重新输入。");
                    tbCOption.Text = "";
                    tbCOption.Focus();
                    return;
                }
                (_tvComplianceFactors.SelectedObject as Factor).EvalContent = tbCOption.Text;
                Consts.HasChanged = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("评审说明设置失败，原因：" + ex.Message);
            }
        }

        private void RtbCDescription_Validated(object sender, EventArgs e)
        {
            try
            {
                if (_tvComplianceFactors.SelectedObject == null) return;
                // The text is first cleaned by the main form's DeleteIllegalCharacter. The 2000
                // limit is then checked on the cleaned text, which matches the box's MaxLength.
                var memo = string.IsNullOrEmpty(rtbCDescription.Text.ToString())
                    ? ""
                    : _frmMain.DeleteIllegalCharacter(rtbCDescription.Text.ToString());
                if (!string.IsNullOrEmpty(memo) && memo.Length > 2000)
                {
                    FrmMessage.Show("评审说明输入内容超出允许的最大长度（2000字）");
                    // Over-long input clears both the box and memo. Execution still continues, so
                    // an empty Memo is stored and HasChanged is set.
                    memo = rtbCDescription.Text = "";
                    rtbCDescription.Focus();
                }
                (_tvComplianceFactors.SelectedObject as Factor).Memo = memo;
                Consts.HasChanged = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("评审说明设置失败，原因：" + ex.Message);
            }
        }

        /// <summary>
        /// CheckedChanged on rbCYes fires both when it becomes checked and when it is unchecked by
        /// choosing rbCNo. This one handler therefore covers both buttons. Objective is stored with
        /// the format "00", so an enum value of 1 is written as "01".
        /// </summary>
        private void RbCYes_CheckedChanged(object sender, EventArgs e)
        {
            if (_tvComplianceFactors.SelectedObject == null) return;
            try
            {
                if (rbCYes.Checked)
                {
                    (_tvComplianceFactors.SelectedObject as Factor).Objective = ((int)Yes_No.Yes).ToString("0" +
                        "0");
                }
                else //No
                {
                    (_tvComplianceFactors.SelectedObject as Factor).Objective = ((int)Yes_No.No).ToString("0" +
                        "0");
                }
                Consts.HasChanged = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("是否客观项设置失败，原因：" + ex.Message);
            }
        }
        
        private void CbxCFactorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (_tvComplianceFactors.SelectedObject == null)
                {
                    return;
                }
                var currFactorNode = _tvComplianceFactors.SelectedObject as Factor;
                // The selected item must be a KeyValuePairItem. A null selection throws here and
                // is reported by the catch. The stored value is then passed to the main form's
                // SetFactorType.
                currFactorNode.EvalBidType = ((KeyValuePairItem)cbxCFactorType.SelectedItem).Value;
                _frmMain.SetFactorType(currFactorNode, currFactorNode.EvalBidType);
                Consts.HasChanged = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("指标类型设置失败，原因：" + ex.Message);
            }
        }
        
        private void CbxCFirmaptitude_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (_tvComplianceFactors.SelectedObject == null)
                {
                    return;
                }
                // Compares the combo text with each entry's value and stops at the first match. If
                // nothing matches, RelChapterType is left unchanged, but HasChanged is still set.
                foreach (var item in _firmAptitudeList)
                {
                    if (item.value == cbxCFirmaptitude.SelectedItem.ToString())
                    {
                        (_tvComplianceFactors.SelectedObject as Factor).RelChapterType = item.key;
                        break;
                    }
                }

                Consts.HasChanged = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("权重设置失败，原因：" + ex.Message);
            }
        }

        private void btnComplianceFOK_Click(object sender, EventArgs e)
        {
            // Writes everything through the main form. The success message is shown once
            // SaveDataToXmlFile returns without throwing.
            _frmMain.SaveDataToXmlFile();
            FrmMessage.Show("保存成功");
        }
    }
}
