using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators.Model;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// The evaluation-index editor as far as 140's FrmMaterialsForm calls it while 130's own FrmMain (FrmMain.cs,
    /// FrmMain.2-7.cs, its designer) stays out of the build (README, issue 23 s23b): built from the start
    /// parameters, RefreshData shows the factor file's packs and their compliance, score and price factors as a
    /// tree, read only; SaveData has nothing to write, as nothing here changes the file. Goes when FrmMain's own
    /// files build.
    /// </summary>
    public class FrmMain : Form
    {
        private readonly StructuralIndicatorsVto _vto;
        private readonly TreeView tvFactors = new TreeView();

        public FrmMain(StructuralIndicatorsVto vto)
        {
            _vto = vto;
            Text = "评审指标";
            tvFactors.Name = "tvFactors";
            tvFactors.Dock = DockStyle.Fill;
            Controls.Add(tvFactors);
        }

        /// <summary>
        /// 读取评审因素文件，按包列出各类指标
        /// </summary>
        public void RefreshData()
        {
            tvFactors.Nodes.Clear();
            BiddingDocumentsOperating operating = new BiddingDocumentsOperating(_vto.filePath, false);
            foreach (PackEvalFactors pack in operating.GetPacks())
            {
                TreeNode packNode = tvFactors.Nodes.Add(pack.PackCodeAndPackName);
                AddFactors(packNode.Nodes.Add("符合性评审"), pack.ComplianceFactors);
                AddFactors(packNode.Nodes.Add("评分指标"), pack.ScoreFactors);
                AddFactors(packNode.Nodes.Add("价格指标"), pack.PriceFactors);
            }
            tvFactors.ExpandAll();
        }

        private static void AddFactors(TreeNode parent, List<Factor> factors)
        {
            if (factors == null) return;
            foreach (Factor factor in factors)
            {
                AddFactors(parent.Nodes.Add(factor.NameWithScore), factor.ChildFactorList);
            }
        }

        /// <summary>
        /// 保存：此处不修改评审因素文件，无可保存
        /// </summary>
        public void SaveData()
        {
        }
    }
}
