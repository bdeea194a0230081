using System.Drawing;
using System.Windows.Forms;
using SkinForm.FormUI;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 导入Excel指标前的说明：导入会读取的工作表列；确定后选择文件
    /// </summary>
    public class FrmImportExcel : FrmSkin
    {
        public FrmImportExcel()
        {
            Text = "导入Excel指标";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 200);
            Label lblTips = new Label
            {
                Name = "lblTips",
                Location = new Point(20, 40),
                Size = new Size(420, 100),
                Text = "请选择按以下列填写的Excel文件，导入将覆盖当前评审指标：\n" +
                       "符合性评审：序号、指标名称、评审选项、一致性检查、评审说明\n" +
                       "评分指标：序号、指标名称、分值最小分、分值(0-100)、权重(%)、一致性检查、评审说明、客观下拉选择打分明细"
            };
            Button btnOk = new Button { Name = "btnOk", Text = "确定", DialogResult = DialogResult.OK, Location = new Point(250, 155), Size = new Size(80, 28) };
            Button btnCancel = new Button { Name = "btnCancel", Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(350, 155), Size = new Size(80, 28) };
            Controls.AddRange(new Control[] { lblTips, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }
    }
}
