/*
 * Embeds a rotating ad picture box in a host control and feeds it images for one screen position.
 * The constructor places the box and then reads the configured source type. It either starts a
 * background thread that fetches ads from the service and downloads every banner to the temp
 * folder, or one that reads local images listed in an XML file; any other type just hides the box.
 * Both paths fill ListTimeAndAD with an image, a link and a display time in seconds. GetAd then
 * creates one UI timer per entry, and each tick swaps that entry's image and link into the box.
 * Errors hide the box and are logged, and the box's tag drives both the hand cursor and the link
 * click.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using WELRITEC.ADService;
using WELRITEC.ADService.Model;
using WELRITEC.AD.Common;
using WELRITEC.BaseLibrary;
using System.IO;
using System.Drawing;
namespace WELRITEC.AD
{
    public class HomePageAD
    {
        IADservice _IADservice;
        PictureBox _pictureBox = new PictureBox();
        Control _control = new Control();
        List<ServiceADInfo> _ADInfoList = new List<ServiceADInfo>();
        List<ADImagesInfo> _ADImagesInfoList = new List<ADImagesInfo>();
        /// <summary>
        /// Holds every configured transfer so DownLodeFile can start them all in one pass after
        /// every handler is attached.
        /// </summary>
        List<IDownloadFile> idownList = new List<IDownloadFile>();
        string _position = "";
        /// <summary>
        /// Finished downloads are counted here and compared with _NeedDownloadFileCount, the number
        /// of banners queued; the ads are built only when the two are equal.
        /// </summary>
        int _DownloadFileCount = 0;
        int _NeedDownloadFileCount = 0;
        string _adpath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "ad" + Path.DirectorySeparatorChar;
        List<TimeAndAD> ListTimeAndAD = new List<TimeAndAD>();
        /// <summary>
        /// Created fresh by each GetAd call, with one timer per entry.
        /// </summary>
        List<System.Windows.Forms.Timer> liT = null;
        public HomePageAD(int Loction_X, int Loction_Y, int ControlWidth, int ControlHeight, Control OControl, string position)
        {
            //图片展示
            _pictureBox.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));           
            _pictureBox.Location = new Point(Loction_X, Loction_Y);
            _pictureBox.Name = "_pictureBox";
            _pictureBox.Size = new Size(ControlWidth, ControlHeight);
            _pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            _pictureBox.TabIndex = 0;
            _pictureBox.TabStop = false;
            _pictureBox.Click += new EventHandler(_pictureBox_Click);
            _pictureBox.MouseEnter += new EventHandler(_pictureBox_MouseEnter);

            _control = OControl;
            // The box is added on the calling thread, so the constructor must run on the host
            // control's UI thread.
            _control.Controls.Add(_pictureBox);           
            //获取服数据源类型
            string _dataSourceType = SettingConfig.SystemConfigManager().GetADType();
            _position = position;
            // Type "00" loads from the service, "01" loads from the local XML file, and any other
            // value only hides the box.
            if (_dataSourceType == "00")
            {
                Thread thrd = new Thread(new ThreadStart(GetImgInfoByService));
                thrd.IsBackground = true;
                thrd.Start();
            }
            else if (_dataSourceType == "01")
            {
                Thread thrd = new Thread(new ThreadStart(GetImgInfoByXML));
                thrd.IsBackground = true;
                thrd.Start();
            }
            else
            {
                _pictureBox.Visible = false;
            }
        }

        /// <summary>
        /// 从服务器上获取图片信息
        /// </summary>
        private void GetImgInfoByService()
        {
            try
            {
                string lInfo = "";
                _ADInfoList = ADControl.ADControlManager().GetAdvertisementList(_position, "", ref lInfo);
                if (_ADInfoList != null && _ADInfoList.Count > 0)
                {
                    // Walks the list from the end, so downloads are queued in reverse order; each
                    // ad with a banner gets a temp-folder path and its own transfer object.
                    for (int i = _ADInfoList.Count - 1; i >= 0; i--)
                    {
                        if (_ADInfoList[i].BannerFile != null)
                        {
                            string savpath = Path.GetTempPath() + _ADInfoList[i].BannerFile.FileName;
                            _ADInfoList[i].filepath = savpath;
                            // The count is raised before any download starts, so the completion
                            // handler cannot reach the total early.
                            _NeedDownloadFileCount++;

                            IDownloadFile downfile = ADControl.ADControlManager().GetDownloadFileInf(_ADInfoList[i].BannerFile.FileToolsDownloadUrl, savpath);
                            downfile.commonFunctions.FileTransIsNewVersion = false;
                            downfile.FileTranOver -= new FileTranOver(downLoadReceipt_FileTranOver);
                            downfile.FileTransferException -= new FileTransferException(downLoadReceipt_FileTransferException);
                            downfile.FileTranOver += new FileTranOver(downLoadReceipt_FileTranOver);
                            downfile.FileTransferException += new FileTransferException(downLoadReceipt_FileTransferException);
                            idownList.Add(downfile);
                        }
                    }
                }
                // Downloads start on another thread even when nothing was queued; in that case no
                // completion fires and no timers are created.
                Thread thrd = new Thread(new ThreadStart(DownLodeFile));
                thrd.Start();
            }
            catch (Exception ex)
            {
                // The box can only be hidden on the UI thread, so this worker invokes the change
                // when needed.
                if (_control.InvokeRequired)
                    _control.Invoke(new MethodInvoker(() => _pictureBox.Visible = false));
                else
                    _pictureBox.Visible = false;
                LogHelper.WriteLog(ex.Message);
            }
        }

        private void GetImgInfoByXML()
        {
            try
            {
                string xmlPath = _adpath + "adImagesInfo.xml";
                string ImgPath = _adpath + "images" + Path.DirectorySeparatorChar;

                string info = "";
                _ADImagesInfoList = ADControl.ADControlManager().GetADImagesInfosByXML(xmlPath, "adImagesInfos", ref info);

                List<ADImagesInfo> ADList = new List<ADImagesInfo>();
                // Matching entries are read back to front, and each image is loaded into memory at
                // once; a missing file or a ShowTime that is not a number throws into the catch,
                // which hides the box.
                for (int i = _ADImagesInfoList.Count - 1; i >= 0; i--)
                {
                    if (_ADImagesInfoList[i].Position == _position)
                    {
                        _ADImagesInfoList[i].filepath = ImgPath + _ADImagesInfoList[i].ImgName;
                        ListTimeAndAD.Add(new TimeAndAD { _image = Image.FromFile(_ADImagesInfoList[i].filepath), _url = _ADImagesInfoList[i].ClickUrl, _showtime = Convert.ToInt32(_ADImagesInfoList[i].ShowTime) });

                    }
                }
                // Called from the worker thread; GetAd then re-invokes itself on the UI thread.
                GetAd();
            }
            catch (Exception ex)
            {
                if (_control.InvokeRequired)
                    _control.Invoke(new MethodInvoker(() => _pictureBox.Visible = false));
                else
                    _pictureBox.Visible = false;
                LogHelper.WriteLog(ex.Message);
            }
        }

        private void DownLodeFile()
        {
            foreach (IDownloadFile id in idownList)
            {
                id.DownFile();
            }
        }


        void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            _DownloadFileCount++;
            // When the finished count equals the queued count, for example the third of three
            // downloads, the files become timer entries and rotation starts.
            if (_DownloadFileCount == _NeedDownloadFileCount)
            {
                ListTimeAndAD = GetadandTime(_ADInfoList);
                GetAd();
            }
        }

        void downLoadReceipt_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            // Any single failed download hides the whole box on the UI thread and sets abort to
            // true.
            MethodInvoker di = new MethodInvoker(() =>
                {
                    try
                    {
                        _pictureBox.Visible = false;
                        LogHelper.WriteLog(exception.Message);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(ex.Message);
                    }
                });
            _control.Invoke(di);
            abort = true;
        }

        /// <summary>
        /// 调用获取图片，加载广告
        /// </summary>
        private void GetAd()
        {
            // 下载和读取在后台线程完成；计时器要建在界面线程上才会触发
            if (_control.InvokeRequired)
            {
                _control.Invoke(new MethodInvoker(GetAd));
                return;
            }
            try
            {
                liT = new List<System.Windows.Forms.Timer>();
                foreach (TimeAndAD _tad in ListTimeAndAD)
                {
                    System.Windows.Forms.Timer Ti = new System.Windows.Forms.Timer();
                    // ShowTime is in seconds and Interval in milliseconds, so a 5-second entry
                    // ticks every 5000 ms; a value of zero or less throws here, and the timers
                    // built so far are never started.
                    Ti.Interval = _tad._showtime * 1000;
                    Ti.Tick += new EventHandler(ShowA);
                    Ti.Tag = _tad;
                    liT.Add(Ti);
                }

                // All timers run at the same time and independently, so the box shows whichever
                // entry ticked last; for example, 3 s and 5 s entries both fire at 15 s.
                foreach (System.Windows.Forms.Timer _T in liT)
                {
                    _T.Start();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        private void ShowA(object sender, EventArgs e)
        {
            System.Windows.Forms.Timer t = (System.Windows.Forms.Timer)sender;
            if (t == null)
            {
                return;
            }
            TimeAndAD td = t.Tag as TimeAndAD;
            if (td == null)
            {
                return;
            }
            // Ticks already run on the UI thread, so this Invoke runs the update directly.
            if (_control.IsHandleCreated)
            {
                _control.Invoke(new MethodInvoker(() =>
                {
                    _pictureBox.Image = td._image;
                    // The tag carries the link that the click and mouse-enter handlers read.
                    _pictureBox.Tag = td._url;

                }));
            }

        }

        private void _pictureBox_MouseEnter(object sender, EventArgs e)
        {
            // Shows the hand cursor only while the current entry has a non-empty link.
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
            // This checks for null rather than emptiness, so an empty link still reaches
            // TryGetWebLink, which rejects it and logs it.
            if (_pictureBox.Tag != null && _pictureBox.Tag.ToString() != null)
            {
                Uri link;
                if (TryGetWebLink(_pictureBox.Tag.ToString(), out link))
                {
                    Process.Start(link.AbsoluteUri);
                }
                else
                {
                    LogHelper.WriteLog("广告链接无效：" + _pictureBox.Tag.ToString());
                }
            }
        }

        private static bool TryGetWebLink(string value, out Uri link)
        {
            return Uri.TryCreate(value, UriKind.Absolute, out link)
                && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// Appends one entry for each service ad that has a file path to the existing ListTimeAndAD
        /// and returns that same list. The finally block then clears ListAD, which is _ADInfoList,
        /// so the service ad data is gone after conversion even if it fails.
        /// </summary>
        private List<TimeAndAD> GetadandTime(List<ServiceADInfo> ListAD)
        {
            try
            {

                foreach (ServiceADInfo serviceadinfo in ListAD)
                {
                    if (string.IsNullOrEmpty(serviceadinfo.filepath))
                        continue;
                    ListTimeAndAD.Add(new TimeAndAD { _image = Image.FromFile(serviceadinfo.filepath), _url = serviceadinfo.PageLink, _showtime = Convert.ToInt32(serviceadinfo.ShowTime) });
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
        /// One rotation entry, holding the display interval in seconds, a preloaded image and a
        /// click link.
        /// </summary>
        class TimeAndAD
        {
            public int _showtime;//时间秒
            public Image _image;//图片格式
            public string _url;

        }
    }
}
