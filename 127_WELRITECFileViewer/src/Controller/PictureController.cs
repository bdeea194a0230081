/*
 * Shows one image file at its natural size in the top-left of a panel, replacing whatever the
 * panel held before. LoadFile returns false only when building the picture box or reading the
 * image throws. CloseFile empties the panel again.
 */
using WELRITEC.FileViewer.Interface;
using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library.Log;

namespace WELRITEC.FileViewer.Controller
{
    /// <summary>
    /// 描述：图片显示
    /// </summary>
    public class PictureController : IFileViewerInterface
    {
        #region 实现 IFileViewerInterface

        private Panel pnlShow = new Panel();
        public Control MainControl
        {
            get
            {
                if (pnlShow == null)
                {
                    pnlShow = new Panel();
                }
                return pnlShow;
            }
        }
        public bool Init()
        {
            SizeChange -= PictureController_SizeChange;
            SizeChange += PictureController_SizeChange;
            return true;
        }

        public event SizeChangeHandle SizeChange;

        private void PictureController_SizeChange(Size size)
        {
        }

        public bool LoadFile(string filePath, ref string info)
        {
            //用户选中的文件绝对路径
            {
                try
                {
                    PictureBox pic = new System.Windows.Forms.PictureBox();
                    // Children are copied out first because Clear and Dispose both change
                    // pnlShow.Controls, which cannot change while it is being enumerated.
                    Control[] oldControls = new Control[pnlShow.Controls.Count];
                    pnlShow.Controls.CopyTo(oldControls, 0);
                    pnlShow.Controls.Clear();
                    foreach (Control oldControl in oldControls)
                    {
                        oldControl.Dispose();
                    }
                    // Normal mode draws the image unscaled from the top-left, so the box is sized
                    // to the image below.
                    pic.SizeMode = PictureBoxSizeMode.Normal;
                    pic.Parent = pnlShow;
                    // ImageLocation makes the box load the file itself. The Image.FromFile below
                    // only measures it and is disposed at once, releasing the file.
                    pic.ImageLocation = filePath;//设置PictureBox控件的图象的路径 
                    using (Image sizeImage = Image.FromFile(filePath))
                    {
                        pic.Size = sizeImage.Size;//设置PictureBox显示的图象尺寸 
                    }
                    pic.Location = new Point(0, 0);//设置PictureBox图象的位置 
                    pic.BringToFront();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("加载图片失败", ex);
                    return false;
                }
            }

            return true;
        }

        internal bool CloseFile()
        {
            try
            {
                // Only a single child is disposed. If it is not a PictureBox, the cast gives null,
                // and the exception from Dispose is logged and false returned.
                if (pnlShow.Controls.Count == 1)
                {
                    PictureBox pic = pnlShow.Controls[0] as PictureBox;
                    pic.Dispose();
                    pic = null;
                }
                pnlShow.Controls.Clear();
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("关闭图片失败", ex);
            }
            return false;

        }
        #endregion
    }
}
