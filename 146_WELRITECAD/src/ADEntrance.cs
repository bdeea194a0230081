/*
 * Loads one pop-up advertisement for a screen position on a background thread and shows it as a
 * modal FrmBox owned by the given control. GetImgSource records the position and control, reads
 * the ad source type from SettingConfig, and starts either the service path ("00") or the local
 * XML path ("01"); any other value starts nothing. The service path downloads only the first ad's
 * banner to the temp folder and shows the box when that download completes. The XML path filters
 * the local entries by position and shows them at once. Both paths marshal to the control's UI
 * thread with Invoke before creating the form.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using Comm.Library.FileTransferV3;
using System.IO;
using WELRITEC.BaseLibrary;
using WELRITEC.ADService;
using WELRITEC.ADService.Model;
using WELRITEC.AD.Common;
using Comm.Library.Log;

namespace WELRITEC.AD
{
    public class ADEntrance
    {
        List<ServiceADInfo> _ServiceADInfoList = new List<ServiceADInfo>();
        List<ADImagesInfo> _ADImagesInfoList = new List<ADImagesInfo>();
        /// <summary>
        /// Points to the ad folder under the application base directory, for example C:\App\ad\
        /// when the base is C:\App\.
        /// </summary>
        string _adpath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "ad" + Path.DirectorySeparatorChar;

        private string _position;
        private string _dataSourceType;
        private Control _control;

        /// <summary>
        /// Kept as a field because the completion and failure handlers use it to set
        /// FileTransIsNewVersion back to true.
        /// </summary>
        private IDownloadFile downloadFile;
        public void GetImgSource(string position,Control control)
        {
            _control = control;
            _position = position;    
           _dataSourceType = SettingConfig.SystemConfigManager().GetADType();
            if (_dataSourceType == "00")
            {
                // A background thread, so a slow service call or download does not keep the
                // process alive at exit.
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
        }

        /// <summary>
        /// 从服务器上获取图片信息
        /// </summary>
        private void GetImgInfoByService()
        {
            try
            {
                string lInfo = "";
                _ServiceADInfoList = ADControl.ADControlManager().GetAdvertisementList(_position, "", ref lInfo);
                if (_ServiceADInfoList != null && _ServiceADInfoList.Count > 0)
                {
                    // Only the first returned ad is downloaded, but the whole list is later passed
                    // to FrmBox.
                    if (_ServiceADInfoList[0].BannerFile != null)
                    {
                        // Saves to the system temp folder under the banner's file name and records
                        // that path on the ad, so FrmHomeQuestionnaire can load the image from it.
                        string savpath = Path.GetTempPath() + _ServiceADInfoList[0].BannerFile.FileName;
                        _ServiceADInfoList[0].filepath = savpath;
                        downloadFile = ADControl.ADControlManager().GetDownloadFileInf(_ServiceADInfoList[0].BannerFile.FileToolsDownloadUrl, savpath);
                        // Removing the handlers before adding them keeps each one attached only
                        // once.
                        downloadFile.FileTranOver -= new FileTranOver(downLoadReceipt_FileTranOver);
                        downloadFile.FileTransferException -= new FileTransferException(downLoadReceipt_FileTransferException);
                        downloadFile.FileTranOver += new FileTranOver(downLoadReceipt_FileTranOver);
                        downloadFile.FileTransferException += new FileTransferException(downLoadReceipt_FileTransferException);
                        // Set to false for this transfer; both the completion handler and the
                        // failure handler set it back to true.
                        downloadFile.commonFunctions.FileTransIsNewVersion = false;                        
                        downloadFile.DownFile();
                    }
                }
                else
                {
                    LogHelper.WriteLog("获取图片信息为空。");
                }
            }
            catch (Exception ex)
            {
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
                if (_ADImagesInfoList != null && _ADImagesInfoList.Count > 0)
                {
                    List<ADImagesInfo> ADList = new List<ADImagesInfo>();
                    // Walks the list from the end, so matching entries go into ADList in reverse
                    // file order, and the first one shown is the last match in the file.
                    for (int i = _ADImagesInfoList.Count - 1; i >= 0; i--)
                    {
                        if (_ADImagesInfoList[i].Position == _position)
                        {
                            _ADImagesInfoList[i].filepath = ImgPath + _ADImagesInfoList[i].ImgName;
                            ADList.Add(_ADImagesInfoList[i]);
                        }
                    }
                    if (ADList != null && ADList.Count > 0)
                    {
                        // Showing is skipped when the control has no window handle yet or has been
                        // disposed, because Invoke needs a live handle.
                        if (_control.IsHandleCreated && !_control.IsDisposed)
                        {
                            _control.Invoke(new MethodInvoker(() =>
                            {
                                // The service list stays empty in this path; with type "01",
                                // FrmHomeQuestionnaire reads only the XML list.
                                FrmBox frmBox = new FrmBox(_ServiceADInfoList, ADList, _dataSourceType);
                                // ShowDialog runs inside Invoke, so this worker thread stays
                                // blocked until the box is closed.
                                frmBox.ShowDialog(_control);

                            }));
                        }
                    }
                }
                else
                {
                    LogHelper.WriteLog("获取图片信息为空。");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Runs on the thread the transfer raises it on, hence the Invoke; the box receives the
        /// whole service list, whose first entry points at the downloaded file.
        /// </summary>
        void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                downloadFile.commonFunctions.FileTransIsNewVersion = true;
                if (_control.IsHandleCreated && !_control.IsDisposed)
                {
                    _control.Invoke(new MethodInvoker(() =>
                    {
                        FrmBox frmBox = new FrmBox(_ServiceADInfoList, _ADImagesInfoList, _dataSourceType);
                        frmBox.ShowDialog(_control);

                    }));
                }               
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        void downLoadReceipt_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            downloadFile.commonFunctions.FileTransIsNewVersion = true;           
            LogHelper.WriteLog("下载首页弹窗图片异常：" + exception.Message);
            // Sets abort to true, and no box is shown for this ad.
            abort = true;
        }
    }
}
