/*
 * Starts the Windows Forms application: it sets visual styles and text rendering, builds three
 * custom column definitions into a CustomTable, then runs the message loop with the main form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.ObjectListViewExColumnLoad.Model;
using WELRITEC.Order.BankFlow.View;

namespace WELRITEC.Order.BankFlow
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Both calls must come before any window is created, because
            // SetCompatibleTextRenderingDefault throws once a window exists.
            Application.SetCompatibleTextRenderingDefault(false);

            //1.自定义的列名，请上传时按顺序上传

            List<ColumnItem> customColumns = new List<ColumnItem>();
            customColumns.Add(new ColumnItem
            {
                ColIndex = 3,
                Title = "列名3",
                AspectName = "绑定数据名称",
                Width = 60
            });

            customColumns.Add(new ColumnItem
            {
                ColIndex = 4,
                Title = "列名4",
                AspectName = "绑定数据名称4",
                Width = 60
            });

            // This column has ColIndex 2 but is added third, so its list position differs from its
            // ColIndex.
            customColumns.Add(new ColumnItem
            {
                ColIndex = 2,
                Title = "列名2",
                AspectName = "绑定数据名称2",
                Width = 80
            });


            //2.自定义的表格信息
            CustomTable customTable = new CustomTable()
            {
                Columns = customColumns
            };

            // Run blocks this STA thread, pumping messages until FrmMain closes.
            Application.Run(new FrmMain());
        }
    }
}
