using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Words;
using WELRITEC.Bill;

namespace WELRITEC.ReportByFR
{
    /// <summary>
    /// 清单报表：报表目录下的每个模板（*.frx）是一张报表（没有模板时为投标报价汇总表和清单与计价表两张），
    /// 数据取自清单数据库（ReportDataSet）。报表引擎和模板的版式不在本机：汇总类报表（名称含“汇总”）
    /// 列出各单项工程的金额，其余列出各单位工程的分部分项和单价措施清单；导出时逐张写入一个PDF。
    /// </summary>
    public class FrmMain : Form
    {
        public delegate void StartReportEventHandle(ReportNaviInfo rni);

        /// <summary>开始生成一张报表</summary>
        public event StartReportEventHandle StartReport;

        private readonly ReportDataSet dataSet = new ReportDataSet();
        private readonly string dbFile;
        private readonly string reportPath;
        private readonly List<ReportNaviInfo> reports = new List<ReportNaviInfo>();
        private readonly ListBox lstReport = new ListBox { Dock = DockStyle.Left, Width = 220 };
        private readonly DataGridView dgvReport = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public FrmMain(string dbFile, string reportPath) : this(dbFile, reportPath, "02")
        {
        }

        public FrmMain(string dbFile, string reportPath, string supplierId)
        {
            this.dbFile = dbFile;
            this.reportPath = reportPath;
            dataSet.SupplierId = supplierId;
            Text = "清单报表";
            Controls.Add(dgvReport);
            Controls.Add(lstReport);
            lstReport.SelectedIndexChanged += (s, e) =>
            {
                ReportNaviInfo rni = lstReport.SelectedItem as ReportNaviInfo;
                dgvReport.DataSource = rni == null ? null : rni.Data;
            };
            lstReport.DisplayMember = "Name";
        }

        public void OpenDataBase()
        {
            dataSet.DBFile = dbFile;
            dataSet.OpenDatabase();
        }

        public void CloseDataBase()
        {
            dataSet.CloseDatabase();
        }

        /// <summary>清单数据库中是否有该供应商的工程项目</summary>
        public bool HasDataBase(string supplierId)
        {
            dataSet.SupplierId = supplierId;
            return dataSet.GetGChXMB().Rows.Count > 0;
        }

        /// <summary>按报表目录中的模板列出报表</summary>
        public void LoadReportNaviView()
        {
            reports.Clear();
            if (Directory.Exists(reportPath))
            {
                foreach (string file in Directory.GetFiles(reportPath, "*.frx").OrderBy(f => f))
                {
                    reports.Add(new ReportNaviInfo { Name = Path.GetFileNameWithoutExtension(file), FileName = file });
                }
            }
            if (reports.Count == 0)
            {
                // 报表目录中没有模板时：工程项目投标报价汇总表和分部分项工程和单价措施项目清单与计价表
                reports.Add(new ReportNaviInfo { Name = "工程项目投标报价汇总表" });
                reports.Add(new ReportNaviInfo { Name = "分部分项工程和单价措施项目清单与计价表" });
            }
            lstReport.DataSource = null;
            lstReport.DataSource = reports;
        }

        /// <summary>生成全部报表的数据</summary>
        public void BatchBuildReport()
        {
            foreach (ReportNaviInfo rni in reports)
            {
                StartReport?.Invoke(rni);
                rni.Data = rni.Name.Contains("汇总") ? dataSet.GetGChXMTBBJHZB() : BillItems();
            }
            if (lstReport.Items.Count > 0) lstReport.SelectedIndex = 0;
        }

        private DataTable BillItems()
        {
            DataTable result = null;
            string projectId = dataSet.GetGChXMID();
            foreach (DataRow single in dataSet.GetGChDXGC(projectId).Rows)
            {
                foreach (DataRow unit in dataSet.GetGChDWGC(single["CONSTRUCT_PROJECT_ID"].ToString()).Rows)
                {
                    DataTable items = dataSet.GetFBFXAndDJCShQDJJB(unit["CONSTRUCT_PROJECT_ID"].ToString());
                    if (result == null) result = items.Clone();
                    foreach (DataRow item in items.Rows) result.ImportRow(item);
                }
            }
            return result ?? new DataTable();
        }

        /// <summary>把生成的报表依次写入一个PDF文件</summary>
        public void ExportToPDF(string fileName)
        {
            Document doc = new Document();
            DocumentBuilder builder = new DocumentBuilder(doc);
            builder.Writeln(dataSet.GetGChXMMC());
            foreach (ReportNaviInfo rni in reports.Where(r => r.Data != null))
            {
                builder.Writeln(rni.Name);
                if (rni.Data.Columns.Count == 0) continue;
                builder.StartTable();
                foreach (DataColumn column in rni.Data.Columns)
                {
                    builder.InsertCell();
                    builder.Write(column.ColumnName);
                }
                builder.EndRow();
                foreach (DataRow row in rni.Data.Rows)
                {
                    foreach (object value in row.ItemArray)
                    {
                        builder.InsertCell();
                        builder.Write(value == null ? string.Empty : value.ToString());
                    }
                    builder.EndRow();
                }
                builder.EndTable();
            }
            doc.Save(fileName, SaveFormat.Pdf);
        }
    }
}
