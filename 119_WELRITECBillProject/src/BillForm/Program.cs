/*
 * Starts the bill form on a work folder from the first command-line argument; the folder gets a
 * trailing backslash and must hold every file IsWork lists before it is stored in
 * ProjectOperation.mdbWorkPath and passed twice to ProjectMainForm. With no argument, an error is
 * shown but the form still runs on the application's base directory.
 */
using BillForm.Component;
using System;
using System.Windows.Forms;

namespace BillForm
{
    static class Program
    {
        [STAThread]
        static void Main(string[] path)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string pathProject = string.Empty;
            if (path.Length >= 1)//如果传入参数，
            {
                pathProject = path[0];
                //检测path传入路径是否有“\”符号
                if (!pathProject.EndsWith(@"\", StringComparison.Ordinal))
                {
                    // IsWork joins folder and file names by plain concatenation, so "D:\work"
                    // becomes "D:\work\" and "D:\work\bill.mdb" is checked.
                    pathProject += @"\";
                }
                //检测传入路径是否有效
                if (!IsWork(pathProject))
                {
                    MessageBox.Show("缺少工作文件！");
                    Application.Exit();
                    // Returning ends Main before Application.Run, so no form opens.
                    return;
                }

                ProjectOperation.mdbWorkPath = pathProject;
                Application.Run(new ProjectMainForm(pathProject, pathProject));//传入正确的path
            }
            else
            {
                MessageBox.Show("传入的工作路径错误！");
                //用于测试
                pathProject = AppDomain.CurrentDomain.BaseDirectory;
                ProjectOperation.mdbWorkPath = pathProject;
                Application.Run(new ProjectMainForm(pathProject, pathProject));
            }
        }

        /// <summary>
        /// 检测提供路径下的文件是否存在
        /// </summary>
        static bool IsWork(string path)
        {
            string[] fileName = { "bill.mdb", "BillTable.xml", "ExcelModel.xml", "Material.xml", "Measure.xml", "OtherProject.xml", "ProjectConstruct.xml", "ProjectInformation.xml", "ProjectSummary.xml", "TreeViewInfo.xml", "TreeViewInfoAddNode.xml" };
            // Stays true only if all eleven files exist; the loop stops at the first missing one.
            bool b = true;
            foreach (string f in fileName)
            {
                var p = path + f;
                if (!System.IO.File.Exists(p))
                {
                    b = false;
                    break;
                }
            }
            return b;
        }
    }
}
