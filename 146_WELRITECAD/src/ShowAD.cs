/*
 * Places a zoomed picture box on a host control and cycles advertisement images through it, each
 * for its own number of seconds, and a click opens the current ad's web link. The constructor
 * reads ad\adMainForm.xml from the application folder into a DataSet. It turns each row of the
 * "ad" table into an image, a link and a display time, and only then starts a background thread
 * that loops over that list forever. The thread swaps the image and link on the UI thread through
 * Invoke. The link is kept in the picture box Tag, where the mouse and click handlers read it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Drawing;
using System.Diagnostics;
using System.IO;

namespace WELRITEC.AD
{
    public class ShowAD
    {
        DataSet DataS;
        PictureBox _pictureBox = new PictureBox();
        Control _control = new Control();
        /// <summary>
        /// One ad ready to show: the seconds it stays on screen, the loaded image, and the link
        /// that goes into Tag.
        /// </summary>
        class TimeAndAD
        {
            public int _showtime;
            public Image _image;
            public string _url;
        }
        List<TimeAndAD> ListTimeAndAD = new List<TimeAndAD>();
        /// <summary>
        /// Fixed location of the ad list, next to the executable; ReadxmlFile reads this path.
        /// </summary>
        static string strPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "ad\\adMainForm.xml";
        public ShowAD(int Loction_X, int Loction_Y, int ControlWidth, int ControlHeight, Control OControl)
        { 
            // Anchoring to the top and right keeps the box at the same distance from the host's
            // right edge when the host is resized.
            _pictureBox.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            _pictureBox.Location = new System.Drawing.Point(Loction_X, Loction_Y);
            _pictureBox.Name = "_pictureBox";
            _pictureBox.Size = new System.Drawing.Size(ControlWidth, ControlHeight);
            _pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            _pictureBox.TabIndex = 0;
            _pictureBox.TabStop = false;
            _pictureBox.Click += new EventHandler(_pictureBox_Click);
            _pictureBox.MouseEnter += new EventHandler(_pictureBox_MouseEnter);
            //_control設置爲父控件
            _control = OControl;
            _control.Controls.Add(_pictureBox);
            //讀取本地xml文件
            ReadxmlFile(strPath);
            // The list is fully built before the thread starts, so it does not change while the
            // thread enumerates it with foreach.
            GetADFromDataSet();
            Thread thread = new Thread(new ThreadStart(ThreadGetad));
            // A background thread does not keep the process alive once the forms close.
            thread.IsBackground = true;
            thread.Start();
        }

        private void _pictureBox_MouseEnter(object sender, EventArgs e)
        {
            // Tag and its text are checked here. The hand cursor appears whenever
            // an ad with a link is shown.
            if (_pictureBox.Tag != null && _pictureBox.Tag.ToString() != "")
            {
                _pictureBox.Cursor = Cursors.Hand;
            }
            else
            {
                _pictureBox.Cursor = Cursors.Default;
            }
        }

        private void _pictureBox_Click(object sender, EventArgs e)
        {
            // Only an absolute http or https link is opened; an empty Tag or any other text does
            // nothing on click.
            if (_pictureBox.Tag != null && _pictureBox.Tag.ToString() != null)
            {
                string url = _pictureBox.Tag.ToString();
                if (IsWebLink(url))
                {
                    // Hands the link to the shell, which normally opens it in the default browser.
                    Process.Start(url);
                }
            }
        }

        private static bool IsWebLink(string url)
        {
            Uri uri;
            // A relative text, such as a bare host name, fails TryCreate with UriKind.Absolute and
            // returns false.
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
        /// <summary>
        /// 從本地Xml中獲取數據
        /// </summary>
        private void GetADFromDataSet()
        {
            try
            {
                // Column 0 holds the image path, column 1 the seconds to show and column 2 the
                // click link. For example, "$appPath$\ad\1.jpg" loses its "$appPath$\" prefix and
                // becomes ApplicationBase + "ad\1.jpg". A missing image file, a bad number, an
                // absent table, or DataS left null stops the whole load. That failure comes out as
                // a new Exception that carries only the original message.
                for (int i = 0; i < DataS.Tables["ad"].Rows.Count; i++)
                {
                    string path = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase +
                    DataS.Tables["ad"].Rows[i][0].ToString().Replace("$appPath$\\", "").ToString();
                    ListTimeAndAD.Add(new TimeAndAD()
                    {
                        _showtime = Convert.ToInt32(DataS.Tables["ad"].Rows[i][1]),
                        _image = Image.FromFile(path),
                        _url = DataS.Tables["ad"].Rows[i][2].ToString()
                    });
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 線程中輪流顯示廣告
        /// </summary>
        private void ThreadGetad()
        {
            try
            {
                while (true)
                {
                    foreach (TimeAndAD item in ListTimeAndAD)
                    {
                        MethodInvoker method = null;
                        // Invoke needs a window handle, so until the host has one the item is
                        // passed over without being shown.
                        if (_control.IsHandleCreated)
                        {

                            // Control properties must be set on the thread that owns the handle,
                            // so the swap runs there. The Sleep stays on this thread, which keeps
                            // the UI responsive.
                            _control.Invoke(method = new MethodInvoker(delegate()
                            {
                                _pictureBox.Image = item._image;
                                _pictureBox.Tag = item._url;
                            }));
                            Thread.Sleep(item._showtime*1000);
                        }
                    }
                }
            }
            catch (ObjectDisposedException)
            {
                // The host control is gone; the rotation ends.
                return;
            }
            catch (InvalidOperationException)
            {
                // The host handle was destroyed; the rotation ends.
                return;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region 讀取本地xml文件
        /// <summary>
        /// 讀取xml文件中的內容
        /// </summary>
        /// <param name="filePath">文件路徑及名稱</param>
        private void ReadxmlFile(string filePath)
        {
            // When the file is absent, DataS stays null and nothing is thrown here.
            FileInfo fi = new FileInfo(strPath);
            try
            {
                if (fi.Exists)
                {
                    DataS = new System.Data.DataSet();
                    DataS.ReadXml(strPath);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        #region 通過Get方法獲取圖片
        /// <summary>
        /// 通過互聯網圖片地址獲取圖片資源
        /// </summary>
        /// <param name="url">圖片地址URL</param>
        /// <returns></returns>
        public Bitmap GetADSFromInternet(string url)
        {
            HttpWebRequest http = null;
            Stream stream = null;
            Image img = null;
            Bitmap bmp = null;
            try
            {
                // The download is copied into a new Bitmap and the decoded image is released. An
                // Image read with FromStream needs its stream to stay open, and the copy stays
                // valid after the finally block disposes the stream. Abort releases the request,
                // and any failure is rethrown as a plain Exception with the original message.
                http = (HttpWebRequest)WebRequest.Create(url);
                //http上接收圖像
                stream = ((HttpWebResponse)http.GetResponse()).GetResponseStream();
                img = Image.FromStream(stream);
                bmp = new Bitmap(img);//位圖對象初始化
                img.Dispose();//釋放對象
                return bmp;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                if (http != null)
                {
                    http.Abort();
                }
                if (stream != null)
                {
                    stream.Dispose();
                }
            }
        }
        #endregion
    }
}
