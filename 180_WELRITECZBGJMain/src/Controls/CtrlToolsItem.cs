using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using WELRITEC.ZBGJMain.Common;

namespace WELRITEC.ZBGJMain.Controls
{
    /// <summary>
    /// 主窗口工具区的一个工具（Tools.xml的一项）：图标（程序图片目录下ZBGJMain子目录中的icon文件）与名称，
    /// 单击引发ToolsItemMouseClick
    /// </summary>
    public class CtrlToolsItem : UserControl
    {
        private readonly PictureBox picIcon = new PictureBox();
        private readonly Label lblName = new Label();

        /// <summary>
        /// 单击工具
        /// </summary>
        public event MouseEventHandler ToolsItemMouseClick;

        public CtrlToolsItem(ZBGJToolModel toolInfo)
        {
            Size = new Size(180, 130);
            picIcon.SetBounds(58, 8, 64, 64);
            picIcon.SizeMode = PictureBoxSizeMode.StretchImage;
            string iconFile = Path.Combine(Consts.ImageResourcePath, toolInfo.ToolIcon ?? "");
            // Read through the file API (the image folder's path holds a backslash, which MONO_IOMAP maps for it only).
            if (File.Exists(iconFile))
                picIcon.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(iconFile)));
            lblName.SetBounds(0, 80, 180, 40);
            lblName.TextAlign = ContentAlignment.TopCenter;
            lblName.Text = toolInfo.ToolName;
            Controls.Add(picIcon);
            Controls.Add(lblName);
            // The pressed part gives up the pointer first (under Mono it takes every click on the screen): the main window waits in the click.
            foreach (Control c in new Control[] { this, picIcon, lblName })
                c.MouseClick += (s, e) => { ((Control)s).Capture = false; OnToolsItemMouseClick(e); };
        }

        private void OnToolsItemMouseClick(MouseEventArgs e)
        {
            if (ToolsItemMouseClick != null)
                ToolsItemMouseClick(this, e);
        }
    }
}
