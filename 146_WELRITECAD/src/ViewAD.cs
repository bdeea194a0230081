/*
 * Shows rotating advertisement images in a zoomed picture box on a host control, and can open a
 * separate ad window at start-up. The ad list comes either from an ad service or from the local
 * ad\adMainForm.xml. The constructor fills ListTimeAndAD from the chosen source and starts a
 * background thread that loops over it forever, swapping the image and link on the UI thread. It
 * then reads ad\formShowAD.xml to decide whether to show FrmShowAD2 modally. The current link is
 * kept in the picture box Tag for the mouse and click handlers. Failures while loading single ads
 * or while rotating are swallowed, so a bad entry drops out or shows no image.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Drawing;
using System.Diagnostics;
using WELRITEC.ADService;
using System.IO;
using System.Xml;
using WELRITEC.ADService.Model;
using System.Net.Sockets;

namespace WELRITEC.AD
{
    public class ViewAD
    {
        #region 參數
        DataSet DataS;
        PictureBox _pictureBox = new PictureBox();
        Control _control = new Control();

        class TimeAndAD
        {
            public int _showtime;
            public Image _image;
            public string _url;
        }
        /// <summary>
        /// Raw ads returned by the service; GetadandTime empties this list after converting it.
        /// </summary>
        List<WELRITEC.ADService.Model.AD> ListAD= null;

        /// <summary>
        /// Shared between the constructor and the rotation thread. It is filled before the thread
        /// starts and is not changed afterwards.
        /// </summary>
        List<TimeAndAD> ListTimeAndAD = new List<TimeAndAD>();

        IADservice _IADservice;

        /// <summary>
        /// Holds the isShow switch for the start-up ad window. The file must exist, because
        /// XmlDocument.Load throws otherwise and the exception leaves the constructor.
        /// </summary>
        string _formShowADXml = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "ad\\formShowAD.xml";
        static string strPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "ad\\adMainForm.xml";
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="Loction_X"></param>
        /// <param name="Loction_Y"></param>
        /// <param name="ControlWidth"></param>
        /// <param name="ControlHeight"></param>
        /// <param name="OControl"></param>
        /// <param name="dataSourceServer"></param>
        public ViewAD(int Loction_X,int Loction_Y,int ControlWidth,int ControlHeight,Control OControl,bool dataSourceServer)
        {
            _pictureBox.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            _pictureBox.Location = new System.Drawing.Point(Loction_X, Loction_Y);
            _pictureBox.Name = "_pictureBox";
            _pictureBox.Size = new System.Drawing.Size(ControlWidth, ControlHeight);
            _pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            _pictureBox.TabIndex = 0;
            _pictureBox.TabStop = false;
            _pictureBox.Click += new EventHandler(_pictureBox_Click);
            _pictureBox.MouseEnter += new EventHandler(_pictureBox_MouseEnter);
            _control = OControl;
            _control.Controls.Add(_pictureBox);
            // true takes the ads from the service, false from the local XML file.
            if (dataSourceServer)
            {
                _IADservice = ADServiceFactory.GetADService();
                // With no service the list stays empty and no rotation thread starts, so the box
                // shows nothing.
                if (_IADservice != null)
                {
                    string cs = "";
                    ListAD = _IADservice.GetadMainForm("", "", "",ref cs);
                    // GetadandTime appends to the ListTimeAndAD field and returns that same list,
                    // so this assignment keeps the field pointing at the filled list.
                    ListTimeAndAD = GetadandTime(ListAD);
                   
                    Thread thread = new Thread(new ThreadStart(ThreadGetad));
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            else
            {
                //讀取本地xml文件
                ReadxmlFile(strPath);
                GetADFromDataSet();
                Thread thread = new Thread(new ThreadStart(ThreadGetad));
                thread.IsBackground = true;
                thread.Start();
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(_formShowADXml);
            XmlNode xn = xmldoc.SelectSingleNode("root");
            XmlNodeList xl = xn.ChildNodes;
            bool isShow = false;
            if (xl != null)
            {
                // Only the first isShow child of root counts, and its text is compared
                // case-insensitively. "True" or "TRUE" turns the window on, while any other text,
                // or no such node, leaves it off.
                foreach (XmlNode n in xl)
                {
                    if (n.Name == "isShow")
                    {
                        if (n.InnerText.ToLower() == "true")
                        {
                            isShow = true;
                            break;
                        }
                        else
                        {
                            break;
                        }
                    }

                }
            }
            if (isShow)
            {
                FrmShowAD2 frm = new FrmShowAD2();
                // ShowDialog blocks, so the constructor returns only after the ad window is
                // closed; OControl is its owner.
                frm.ShowDialog(OControl);
            }
        }

        private void _pictureBox_MouseEnter(object sender, EventArgs e)
        {
            // Tag holds the current ad's link. An ad with an empty or null link gets the default
            // cursor.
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
            // Nothing opens unless Tag holds an absolute http or https address.
            if (_pictureBox.Tag != null && _pictureBox.Tag.ToString() != null)
            {
                string url = _pictureBox.Tag.ToString();
                if (IsWebLink(url))
                {
                    Process.Start(url);
                }
            }
        }

        private static bool IsWebLink(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
        #endregion

        #region 私有函數
        /// <summary>
        /// 從本地Xml中獲取數據
        /// </summary>
        private void GetADFromDataSet()
        {
            // If the local file was missing, DataS is null, and this outer catch leaves the list
            // empty without an error.
            try
            {
                for (int i = 0; i < DataS.Tables["ad"].Rows.Count; i++)
                {
                    // A row whose file, URL or show time fails is dropped, and the remaining rows
                    // still load.
                    try
                    {
                    // A path with the $appPath$ marker is a local file under the application
                    // folder; for example, "$appPath$\ad\2.png" becomes ApplicationBase +
                    // "ad\2.png". Any other value is treated as an image URL and downloaded. A
                    // failed download gives a null image, which shows as an empty box.
                    if (DataS.Tables["ad"].Rows[i][0].ToString().Contains("$appPath$"))
                    {
                        string path = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + 
                            DataS.Tables["ad"].Rows[i][0].ToString().Replace("$appPath$\\","").ToString();
                        ListTimeAndAD.Add(new TimeAndAD()
                        {
                            _showtime = Convert.ToInt32(DataS.Tables["ad"].Rows[i][1]),
                            _image = Image.FromFile(path),
                            _url = DataS.Tables["ad"].Rows[i][2].ToString()
                        });
                    }
                    else
                    {
                        ListTimeAndAD.Add(new TimeAndAD()
                        {
                            _showtime = Convert.ToInt32(DataS.Tables["ad"].Rows[i][1]),
                            _image = GetADFromInternet(DataS.Tables["ad"].Rows[i][0].ToString()),
                            _url = DataS.Tables["ad"].Rows[i][2].ToString()
                        });
                    }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            { 
                
            }
        }

        /// <summary>
        /// 線程中輪流顯示廣告
        /// </summary>
        private void ThreadGetad()
        {
            // Any exception, such as one from Invoke after the host has been disposed, ends the
            // rotation silently.
            try
            {
                while (true)
                {
                    foreach (TimeAndAD item in ListTimeAndAD)
                    {
                        MethodInvoker method = null;
                        // Without a window handle Invoke cannot run, so the ad is passed over
                        // unshown.
                        if (_control.IsHandleCreated)
                        {

                            _control.Invoke(method = new MethodInvoker(delegate()
                            {
                                _pictureBox.Image = item._image;
                                _pictureBox.Tag = item._url;
                            }));
                            // Show time is in seconds, so a value of 10 keeps the ad up for 10000
                            // ms. After the last item, the while loop starts the foreach again
                            // from the first.
                            Thread.Sleep(item._showtime * 1000);
                        }
                    }
                }
             }
            catch (Exception)
            { 
            
            }
        }

        #endregion
        #region 讀取本地xml文件
        /// <summary>
        /// 讀取xml文件中的內容
        /// </summary>
        /// <param name="filePath">文件路徑及名稱</param>
        private void ReadxmlFile(string filePath)
        {
            // Reads the fixed strPath; a missing file leaves DataS null without an error.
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
        /// 將服務返回的廣告轉換爲圖片、鏈接及顯示時間
        /// </summary>
        /// <param name="ListAD">廣告列表</param>
        /// <returns></returns>
        List<TimeAndAD> GetadandTime(List<WELRITEC.ADService.Model.AD> ListAD)
        {
            try
            {
                // Each service ad supplies ImgUrl for the download, ClickUrl for the Tag, and
                // ShowTime in seconds. An exception in the loop, such as a ShowTime that does not
                // convert, is rethrown as a plain Exception with the original message. The finally
                // block clears ListAD in either case.
                foreach (WELRITEC.ADService.Model.AD item in ListAD)
                {
                    ListTimeAndAD.Add(new TimeAndAD()
                    {
                        _image = GetADFromInternet(item.ImgUrl),
                        _url = item.ClickUrl,
                        _showtime = Convert.ToInt32(item.ShowTime)
                    });
                }
                return ListTimeAndAD;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                if (ListAD != null)
                    ListAD.Clear();
            }
        }
        /// <summary>
        /// 通過互聯網圖片地址獲取圖片資源
        /// </summary>
        /// <param name="url">圖片地址URL</param>
        /// <returns></returns>
        public Bitmap GetADFromInternet(string url)
        {
            HttpWebRequest http = null;
            Stream stream = null;
            Image img = null;
            Bitmap bmp = null;
            try
            {
                // Failures here return null instead of throwing, so callers carry on with an empty
                // image. The decoded image is copied into a new Bitmap because an Image read from
                // a stream depends on that stream, which the finally block disposes. Abort then
                // releases the request.
                http = (HttpWebRequest)WebRequest.Create(url);
                //http上接收圖像
                stream = ((HttpWebResponse)http.GetResponse()).GetResponseStream();
                img = Image.FromStream(stream);
                bmp = new Bitmap(img);//位圖對象初始化
                img.Dispose();//釋放對象
                return bmp;
            }
            catch (Exception)
            {
                return null;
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
