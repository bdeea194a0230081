/*
 * Shows one image file in a panel that callers get through MainControl. Each LoadFile disposes
 * whatever the panel held, then adds a new PictureBox at the top-left, sized to the image and
 * showing it unscaled. CloseFile empties the panel again. Init subscribes an empty handler to the
 * class's own SizeChange event. Any failure is logged and reported as false.
 */
using System.Windows.Forms;
using System.Drawing;
using Comm.Library.Log;
using WELRITEC.FileViewer.Interface;
using System;
namespace WELRITEC.FileViewer.Controller
{
    /// <summary>
    /// 图片控制器
    /// </summary>
    public class PictureController:IFileViewerInterface
    {
        public event SizeChangeHandle SizeChange;

        #region IFileViewerInterface 成员

        /// <summary>
        /// Created with the controller; MainControl recreates it only if it has been set to null.
        /// </summary>
        private Panel pnlShow = new Panel();

        public Control MainControl
        {
            get
            {

                if (this.pnlShow == null)
                {
                    pnlShow = new Panel();
                }
                return pnlShow;
            }
        }

        public bool Init()
        {
            // Removing before adding keeps a single subscription across repeated Init calls.
            this.SizeChange -= new SizeChangeHandle(this.PictureController_SizeChange);
            this.SizeChange += new SizeChangeHandle(this.PictureController_SizeChange);
            return true;
        }

        private void PictureController_SizeChange(System.Drawing.Size size)
        {
        }

        public bool LoadFile(string filePath, ref string info)
        {
            try
            {
                PictureBox pb = new PictureBox();

                // Only one picture is shown at a time; earlier picture boxes are removed and
                // disposed.
                Control[] oldControls = new Control[pnlShow.Controls.Count];
                // The old controls are copied into an array before Clear, so they can still be
                // disposed after the live collection is emptied.
                pnlShow.Controls.CopyTo(oldControls, 0);
                pnlShow.Controls.Clear();
                foreach (Control oldControl in oldControls)
                {
                    oldControl.Dispose();
                }

                pb.SizeMode = PictureBoxSizeMode.Normal;

                // Setting Parent adds the box to the panel's controls.
                pb.Parent = pnlShow;
                // ImageLocation makes the box load and show the picture itself; the Image below is
                // read only for its size and is disposed right after.
                pb.ImageLocation = filePath;

                using (Image image = Image.FromFile(filePath))
                {
                    // An 800x600 image gives an 800x600 box, and Normal size mode draws the
                    // picture unscaled from the box's top-left.
                    pb.Size = image.Size;
                }
                pb.Location = new Point(0, 0);

                pb.BringToFront();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("加载图片失败", ex);
                return false;
            }
            return true;
        }
        #endregion

        internal bool CloseFile()
        {
            try
            {
                // A single remaining control is cast to PictureBox and disposed; with more than
                // one, Clear only removes them.
                if (pnlShow.Controls.Count == 1)
                {
                    var pb = pnlShow.Controls[0] as PictureBox;
                    pb.Dispose();
                    pb = null;
                }
                pnlShow.Controls.Clear();

                return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("关闭图片失败", e);
                return false;
            }
        }
    }
}
