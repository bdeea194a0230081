/*
 * Shows a single image file in a fixed-size skinned dialog that can be zoomed with the mouse wheel
 * and dragged. The constructor only stores the path and title; Load reads the file into picShow's
 * background image and attaches the wheel handler, so zooming works only after a successful load.
 * The wheel and the +/- 10 click handlers resize picShow and record the new size in
 * picWidth/picHeight, which picShow_MouseDown reads to decide whether dragging is allowed. Closing
 * disposes the loaded image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SkinForm.FormUI;
using System.Runtime.InteropServices;

namespace WELRITEC.BidLibrary.View.controls
{
    public partial class PictureBrowseFrm : FrmSkin
    {
        public PictureBrowseFrm(string strPath, string fileName)
        {
            InitializeComponent();
            strImagePath = strPath;
            strFileName = fileName;
        }

        string strImagePath = "";
        int imgWidth = 0;
        int imgHeight = 0;
        /// <summary>
        /// picX and picY match picShow's designer location and are the position restored when
        /// zooming out hits the 900x610 floor.
        /// </summary>
        int picX = 14;
        int picY = 14;
        /// <summary>
        /// Both start at 0, so dragging stays disabled until a zoom step writes a size above
        /// 900x610.
        /// </summary>
        int picWidth = 0;
        int picHeight = 0;
        string strFileName = "浏览图片";

        private void PictureBrowseFrm_Load(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(strImagePath))
            {
                Image imge = Image.FromFile(strImagePath);
                imgWidth = imge.Width;
                imgHeight = imge.Height;

                // An image smaller than the box in both dimensions is shown at its own size,
                // centred; otherwise Zoom scales it to fit while keeping its aspect ratio.
                if (picShow.Height > imgHeight && picShow.Width > imgWidth)
                {
                    picShow.BackgroundImageLayout = ImageLayout.Center;//设置布局
                    picShow.BackgroundImage = imge;
                }
                else
                {
                    picShow.BackgroundImageLayout = ImageLayout.Zoom;//设置布局
                    picShow.BackgroundImage = imge;
                }
                picShow.MouseWheel += new MouseEventHandler(picShow_MouseWheel);//鼠标滚动事件

                if (!string.IsNullOrEmpty(strFileName))
                {
                    this.Text = strFileName;
                }
            }
            else
            {
                // Setting DialogResult closes the form when it is shown modally, so a missing file
                // ends the dialog right after the message.
                MessageBox.Show("该图片不存在");
                this.DialogResult = DialogResult.Cancel;
            }

        }

        private void picShow_MouseWheel(object sender, MouseEventArgs e)
        {
            //上滚鼠标
            if (e.Delta > 0)
            {
                // Wheel deltas are added to both width and height, so one notch of 120 on a
                // 912x621 box gives 1032x741.
                picWidth = picShow.Width + e.Delta;
                picHeight = picShow.Height + e.Delta;
                //如果不大于最初图像的高和宽
                if (!(picShow.Height > imgHeight && picShow.Width > imgWidth))
                {
                    picShow.Width = picWidth;
                    picShow.Height = picHeight;
                    // Re-centres inside panelShow, which gives negative offsets when the box is
                    // larger: (936-1032)/2 = -48 and (663-741)/2 = -39.
                    picShow.Location = new Point((panelShow.Width - picShow.Width) / 2, (panelShow.Height - picShow.Height) / 2);
                }
            }
            //下滚鼠标
            else if (e.Delta < 0)
            {
                picWidth = picShow.Width + e.Delta;
                picHeight = picShow.Height + e.Delta;
                // Either dimension reaching the floor resets both to 900x610 at the fixed (14,14)
                // origin rather than centring.
                if (picWidth <= 900 || picHeight <= 610)
                {
                    picShow.Height = 610;
                    picShow.Width = 900;
                    picX = 14;
                    picY = 14;
                    picShow.Location = new Point(picX, picY);
                }
                else
                {
                    picShow.Width = picWidth;
                    picShow.Height = picHeight;
                    picShow.Location = new Point((panelShow.Width - picShow.Width) / 2, (panelShow.Height - picShow.Height) / 2);
                }
            }
        }

        #region 鼠标拖动图片和图片自由缩放
        [DllImport("user32.dll")]
        public static extern void ReleaseCapture();//引用API函数

        /// <summary>
        /// Two SendMessage overloads: this int-handle one returns nothing, the IntPtr one below
        /// returns bool; the form-drag handlers use the IntPtr overload.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern void SendMessage(int hwnd, int wMsg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        public const int WM_SYSCOMMAND = 0x0112; //系统命令消息
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        private void picShow_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                //图形大于窗口时才可以拖动
                if (picWidth > 900 || picHeight > 610)
                {
                    // Capture is released first so the message sent next can take over the mouse
                    // press.
                    ReleaseCapture();//释放捕获
                    SendMessage((int)picShow.Handle, 0xA1, HTCAPTION, 0);
                }
            }
        }
        #endregion

        /// <summary>
        /// 放大
        /// </summary>
        private void picFD_Click(object sender, EventArgs e)
        {
            // Grows by 10 pixels only while the box is smaller than the image in both dimensions,
            // and keeps the current location.
            if (picShow.Height < imgHeight && picShow.Width < imgWidth)
            {
                picWidth = picShow.Width + 10;
                picHeight = picShow.Height + 10;
                picShow.Size = new System.Drawing.Size(picWidth, picHeight);
            }
        }

        /// <summary>
        /// 缩小
        /// </summary>
        private void picSX_Click(object sender, EventArgs e)
        {
            picWidth = picShow.Width - 10;
            picHeight = picShow.Height - 10;
            // Same 900x610 floor as wheel zoom-out, but the location is left unchanged.
            if (picWidth <= 900 || picHeight <= 610)
            {
                picShow.Height = 610;
                picShow.Width = 900;
            }
            else
            {
                picShow.Height = picHeight;
                picShow.Width = picWidth;
            }
        }

        //关闭
        private void labClose_Click(object sender, EventArgs e)
        {
            // The background image came from Image.FromFile, so it is disposed here before the
            // dialog is cancelled.
            if (picShow.BackgroundImage != null)
                picShow.BackgroundImage.Dispose();
            this.DialogResult = DialogResult.Cancel;
        }
        //窗体拖动事件
        private void panelEx1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // SC_MOVE + HTCAPTION through WM_SYSCOMMAND starts a window move of the whole form
            // from this panel.
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        //头部FORM拖动
        //标题拖动事件
        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void PictureBrowseFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disposes the image on every close path, including the title-bar close button.
            if (picShow.BackgroundImage != null)
                picShow.BackgroundImage.Dispose();
        }
    }
}
