using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 步骤导航“其他”菜单：设为模板、删除模板、导入、导出、清空，点击一项或离开后关闭。
    /// </summary>
    public class FrmOtherFunc : Form
    {
        public event EventHandler SetTemplateEvent;
        public event EventHandler DelTemplateEvent;
        public event EventHandler ImportEvent;
        public event EventHandler ExportEvent;
        public event EventHandler EmptyEvent;

        public FrmOtherFunc()
        {
            FormBorderStyle = FormBorderStyle.None;
            TopMost = true;
            BackColor = Color.White;
            Size = new Size(400, 27);
            var flp = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            Controls.Add(flp);
            AddItem(flp, "设为步骤模板", () => SetTemplateEvent);
            AddItem(flp, "删除步骤模板", () => DelTemplateEvent);
            AddItem(flp, "导入", () => ImportEvent);
            AddItem(flp, "导出", () => ExportEvent);
            AddItem(flp, "清空", () => EmptyEvent);
            Deactivate += (s, e) => Close();
        }

        private void AddItem(FlowLayoutPanel flp, string text, Func<EventHandler> handler)
        {
            var lbl = new Label { Text = text, AutoSize = true, Cursor = Cursors.Hand, Margin = new Padding(6, 5, 6, 0) };
            lbl.Click += (s, e) =>
            {
                Close();
                handler()?.Invoke(this, EventArgs.Empty);
            };
            flp.Controls.Add(lbl);
        }
    }
}
