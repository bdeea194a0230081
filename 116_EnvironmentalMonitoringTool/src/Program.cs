using System;
using System.Windows.Forms;

namespace EnvironmentalMonitoringTool
{
    static class Program
    {
        /// <summary>
        /// 按文件名启动 EnvironmentalMonitoringTool.exe 时：打开环境检测窗口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMainNew());
        }
    }
}
