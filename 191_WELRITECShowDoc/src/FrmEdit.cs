using System;
using System.Windows.Forms;
using Comm.Controls.Office;

namespace WELRITEC.ShowDoc
{
    /// <summary>
    /// 编辑Word文件（书签内容的副本）：关闭时保存，是否写回由调用者询问
    /// </summary>
    public class FrmEdit : Form
    {
        private readonly string _docPath;
        private readonly ExOffice exOffice1;

        public FrmEdit(string docPath)
        {
            _docPath = docPath;
            exOffice1 = new ExOffice();
            exOffice1.Dock = DockStyle.Fill;
            Controls.Add(exOffice1);
            Text = "编辑";
            Width = 900;
            Height = 650;
            Load += FrmEdit_Load;
            FormClosing += FrmEdit_FormClosing;
        }

        private void FrmEdit_Load(object sender, EventArgs e)
        {
            exOffice1.Open(_docPath);
        }

        private void FrmEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            exOffice1.Save();
            exOffice1.Close();
        }
    }
}
