using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SkinForm.FormUI;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 从指标文件的各包（Id、名称）中选一个包；确定返回 Yes，PackId 为所选
    /// </summary>
    public class FrmChoosePackSingle : FrmSkin
    {
        private readonly ListBox lbPacks = new ListBox();

        /// <summary>
        /// 所选包（Key 包Id，Value 包名称）
        /// </summary>
        public KeyValuePair<string, string> PackId { get; private set; }

        public FrmChoosePackSingle(List<KeyValuePair<string, string>> packIdNames)
        {
            Text = "选择" + Common.Consts.PackNameConstValue;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 300);
            lbPacks.Name = "lbPacks";
            lbPacks.Location = new Point(15, 40);
            lbPacks.Size = new Size(330, 200);
            lbPacks.DisplayMember = "Value";
            foreach (KeyValuePair<string, string> item in packIdNames)
                lbPacks.Items.Add(item);
            if (lbPacks.Items.Count > 0)
                lbPacks.SelectedIndex = 0;
            Button btnOk = new Button { Name = "btnOk", Text = "确定", Location = new Point(165, 255), Size = new Size(80, 28) };
            btnOk.Click += (s, e) =>
            {
                if (lbPacks.SelectedItem == null) return;
                PackId = (KeyValuePair<string, string>)lbPacks.SelectedItem;
                DialogResult = DialogResult.Yes;
            };
            Button btnCancel = new Button { Name = "btnCancel", Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(265, 255), Size = new Size(80, 28) };
            Controls.AddRange(new Control[] { lbPacks, btnOk, btnCancel });
            CancelButton = btnCancel;
        }
    }
}
