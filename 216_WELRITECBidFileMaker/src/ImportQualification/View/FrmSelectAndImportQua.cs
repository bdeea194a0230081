using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.BidFileMaker.Common;

namespace WELRITEC.BidFileMaker.ImportQualification.View
{
    /// <summary>
    /// 引用其他投标文件的企业资质：第一步选一个投标文件（项目目录下另一个编辑目录），第二步在 ucImportQua 中勾选资质类型导入
    /// </summary>
    public class FrmSelectAndImportQua : Form
    {
        public UCImportQua ucImportQua = new UCImportQua();
        private readonly Panel pnlSelect = new Panel();
        private readonly ListBox lstEditPath = new ListBox();
        private readonly Button btnNext = new Button();

        public FrmSelectAndImportQua()
        {
            this.Text = "引用资质";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(640, 460);
            pnlSelect.Dock = DockStyle.Fill;
            lstEditPath.Name = "lstEditPath";
            lstEditPath.Dock = DockStyle.Fill;
            btnNext.Name = "btnNext";
            btnNext.Text = "下一步";
            btnNext.Dock = DockStyle.Bottom;
            btnNext.Height = 36;
            btnNext.Click += btnNext_Click;
            pnlSelect.Controls.Add(lstEditPath);
            pnlSelect.Controls.Add(btnNext);
            ucImportQua.Dock = DockStyle.Fill;
            ucImportQua.Visible = false;
            ucImportQua.BackStep += (s, e) => ShowSelect();
            ucImportQua.ImpFinish += (s, e) => this.BeginInvoke(new MethodInvoker(() => this.DialogResult = DialogResult.OK));
            this.Controls.Add(ucImportQua);
            this.Controls.Add(pnlSelect);
            foreach (string editPath in FindOtherEditPaths())
            {
                lstEditPath.Items.Add(editPath);
            }
        }

        /// <summary>
        /// 项目目录下其他投标文件的编辑目录（含投标文件索引的同名编辑目录）
        /// </summary>
        private static List<string> FindOtherEditPaths()
        {
            List<string> list = new List<string>();
            try
            {
                string root = WELRITEC.BaseLibrary.Application.GetApplicationProjectDataPath();
                foreach (string dir in Directory.GetDirectories(root, Consts.BidEditDirectory + "*", SearchOption.AllDirectories))
                {
                    string full = Path.GetFullPath(dir).TrimEnd(Path.DirectorySeparatorChar);
                    if (string.Equals(full, Path.GetFullPath(Consts.BidEditPath).TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase)) continue;
                    if (File.Exists(Path.Combine(dir, WELRITEC.BaseModel.BidFileIndexItem.BidFileIndexFileName)))
                    {
                        list.Add(dir);
                    }
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("查找投标文件出错", ex);
            }
            return list;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (lstEditPath.SelectedItem == null) return;
            ucImportQua.EditPath = lstEditPath.SelectedItem.ToString();
            pnlSelect.Visible = false;
            ucImportQua.Visible = true;
            // InitData marshals its UI work through Invoke, so it runs off the UI thread.
            new Thread(ucImportQua.InitData) { IsBackground = true }.Start();
        }

        private void ShowSelect()
        {
            ucImportQua.Visible = false;
            pnlSelect.Visible = true;
        }
    }
}
