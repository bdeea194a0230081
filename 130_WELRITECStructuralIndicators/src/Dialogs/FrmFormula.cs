using System.Drawing;
using System.Windows.Forms;
using SkinForm.FormUI;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 得分价格公式的说明：可用的符号与写法
    /// </summary>
    public class FrmFormula : FrmSkin
    {
        public FrmFormula()
        {
            Text = "得分价格公式";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 220);
            Label lblFormula = new Label
            {
                Name = "lblFormula",
                Location = new Point(20, 40),
                Size = new Size(420, 130),
                Text = "得分价格公式用于计算参与价格评分的投标报价，可用：\n" +
                       "报价项名称（取投标报价表中该项的值）、数字、+ - * / 与括号。\n" +
                       "例：投标总价 - 暂列金额"
            };
            Button btnOk = new Button { Name = "btnOk", Text = "确定", DialogResult = DialogResult.OK, Location = new Point(360, 180), Size = new Size(80, 28) };
            Controls.AddRange(new Control[] { lblFormula, btnOk });
            AcceptButton = btnOk;
        }
    }
}
