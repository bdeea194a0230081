using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WELRITEC.TableLibManager.Views.Manage
{
    /// <summary>
    /// 基础表单管理：素材目录（启动参数 templatePath）下的表格（*.xml），双击以表格编辑 FrmListTable 打开
    /// </summary>
    public class FrmGeneralTableManager : Form
    {
        private readonly ListBox lstTables = new ListBox();
        private string _templatePath = string.Empty;

        public FrmGeneralTableManager()
        {
            Text = "基础表单";
            Width = 480;
            Height = 360;
            StartPosition = FormStartPosition.CenterScreen;
            lstTables.Name = "lstTables";
            lstTables.Dock = DockStyle.Fill;
            lstTables.DoubleClick += LstTables_DoubleClick;
            Controls.Add(lstTables);
        }

        /// <param name="strPara">启动参数（key=value，以 &amp; 分隔）</param>
        public FrmGeneralTableManager(string strPara)
            : this()
        {
            foreach (string pair in (strPara ?? string.Empty).Split('&'))
            {
                int at = pair.IndexOf('=');
                if (at <= 0) continue;
                string key = pair.Substring(0, at).ToLower();
                if (key == "templatepath") _templatePath = pair.Substring(at + 1);
                else if (key == "name") Text = "基础表单-" + pair.Substring(at + 1);
            }
            if (Directory.Exists(_templatePath))
                lstTables.Items.AddRange(Directory.GetFiles(_templatePath, "*.xml", SearchOption.AllDirectories).Select(f => (object)Path.GetFileNameWithoutExtension(f)).ToArray());
        }

        private void LstTables_DoubleClick(object sender, EventArgs e)
        {
            if (lstTables.SelectedItem == null) return;
            string name = lstTables.SelectedItem.ToString();
            string file = Directory.GetFiles(_templatePath, name + ".xml", SearchOption.AllDirectories).FirstOrDefault();
            if (file == null) return;
            using (FrmListTable frm = new FrmListTable(name, file))
            {
                frm.ShowDialog(this);
            }
        }
    }
}
