using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Comm.Library.XML;
using WELRITEC.BillProject.DataModel;
using WELRITEC.EngineeringBill.Common;

namespace WELRITEC.EngineeringBill.Views
{
    /// <summary>
    /// 导入检查的配置：项目的 ExcelModel.xml 中各表（工作表、写入的表、数据起始行、是否必需）
    /// </summary>
    public class FrmConfigCheckData : Form
    {
        public FrmConfigCheckData()
        {
            Text = "导入检查设置";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(520, 300);

            ListView lvTables = new ListView() { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            lvTables.Columns.Add("工作表", 160);
            lvTables.Columns.Add("数据表", 160);
            lvTables.Columns.Add("起始行", 80);
            lvTables.Columns.Add("必需", 80);
            string configFile = Path.Combine(Consts.EditPath ?? string.Empty, "ExcelModel.xml");
            if (File.Exists(configFile))
            {
                List<ExcelData> excelDataList = XmlSerializerHelper.DeserializerFromFile<List<ExcelData>>(configFile, "Data") ?? new List<ExcelData>();
                foreach (ExcelData excelData in excelDataList)
                {
                    lvTables.Items.Add(new ListViewItem(new string[] { excelData.SheetName, excelData.TableName, excelData.StartRow.ToString(), excelData.IsMust ? "是" : "否" }));
                }
            }
            Controls.Add(lvTables);
        }
    }
}
