using System.Drawing;
using System.Windows.Forms;
using SkinForm.FormUI;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 客观范围打分的一项（得分、说明）：确定时交给 eventScoreWayTan，它接受（返回 true）时关闭
    /// </summary>
    public class FrmScoreWay : FrmSkin
    {
        /// <summary>
        /// 提交一项：行号、得分、说明；返回是否接受
        /// </summary>
        public delegate bool ScoreWayTran(int rowcount, string score, string instruction);

        public event ScoreWayTran eventScoreWayTan;

        private readonly int _rowCount;
        private readonly TextBox tbScore = new TextBox();
        private readonly TextBox tbInstruction = new TextBox();

        public FrmScoreWay(int rowCount, string title, string score, string instruction)
        {
            _rowCount = rowCount;
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 200);
            tbScore.Name = "tbScore";
            tbScore.Text = score;
            tbScore.Location = new Point(90, 45);
            tbScore.Width = 120;
            tbInstruction.Name = "tbInstruction";
            tbInstruction.Text = instruction;
            tbInstruction.Location = new Point(90, 85);
            tbInstruction.Width = 290;
            Button btnOk = new Button { Name = "btnOk", Text = "确定", Location = new Point(200, 150), Size = new Size(80, 28) };
            btnOk.Click += (s, e) =>
            {
                if (eventScoreWayTan == null || eventScoreWayTan(_rowCount, tbScore.Text.Trim(), tbInstruction.Text.Trim()))
                    DialogResult = DialogResult.OK;
            };
            Button btnCancel = new Button { Name = "btnCancel", Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(300, 150), Size = new Size(80, 28) };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "得分：", Location = new Point(20, 48), AutoSize = true }, tbScore,
                new Label { Text = "说明：", Location = new Point(20, 88), AutoSize = true }, tbInstruction,
                btnOk, btnCancel
            });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }
    }
}
