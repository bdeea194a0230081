using System.Drawing;
using System.Windows.Forms;
using SkinForm.FormUI;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 加权系数（FrmPriceFormulaRALVOBEX.str_label 所名：系数K 或 系数R）的取值：确定后写入打开它的价格公式窗口（FrmPriceFormulaRALVOBEX 或 FrmPriceFormula）中该系数的标签
    /// （系数K：pan_Price_AddWeight_lb1，系数R：pan_Price_AddWeight_lb2）
    /// </summary>
    public class FrmAddWeight : FrmSkin
    {
        private readonly TextBox tbWeight = new TextBox();

        public FrmAddWeight()
        {
            string label = FrmPriceFormulaRALVOBEX.str_label;
            Text = "设置" + label;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 150);
            tbWeight.Name = "tbWeight";
            tbWeight.Location = new Point(110, 50);
            tbWeight.Width = 180;
            Button btnOk = new Button { Name = "btnOk", Text = "确定", Location = new Point(120, 105), Size = new Size(80, 28) };
            btnOk.Click += (s, e) =>
            {
                decimal weight;
                if (!decimal.TryParse(tbWeight.Text.Trim(), out weight)) return;
                string labelName = label == "系数R" ? "pan_Price_AddWeight_lb2" : "pan_Price_AddWeight_lb1";
                foreach (Form form in Application.OpenForms)
                {
                    if (!(form is FrmPriceFormulaRALVOBEX || form is FrmPriceFormula)) continue;
                    Control[] found = form.Controls.Find(labelName, true);
                    if (found.Length > 0) found[0].Text = tbWeight.Text.Trim();
                }
                DialogResult = DialogResult.OK;
            };
            Button btnCancel = new Button { Name = "btnCancel", Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(215, 105), Size = new Size(80, 28) };
            Controls.AddRange(new Control[] { new Label { Text = label + "：", Location = new Point(30, 53), AutoSize = true }, tbWeight, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }
    }
}
