using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SkinForm.FormUI;
using WELRITEC.BaseLibrary;
using WELRITEC.MainV3.Controls;

namespace WELRITEC.MainV3.SettingMenu
{
    /// <summary>
    /// 启动时选择工作目录：列出所有历史工作目录（CtrlWorkPath），点“使用”的目录成为工作目录并记下已选择；
    /// 不选而关闭窗口得到 Cancel，程序随之退出。
    /// </summary>
    public class FrmSelectWorkPath : FrmSkin
    {
        private Label lblTitle;
        private FlowLayoutPanel pnlPaths;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="allPath">所有历史工作目录，第一个是当前使用的目录</param>
        public FrmSelectWorkPath(List<string> allPath)
        {
            InitializeComponent();
            for (int i = 0; i < allPath.Count; i++)
            {
                CtrlWorkPath ctrlWorkPath = new CtrlWorkPath();
                ctrlWorkPath.WorkPathText = allPath[i];
                ctrlWorkPath.WorkPathUseTime = Directory.GetLastWriteTime(allPath[i]).ToString("yyyy-MM-dd HH:mm:ss");
                ctrlWorkPath.IsRecommend = i == 0;
                ctrlWorkPath.SetWorkPathEvent += SelectWorkPath;
                pnlPaths.Controls.Add(ctrlWorkPath);
            }
        }

        /// <summary>
        /// 使用选中的工作目录
        /// </summary>
        /// <param name="workPath">选中的工作目录</param>
        private void SelectWorkPath(string workPath)
        {
            SettingConfig config = SettingConfig.SystemConfigManager();
            config.SaveWorkPath(workPath);
            config.SaveChangedWorkPathToFile(workPath);
            config.SaveWorkPathIsSelected();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.pnlPaths = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new Padding(16, 0, 0, 0);
            this.lblTitle.Size = new Size(600, 40);
            this.lblTitle.Text = "检测到您有多个工作目录，请选择本次使用的工作目录：";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlPaths
            // 
            this.pnlPaths.AutoScroll = true;
            this.pnlPaths.BackColor = Color.White;
            this.pnlPaths.Dock = DockStyle.Fill;
            this.pnlPaths.FlowDirection = FlowDirection.TopDown;
            this.pnlPaths.Name = "pnlPaths";
            this.pnlPaths.Padding = new Padding(16, 0, 0, 0);
            this.pnlPaths.WrapContents = false;
            // 
            // FrmSelectWorkPath
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(600, 330);
            this.Controls.Add(this.pnlPaths);
            this.Controls.Add(this.lblTitle);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectWorkPath";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择工作目录";
            this.ResumeLayout(false);
        }
    }
}
