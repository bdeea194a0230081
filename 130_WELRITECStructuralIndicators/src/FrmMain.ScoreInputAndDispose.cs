/*
 * Checks the score typed into txtRWScore and stores it as the PARAM_FILTER_SCORE parameter of the
 * scoring-review step for the current pack, or writes a log entry when that pack or step is
 * absent. A key filter allows only digits and backspace, and Dispose frees the designer components
 * before the base form.
 */
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.BidPriceLibrary;
using WELRITEC.MaterialsManagerForChoice;
using WELRITEC.TenderStructure;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using SourceGrid;
using SourceGrid.BaseToolTips;
using System;
using System.Windows.Forms;

namespace WELRITEC.StructuralIndicators
{
    public partial class FrmMain : Form
    {
        #region 业务实现
        private void txtRWScore_Validated(object sender, EventArgs e)
        {
            // Nothing happens while the box is hidden or the form is still on its first load: no
            // message and no change to any step.
            if (!_IsShowRWScore) { return; }
            if (this.IsFirstLoad) { return; }
            if (string.IsNullOrEmpty(this.txtRWScore.Text) ||
                !TextOperating.IsNum(this.txtRWScore.Text, 0, 100))
            {
                // Empty or out-of-range input, such as "150", is reset to 80 and focus goes back
                // to the box, so the step parameter keeps its old value.
                MessageBox.Show("请输入0—100之间的数字");
                this.txtRWScore.Text = "80";
                this.txtRWScore.Focus();
            }
            else
            {
                PackEvalFactors packSetEvalFactors = _biddingDocumentsOperating.GetFactorPack(this._packId);
                if (_evalStepPackList.Exists(x => x.PackId == packSetEvalFactors.PackId))
                {
                    EvalStepPack evalStepPack = _evalStepPackList.Find(x => x.PackId == packSetEvalFactors.PackId);
                    if (evalStepPack.EvalStepList != null && evalStepPack.EvalStepList.Exists(x => x.StepType == EvalStepType.打分评审))
                    {
                        EvalStep evalStep = evalStepPack.EvalStepList.Find(x => x.StepType == EvalStepType.打分评审);
                        // Only the first matching step is updated, and the value is stored as the
                        // raw text.
                        DicHelper.SetValue(evalStep.Params, EvalStepParams.PARAM_FILTER_SCORE, this.txtRWScore.Text);
                    }
                    else
                    {
                        Comm.Library.LogHelper.WriteLog("当前标段的评审步骤对象中不存在打分步骤对象，所以设置入围分数失败");
                    }
                }
                else
                {
                    Comm.Library.LogHelper.WriteLog("评审步骤对象中不存在当前标段的评审步骤，所以设置入围分数失败");
                }
            }
        }

        /// <summary>
        /// Pasted text skips this filter, so the range check in Validated still applies to it.
        /// </summary>
        private void txtRWScore_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只允许输入 数字 与退格
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != 8))
                e.Handled = true;
        }
        #endregion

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
            // The base form is disposed even when disposing is false.
            base.Dispose(disposing);
        }
    }
}
