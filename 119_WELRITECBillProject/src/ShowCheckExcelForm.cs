using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BillProject.DAL;
using WELRITEC.BillProject.Model;

namespace WELRITEC.BillProject
{
    /// <summary>
    /// 导入前确认：清单模板要求的表与所选Excel中匹配到的表，确定后开始导入
    /// </summary>
    public class ShowCheckExcelForm : Form
    {
        private readonly ListView lvSheets = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public ShowCheckExcelForm()
        {
            Text = "确认导入的表";
            Width = 560;
            Height = 360;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            lvSheets.Columns.Add("清单表", 180);
            lvSheets.Columns.Add("Excel中的表", 200);
            lvSheets.Columns.Add("必需", 60);
            lvSheets.Columns.Add("匹配", 60);
            Button btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(lvSheets);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// 列出导入助手匹配到的表
        /// </summary>
        public void InitView(IExcelHelper excelHelper)
        {
            lvSheets.Items.Clear();
            foreach (MatchSheet sheet in excelHelper.MatchList ?? new List<MatchSheet>())
            {
                lvSheets.Items.Add(new ListViewItem(new[] { sheet.MatchName, sheet.SheetName, sheet.IsMust ? "是" : "否", sheet.IsMatch ? "是" : "否" }));
            }
        }
    }
}
