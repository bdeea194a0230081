using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.BidFileMaker
{
    /// <summary>
    /// 设置字体（资格文件编辑的“设置字体”）：确定后，调用方把各章节标记为重新合成。
    /// 章节的 Word 文件按 095 AsposeHelper 的固定样式生成，没有保存样式之处：对话框只给出确定/取消。
    /// </summary>
    public class FrmSetDocumentStyle : Form
    {
        private readonly Button btnOk = new Button();
        private readonly Button btnCancel = new Button();

        public FrmSetDocumentStyle()
        {
            this.Text = "设置字体";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(260, 70);
            btnOk.Name = "btnOk";
            btnOk.Text = "确定";
            btnOk.Location = new Point(20, 20);
            btnOk.Size = new Size(100, 32);
            btnOk.DialogResult = DialogResult.OK;
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "取消";
            btnCancel.Location = new Point(140, 20);
            btnCancel.Size = new Size(100, 32);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.Controls.Add(btnOk);
            this.Controls.Add(btnCancel);
        }
    }
}
