using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Library.AsposeHelper.Model;
using Comm.Library.XML;
using WELRITEC.FillBidFile.Common;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.FillBidFile.Controls
{
    /// <summary>
    /// 填写表格：表格数据文件（table/tr/td）中标题单元格只读，其余单元格填写。
    /// 竖表（01）第一行为列标题，可以增加行；横表（02）按原有行填写。确定后保存数据文件
    /// </summary>
    public class FrmFillTable : Form
    {
        private readonly string editBufferPath;
        private readonly string tableXmlPath;
        private GridTable gridTable;
        private readonly DataGridView grid = new DataGridView();
        private readonly Panel pnlLoading = new Panel();
        private readonly Label labLoading = new Label();
        private readonly ProgressBar progressLoading = new ProgressBar();

        /// <summary>
        /// 正在导入或导出
        /// </summary>
        public bool isImportingOrExporting = false;

        public bool IsImportingOrExporting
        {
            get { return isImportingOrExporting; }
            set { isImportingOrExporting = value; }
        }

        /// <summary>
        /// 表格名称
        /// </summary>
        public string TableName { get; private set; }

        /// <summary>
        /// 表格类型：01 竖表，02 横表
        /// </summary>
        public string TableType { get; private set; }

        public FrmFillTable(string editBufferPath, string tableXmlPath, string tableType, string tableName)
        {
            this.editBufferPath = editBufferPath;
            this.tableXmlPath = string.IsNullOrEmpty(tableXmlPath) || Path.IsPathRooted(tableXmlPath) ? tableXmlPath : Path.Combine(editBufferPath, tableXmlPath);
            TableType = string.IsNullOrEmpty(tableType) ? Consts.PortaitTable : tableType;
            TableName = tableName;
            Text = tableName;
            Size = new Size(900, 560);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;

            grid.Dock = DockStyle.Fill;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.AllowUserToAddRows = TableType == Consts.PortaitTable;

            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 44, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(8, 6, 8, 0) };
            Button btnCancel = new Button { Name = "btnCancel", Text = "取消", Size = new Size(80, 30), DialogResult = DialogResult.Cancel };
            Button btnOk = new Button { Name = "btnOk", Text = "确定", Size = new Size(80, 30) };
            Button btnExport = new Button { Name = "btnExport", Text = "导出Excel", Size = new Size(90, 30) };
            btnOk.Click += btnOk_Click;
            btnExport.Click += (s, e) => new TableXmlToExcel().XmlToExcel(this.tableXmlPath, null, -1, this);
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnOk);
            pnlButtons.Controls.Add(btnExport);
            CancelButton = btnCancel;

            pnlLoading.Dock = DockStyle.Top;
            pnlLoading.Height = 48;
            pnlLoading.Visible = false;
            labLoading.Dock = DockStyle.Top;
            progressLoading.Dock = DockStyle.Bottom;
            progressLoading.Visible = false;
            pnlLoading.Controls.Add(labLoading);
            pnlLoading.Controls.Add(progressLoading);

            Controls.Add(grid);
            Controls.Add(pnlLoading);
            Controls.Add(pnlButtons);
            Load += FrmFillTable_Load;
        }

        private void FrmFillTable_Load(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tableXmlPath) || !File.Exists(tableXmlPath))
            {
                FrmMessage.ShowModal(TableName + "的表格数据文件不存在");
                DialogResult = DialogResult.Cancel;
                return;
            }
            gridTable = XmlSerializerHelper.DeserializerFromFile<GridTable>(tableXmlPath, "table");
            if (gridTable == null || gridTable.TableRows == null || gridTable.TableRows.Count == 0)
            {
                FrmMessage.ShowModal(TableName + "的表格数据文件无法读取");
                DialogResult = DialogResult.Cancel;
                return;
            }
            int columnCount = 0;
            foreach (TableRow row in gridTable.TableRows)
            {
                columnCount = Math.Max(columnCount, row.TableCells == null ? 0 : row.TableCells.Count);
            }
            TableRow header = gridTable.TableRows[0];
            for (int i = 0; i < columnCount; i++)
            {
                string title = TableType == Consts.PortaitTable && i < header.TableCells.Count ? header.TableCells[i].ContentValue : "";
                grid.Columns.Add("col" + i, title);
                grid.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            grid.ColumnHeadersVisible = TableType == Consts.PortaitTable;
            int first = TableType == Consts.PortaitTable ? 1 : 0;
            for (int r = first; r < gridTable.TableRows.Count; r++)
            {
                TableRow row = gridTable.TableRows[r];
                int index = grid.Rows.Add();
                for (int c = 0; c < columnCount; c++)
                {
                    DataGridViewCell cell = grid.Rows[index].Cells[c];
                    TableCell tableCell = row.TableCells != null && c < row.TableCells.Count ? row.TableCells[c] : null;
                    cell.Value = tableCell == null ? "" : tableCell.ContentValue;
                    if (tableCell == null || IsTrue(tableCell.IsTitle) || IsFalse(tableCell.IsEdit) || IsTrue(row.IsTitle))
                    {
                        cell.ReadOnly = true;
                        cell.Style.BackColor = Color.Gainsboro;
                    }
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (gridTable == null)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            grid.EndEdit();
            List<TableRow> rows = new List<TableRow>();
            int first = TableType == Consts.PortaitTable ? 1 : 0;
            if (first == 1)
            {
                rows.Add(gridTable.TableRows[0]);
            }
            TableRow template = gridTable.TableRows[gridTable.TableRows.Count - 1];
            foreach (DataGridViewRow gridRow in grid.Rows)
            {
                if (gridRow.IsNewRow)
                {
                    continue;
                }
                int r = first + gridRow.Index;
                TableRow row = r < gridTable.TableRows.Count ? gridTable.TableRows[r] : NewRow(template);
                if (row.TableCells == null)
                {
                    row.TableCells = new List<TableCell>();
                }
                for (int c = 0; c < grid.Columns.Count; c++)
                {
                    while (row.TableCells.Count <= c)
                    {
                        row.TableCells.Add(new TableCell());
                    }
                    object value = gridRow.Cells[c].Value;
                    row.TableCells[c].ContentValue = value == null ? "" : value.ToString();
                }
                rows.Add(row);
            }
            gridTable.TableRows = rows;
            gridTable.RowCount = rows.Count;
            gridTable.ColumnCount = grid.Columns.Count;
            if (!XmlSerializerHelper.SerializerToFile(gridTable, "table", tableXmlPath))
            {
                FrmMessage.ShowModal("保存表格失败");
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 新增的行：单元格属性同最后一行
        /// </summary>
        private static TableRow NewRow(TableRow template)
        {
            TableRow row = new TableRow { Height = template.Height, RowType = template.RowType, TableCells = new List<TableCell>() };
            if (template.TableCells != null)
            {
                foreach (TableCell cell in template.TableCells)
                {
                    row.TableCells.Add(new TableCell { CloumnCode = cell.CloumnCode, Width = cell.Width, ContentAlignment = cell.ContentAlignment, Type = cell.Type, IsEdit = cell.IsEdit });
                }
            }
            return row;
        }

        private static bool IsTrue(string value)
        {
            return string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsFalse(string value)
        {
            return string.Equals(value, "false", StringComparison.OrdinalIgnoreCase);
        }

        public void SetLoadingVisible(bool visible)
        {
            pnlLoading.Visible = visible;
        }

        public void SetLoading(string text)
        {
            labLoading.Text = text;
        }

        public void SetLoadingProgressVisible(bool visible, int maximum)
        {
            progressLoading.Maximum = Math.Max(1, maximum);
            progressLoading.Visible = visible;
        }

        public void SetLoadingProgressContent(string text, int value, int maximum)
        {
            progressLoading.Maximum = Math.Max(1, maximum);
            progressLoading.Value = Math.Min(Math.Max(0, value), progressLoading.Maximum);
            labLoading.Text = string.Format("{0}（{1}/{2}）", text, value, maximum);
        }
    }
}
