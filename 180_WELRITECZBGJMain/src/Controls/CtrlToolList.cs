using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BaseModel;

namespace WELRITEC.ZBGJMain.Controls
{
    /// <summary>
    /// 常用工具（首页与工具箱）：Tools.xml 中的工具（主窗口 FrmMainHN 读取的同一份），单击从程序目录启动工具
    /// </summary>
    public class CtrlToolList : UserControl
    {
        private readonly Label lblTitle = new Label();
        private readonly FlowLayoutPanel flpTools = new FlowLayoutPanel();

        public CtrlToolList()
        {
            BackColor = Color.White;
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Height = 40;
            lblTitle.Padding = new Padding(24, 0, 0, 0);
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblTitle.Font = new Font("Microsoft YaHei", 14F, FontStyle.Bold, GraphicsUnit.Pixel, 134);
            lblTitle.ForeColor = Color.FromArgb(51, 51, 51);
            lblTitle.Text = "常用工具";
            flpTools.Dock = DockStyle.Fill;
            flpTools.AutoScroll = true;
            Controls.Add(flpTools);
            Controls.Add(lblTitle);
            try
            {
                FrmMainHN.LoadTools();
                foreach (ZBGJToolModel tool in FrmMainHN.toolList)
                {
                    CtrlToolsItem item = new CtrlToolsItem(tool);
                    item.Tag = tool;
                    item.Name = tool.ToolName;
                    item.Cursor = Cursors.Hand;
                    item.ToolsItemMouseClick += ToolsItem_MouseClick;
                    flpTools.Controls.Add(item);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("加载工具出错！", ex);
            }
        }

        private void ToolsItem_MouseClick(object sender, MouseEventArgs e)
        {
            ZBGJToolModel tool = ((Control)sender).Tag as ZBGJToolModel;
            try
            {
                Process.Start(Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStarupPath(), tool.ToolPath, tool.ToolFile));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
    }
}
