using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.FillBidFile.Controls
{
    /// <summary>
    /// 组合项（联合体）：每行一个成员，名称和法定代表人或其委托代理人，第一行为牵头人
    /// </summary>
    public class UCCombination : UserControl
    {
        private readonly DataGridView grid = new DataGridView();

        public UCCombination()
        {
            Height = 120;
            grid.Dock = DockStyle.Fill;
            grid.RowHeadersVisible = false;
            grid.AllowUserToAddRows = true;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.Add("colName", "成员名称");
            grid.Columns.Add("colPerson", "法定代表人或委托代理人");
            Controls.Add(grid);
        }

        /// <summary>
        /// 成员列表，每项为 名称|法定代表人或其委托代理人
        /// </summary>
        public List<string> GetCombinationNames()
        {
            List<string> names = new List<string>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                string name = row.Cells[0].Value == null ? "" : row.Cells[0].Value.ToString().Trim();
                string person = row.Cells[1].Value == null ? "" : row.Cells[1].Value.ToString().Trim();
                if (name.Length > 0)
                {
                    names.Add(name + "|" + person);
                }
            }
            return names;
        }

        /// <summary>
        /// 以逗号分隔的成员（名称|法定代表人或其委托代理人）
        /// </summary>
        public void SetCombinationNames(string value)
        {
            grid.Rows.Clear();
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            foreach (string member in value.Split(','))
            {
                string[] parts = member.Split('|');
                grid.Rows.Add(parts[0], parts.Length > 1 ? parts[1] : "");
            }
        }
    }
}
