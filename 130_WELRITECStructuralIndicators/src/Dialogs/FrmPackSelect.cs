using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SkinForm.FormUI;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators.Controls;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 选包：复制指标到其他包（CtrPack 勾选，可多选，PackEvalFactorsList）；从其他包导入（CtrChangePack 点选一个，
    /// PackEvalFactor）。确定返回 Yes
    /// </summary>
    public class FrmPackSelect : FrmSkin
    {
        private readonly PackOperatorType _operatorType;
        private readonly List<CtrPack> _packChecks = new List<CtrPack>();

        /// <summary>
        /// 勾选的包（复制）
        /// </summary>
        public List<PackEvalFactors> PackEvalFactorsList { get; private set; }

        /// <summary>
        /// 点选的包（导入）
        /// </summary>
        public PackEvalFactors PackEvalFactor { get; private set; }

        public FrmPackSelect(List<PackEvalFactors> packList, PackOperatorType operatorType)
        {
            _operatorType = operatorType;
            PackEvalFactorsList = new List<PackEvalFactors>();
            Text = (operatorType == PackOperatorType.CopyPack ? "复制到其他" : "从其他导入") + Common.Consts.PackNameConstValue;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 320);
            FlowLayoutPanel flpPacks = new FlowLayoutPanel { Name = "flpPacks", Location = new Point(15, 40), Size = new Size(390, 220), AutoScroll = true };
            foreach (PackEvalFactors pack in packList)
            {
                if (operatorType == PackOperatorType.CopyPack)
                {
                    CtrPack ctrPack = new CtrPack(pack) { Width = 360 };
                    _packChecks.Add(ctrPack);
                    flpPacks.Controls.Add(ctrPack);
                }
                else
                {
                    CtrChangePack ctrChangePack = new CtrChangePack(pack) { Width = 360 };
                    ctrChangePack.PackMouseClick += (s, e) =>
                    {
                        PackEvalFactor = (PackEvalFactors)((Control)s).Tag;
                        DialogResult = DialogResult.Yes;
                    };
                    flpPacks.Controls.Add(ctrChangePack);
                }
            }
            Controls.Add(flpPacks);
            Button btnCancel = new Button { Name = "btnCancel", Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(325, 275), Size = new Size(80, 28) };
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
            if (operatorType == PackOperatorType.CopyPack)
            {
                Button btnOk = new Button { Name = "btnOk", Text = "确定", Location = new Point(225, 275), Size = new Size(80, 28) };
                btnOk.Click += (s, e) =>
                {
                    PackEvalFactorsList.Clear();
                    foreach (CtrPack ctrPack in _packChecks)
                    {
                        if (ctrPack.Checked)
                            PackEvalFactorsList.Add((PackEvalFactors)ctrPack.Tag);
                    }
                    if (PackEvalFactorsList.Count == 0) return;
                    DialogResult = DialogResult.Yes;
                };
                Controls.Add(btnOk);
            }
        }
    }
}
