/*
 * Method that fills the compliance, score and BOQ trees with a fixed set of factor nodes. The
 * first-load pass only clears IsFirstLoad and returns. After that, each Execute records
 * ReasonableLowerPriceMethod, empties the three trees, rebuilds them with the inherited
 * _treeViewOperating helper and expands them. Any exception is logged rather than raised. Tree
 * setup, content setup and adding score factors do nothing for this method.
 */
using Comm.Library;
using System;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators.Common;

namespace WELRITEC.StructuralIndicators.BussinessLogic.Context
{
    /// <summary>
    /// 合理低价法(按百分制折算)【A.4.8】
    /// </summary>
    public class ReasonableLowerPriceMethod : EvalMethodBase
    {
        public override void Execute(EvalTypeBase evalTypeBase)
        {
            try
            {
                _evalTypeBase = evalTypeBase;
                if (evalTypeBase.context.IsFirstLoad)
                {
                    evalTypeBase.context.IsFirstLoad = false;
                    // The first call returns before touching the trees, so nothing is built on the
                    // form's first load.
                    return;
                }
                // The trees are cleared first, so every call builds one full set of nodes.
                evalTypeBase.context.tvComplianceFactors.ClearObjects();
                evalTypeBase.context.tvScoreFactors.ClearObjects();
                evalTypeBase.context.tvBOQFactors.ClearObjects();
                evalTypeBase.context._evalMethod = EvalMethodEnum.ReasonableLowerPriceMethod;

                ///评审因素-符合性审查
                _treeViewOperating.AddRootNode(evalTypeBase.context.tvComplianceFactors, "初步评审", "", "", "", "");
                // The compliance tree gets two root nodes, "初步评审" and "资格预审", with all other
                // fields empty.
                _treeViewOperating.AddRootNode(evalTypeBase.context.tvComplianceFactors, "资格预审", "", "", "", "");

                // The score tree gets the root "技术指标" with two groups. "基本内容", passed "03", has
                // seven "BASICItem" children; "附加内容", passed "01", has two "AttachmentItem"
                // children.
                Factor f1 = _treeViewOperating.AddRootNode(evalTypeBase.context.tvScoreFactors, "技术指标", "", "TECHNOLOGY", "02", "");
                Factor fi1 = _treeViewOperating.AddNewSubNode(evalTypeBase.context.tvScoreFactors, f1, "基本内容", "03", "BASIC", "");
                _treeViewOperating.AddNewSubNode(evalTypeBase.context.tvScoreFactors, fi1, "施工部署及现场平面布置", "03", "BASICItem", "");
                _treeViewOperating.AddNewSubNode(evalTypeBase.context.tvScoreFactors, fi1, "施工方法及主要技术措施", "03", "BASICItem", "");
                _treeViewOperating.AddNewSubNode(evalTypeBase.context.tvScoreFactors, fi1, "工程质量保证措施", "03", "BASICItem", "");
                _treeViewOperating.AddNewSubNode(evalTypeBase.context.tvScoreFactors, fi1, "安全生产及文明施工措施", "03", "BASICItem", "");
                _treeViewOperating.AddNewSubNode(evalTypeBase.context.tvScoreFactors, fi1, "施工进度计划及保证措施", "03", "BASICItem", "");
                _treeViewOperating.AddNewSubNode(evalTypeBase.context.tvScoreFactors, fi1, "项目班子组成、资历情况", "03", "BASICItem", "");
                _treeViewOperating.AddNewSubNode(evalTypeBase.context.tvScoreFactors, fi1, "主要施工机具、劳动力使用计划", "03", "BASICItem", "");

                Factor fi2 = _treeViewOperating.AddNewSubNode(evalTypeBase.context.tvScoreFactors, f1, "附加内容", "01", "ATTACHMENT", "");
                _treeViewOperating.AddNewSubNode(evalTypeBase.context.tvScoreFactors, fi2, "投标人具有一项类似项目", "01", "AttachmentItem", "");
                _treeViewOperating.AddNewSubNode(evalTypeBase.context.tvScoreFactors, fi2, "拟投入本项目项目经理具有一项类似项目", "01", "AttachmentItem", "");

                // A second score root, "综合信用得分", passed "CREDIT" and "03", gets no children.
                Factor fs2 = _treeViewOperating.AddRootNode(evalTypeBase.context.tvScoreFactors, "综合信用得分", "", "CREDIT", "03", "");

                // The BOQ tree gets one root, "工程量清单", with three children: "总报价", "分部分项" and
                // "措施项目". Score is set to the string "100" on the root and on each child after
                // each node is created.
                Factor f2 = _treeViewOperating.AddRootNode(evalTypeBase.context.tvBOQFactors, "工程量清单", "", "BILL", "01", "");
                f2.Score = "100";
                Factor fi = _treeViewOperating.AddNewSubNode(evalTypeBase.context.tvBOQFactors, f2, "总报价", "", "TOTAL", "");
                fi.Score = "100";
                Factor fi3 = _treeViewOperating.AddNewSubNode(evalTypeBase.context.tvBOQFactors, f2, "分部分项", "", "FBFX", "");
                fi3.Score = "100";
                Factor fi4 = _treeViewOperating.AddNewSubNode(evalTypeBase.context.tvBOQFactors, f2, "措施项目", "", "CSXM", "");
                fi4.Score = "100";

                // Expanding only after all nodes are added shows every level of each tree at once.
                evalTypeBase.context.tvComplianceFactors.ExpandAll();
                evalTypeBase.context.tvScoreFactors.ExpandAll();
                evalTypeBase.context.tvBOQFactors.ExpandAll();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        public override void InitTreeOperator(Factor factorTypeClassName) { }

        public override void InitFactorContent(Factor factorTypeClassName) { }

        /// <summary>
        /// Adds no node, so asking for a new score factor changes nothing under this method.
        /// </summary>
        public override void AddNewScoreFactor(Factor factorTypeClassName) { }
    }
}
