using System.Drawing;
using System.Windows.Forms;
using WELRITEC.Bill.HB.DBUtility;

namespace WELRITEC.EngineeringBill.Views
{
    /// <summary>
    /// 导入前列出Excel中必填列为空的行（ExcelHelper.inValidRow）：确定则不导入这些行、继续导入其余数据
    /// </summary>
    public class FrmInvalidRowList : Form
    {
        public FrmInvalidRowList()
        {
            Text = "无效行";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(420, 320);

            Label lblHint = new Label() { Text = "以下行的必填列为空，将不导入（工作表:行号）。是否继续导入其余数据？", Dock = DockStyle.Top, Height = 40 };
            ListBox lstRows = new ListBox() { Dock = DockStyle.Fill };
            lstRows.Items.AddRange(ExcelHelper.inValidRow.ToArray());

            Panel pnlButtons = new Panel() { Dock = DockStyle.Bottom, Height = 40 };
            Button btnOK = new Button() { Text = "继续导入", DialogResult = DialogResult.OK, Location = new Point(230, 8) };
            Button btnCancel = new Button() { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(320, 8) };
            pnlButtons.Controls.Add(btnOK);
            pnlButtons.Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            Controls.Add(lstRows);
            Controls.Add(lblHint);
            Controls.Add(pnlButtons);
        }
    }
}
