/*
 * Shows one image in a fixed-size borderless dialog with wheel zoom and drag-to-move. Load opens
 * the file, picks Center or Zoom layout and hooks the wheel handler; the wheel then resizes
 * picShow and recenters it inside panelShow, falling back to a 900x610 box at (14,14) when shrunk
 * below that. Left presses on the header panel, and on the picture once it has been enlarged, are
 * passed to Windows so the form can be moved. The image is disposed when the form closes.
 */
using Comm.Controls.VCL;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;



namespace WELRITEC.BidOpeningObjection.View.controls
{
    public partial class PictureBrowseFrm : Form
    {
        //需要的系统外API
        #region api
        [DllImport("user32.dll")]
        public static extern void ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern void SendMessage(int hwnd, int wMsg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        #endregion
        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        string strImagePath = "";
        int imgWidth = 0, imgHeight = 0;
        /// <summary>
        /// picX/picY match picShow's designer location; picWidth/picHeight keep the last size
        /// computed by a zoom step and start at 0, which picShow_MouseDown relies on.
        /// </summary>
        int picX = 14, picY = 14, picWidth = 0, picHeight = 0;
        string strFileName = "浏览图片";

        public PictureBrowseFrm(string strPath, string fileName)
        {
            InitializeComponent();
            strImagePath = strPath;
            strFileName = fileName;
        }
        private void PictureBrowseFrm_Load(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(strImagePath))
            {
                // Image.FromFile keeps the file locked until the image is disposed; it is
                // disposed when the form closes.
                Image img = Image.FromFile(strImagePath);
                imgWidth = img.Width;
                imgHeight = img.Height;
                // Center is chosen only when picShow is larger than the image in both dimensions;
                // e.g. an 800x600 image in the 912x621 box is shown unscaled, while a 1000x600
                // image is zoomed to fit with its aspect ratio kept.
                if (picShow.Height > imgHeight && picShow.Width > imgWidth)//设置图片的缩放方式
                {
                    picShow.BackgroundImageLayout = ImageLayout.Center;
                    picShow.BackgroundImage = img;//浏览图片
                }
                else
                {
                    picShow.BackgroundImageLayout = ImageLayout.Zoom;
                    picShow.BackgroundImage = img;
                }
                picShow.MouseWheel += new MouseEventHandler(picShow_MouseWheel);//绑定滚轮事件
                if (!string.IsNullOrEmpty(strFileName))
                {
                    labPicName.Text = strFileName;
                }
            }
            else//文件不存在
            {
                MessageBox.Show("该图片不存在");
                // Setting DialogResult on a modal form closes it, so a missing file ends the
                // dialog right after the message.
                this.DialogResult = DialogResult.Cancel;
            }           
        }

        /// <summary>
        /// 滚轮绑定控件，实现图片缩放
        /// （1）向前滚动放大
        /// （2）向后滚动缩小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void picShow_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)//放大
            {
                // One wheel notch usually gives Delta 120, so 912x621 becomes 1032x741 and is
                // placed at ((938-1032)/2, (647-741)/2) = (-47,-47) in a 938x647 panel; growth
                // happens only while the current box is no larger than the image in at least one
                // dimension.
                picWidth = picShow.Width + e.Delta;
                picHeight = picShow.Height + e.Delta;
                if (picShow.Height <= imgHeight || picShow.Width <= imgWidth)//若图片原始大小比窗口还小，图片不会放大
                {
                    picShow.Width = picWidth;
                    picShow.Height = picHeight;
                    //img的位置需要不断改变
                    picShow.Location = new Point((panelShow.Width - picShow.Width) / 2, (panelShow.Height - picShow.Height) / 2);
                }
            }
            else if (e.Delta < 0)//缩小
            {
                picWidth = picShow.Width + e.Delta;
                picHeight = picShow.Height + e.Delta;
                //默认picture的大小是原图比例的缩小
                if (picWidth <= 900 || picHeight <= 610)//当图片缩小到原始比例（如果图片缩小后比原始比例还小，则图片大小无变化）
                {
                    picShow.Height = 610;
                    picShow.Width = 900;
                    picX = 14; picY = 14;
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

        //在图片上点击鼠标左键控制窗口拖动
        private void picShow_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Because picWidth/picHeight start at 0, a press on the picture does nothing until
                // a zoom step has computed a size above 900x610.
                if (picWidth > 900 || picHeight > 610)
                {
                    ReleaseCapture();
                    SendMessage((int)picShow.Handle, 0XA1, HTCAPTION, 0);
                }
            }
        }

        //放大按钮
        private void picFD_Click(object sender, EventArgs e)
        {
            // Grows by 10 pixels per click only while the box is smaller than the image in both
            // dimensions; the location is left unchanged.
            if (picShow.Height < imgHeight && picShow.Width < imgWidth)
            {
                picWidth = picShow.Width + 10;
                picHeight = picShow.Height + 10;
                picShow.Size = new Size(picWidth, picHeight);
            }
        }

        //缩小按钮
        private void picSX_Click(object sender, EventArgs e)
        {
            picWidth = picShow.Width - 10;
            picHeight = picShow.Height - 10;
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

        //关闭图片浏览窗口
        private void labClose_Click(object sender, EventArgs e)
        {
            if (this.picShow.BackgroundImage != null)
            {
                this.picShow.BackgroundImage.Dispose();
            }

            // Setting DialogResult closes the modal form, which then runs OnFormClosed.
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // The image is detached from picShow before disposal, so the control no longer refers
            // to it.
            Image bg = this.picShow.BackgroundImage;
            if (bg != null)
            {
                this.picShow.BackgroundImage = null;
                bg.Dispose();
            }
        }

        private void labClose_MouseMove(object sender, MouseEventArgs e)
        {
            labClose.BackColor = Color.Red;
        }

        private void panelEx1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // Sends the move system command to the form itself, letting the user drag the
            // borderless window by the header panel.
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void labClose_MouseLeave(object sender, EventArgs e)
        {
            labClose.BackColor = Color.White;
        }
    }
}
