using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Controls.VCL;
using WELRITEC.BaseLibrary;

namespace WELRITEC.ZBGJMain.Controls
{
    /// <summary>
    /// 首页的帮助中心：操作手册、常见问题与问题反馈，打开帮助中心（FrmHelpCenter）所示的同一文件
    /// </summary>
    public class CtrlHelpCenter : UserControl
    {
        public CtrlHelpCenter()
        {
            BackColor = Color.White;
            FlowLayoutPanel flpLinks = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(24, 0, 0, 0) };
            string resPath = WELRITEC.BaseLibrary.Application.GetApplicationStartupRootResPath();
            flpLinks.Controls.Add(NewLink("操作手册", resPath + "\\Help\\OperationManual.html"));
            flpLinks.Controls.Add(NewLink("常见问题", resPath + "\\Help\\QuestionList.html"));
            flpLinks.Controls.Add(NewLink("问题反馈", Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath2(), "WELRITEC.ProblemFeedback.exe")));
            Label lblTitle = new Label { Dock = DockStyle.Top, Height = 40, Padding = new Padding(24, 0, 0, 0), TextAlign = ContentAlignment.MiddleLeft, Text = "帮助中心" };
            lblTitle.Font = new Font("Microsoft YaHei", 14F, FontStyle.Bold, GraphicsUnit.Pixel, 134);
            Controls.Add(flpLinks);
            Controls.Add(lblTitle);
        }

        private static LinkLabel NewLink(string text, string target)
        {
            LinkLabel link = new LinkLabel { Text = text, AutoSize = true, Margin = new Padding(0, 8, 0, 0), LinkBehavior = LinkBehavior.HoverUnderline };
            link.LinkClicked += (sender, e) =>
            {
                try
                {
                    Process.Start(target);
                }
                catch (Exception ex)
                {
                    FrmMessage.Show(ex.Message);
                }
            };
            return link;
        }
    }
}
