using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BillProject.DAL;
using WELRITEC.BillProject.DataModel;
using ExcelHelper = WELRITEC.Bill.HB.DBUtility.ExcelHelper;

namespace WELRITEC.BillProject.Froms
{
    /// <summary>
    /// 导入清单数据错误：列出未通过检查的清单行；“忽略”继续（保存前的检查），“关闭”返回
    /// </summary>
    public class BillErrorForm : Form
    {
        private readonly Label lblErrorCount = new Label { Dock = DockStyle.Top, Height = 30, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        private readonly ListView lvErrors = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        /// <summary>
        /// 打开时列出HB清单上次导入分析中的错误行
        /// </summary>
        public BillErrorForm()
        {
            Text = "导入清单数据错误";
            Width = 800;
            Height = 500;
            lvErrors.Columns.Add("Excel清单序号", 150);
            lvErrors.Columns.Add("错误内容", 600);
            Button btnIgnore = new Button { Text = "忽略", DialogResult = DialogResult.Ignore };
            Button btnClose = new Button { Text = "关闭", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(btnClose);
            buttons.Controls.Add(btnIgnore);
            Controls.Add(lvErrors);
            Controls.Add(lblErrorCount);
            Controls.Add(buttons);
            CancelButton = btnClose;
            LoadOlView(ExcelHelper.mrList);
        }

        /// <summary>
        /// 列出导入助手的匹配错误
        /// </summary>
        public void LoadOlView(IExcelHelper excelHelper)
        {
            LoadOlView(excelHelper.MatchErrorList);
        }

        /// <summary>
        /// 列出错误行
        /// </summary>
        public void LoadOlView(List<MatchResult> errorList)
        {
            errorList = errorList ?? new List<MatchResult>();
            lblErrorCount.Text = string.Format("   发现 {0} 条错误数据，请确保导入数据的正确", errorList.Count);
            lvErrors.Items.Clear();
            foreach (MatchResult error in errorList)
            {
                lvErrors.Items.Add(new ListViewItem(new[] { error.Disp, error.Content }));
            }
        }
    }
}
