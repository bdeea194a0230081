/*
 * Shows one bid quotation in a read-only dialog, drawn either from a round record (with its result
 * status) or from a single bid-price record. Each constructor picks the data source and sets up a
 * work folder named after the round code or the bid time. It then fills the labels through
 * InitializeUIData or InitializeRA_UI, and both of those end in LoadOlvData, which fills the grid.
 * Clicking the file link builds a downloader through GetDownloadFileInf, attaches four handlers
 * and starts it. Those handlers marshal to the UI thread and move the link between "下载", "正在下载..."
 * and "查看", and OnFormClosed detaches them again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using System.IO;
using WELRITEC.BaseLibrary;
using WELRITEC.InquireComparePriceService.Model;
using Comm.Library.FileTransfer;
using Comm.Library;
using Comm.Library.SystemUtils;
using WELRITEC.ProjectService.Model;
using WELRITEC.ProjectManager.Model;
using ObjectListViewEx;
using WELRITEC.FrmMessageBox;
using FileUtil = Comm.Library.SystemUtils.FileUtil;

namespace WELRITEC.ProjectManager
{
    public partial class FrmMyRoundInfo : SkinForm.FormUI.FrmSkin
    {
        #region 常量,字段......
        /// <summary>
        /// Set only by the round constructor; the bid-record constructor leaves it null and reads
        /// _reverseAuctionBidPriceInfo instead.
        /// </summary>
        private InquireCompareRoundInfo _InquireCompareRoundInfo;
        private List<SubjectInfo> _SubjectInfoList; //标的清单信息
        /// <summary>
        /// Assigned only when _bidPriceType is "02", and then as a new empty list, so in that mode
        /// the grid receives no rows.
        /// </summary>
        private List<TotalPriceSubjectInfo> _TotalPriceSubjectInfo; //单表总价的标的清单信息
        /// <summary>
        /// First entry of the bid's AttachmentFileList; stays null when that list is missing or
        /// empty.
        /// </summary>
        private AttachmentFile _attachment; //竞价文件
        private InquireCompareBidPriceInfo _reverseAuctionBidPriceInfo;
        /// <summary>
        /// Ends in a backslash so a file name can be appended directly; the folder outlives the
        /// form, which is how an earlier download is found again.
        /// </summary>
        private string _workPath; //文件工作路径
        private string _bidPriceType; //报价类型

        /// <summary>
        /// Full target path of the latest download, kept so the failure paths can delete a partial
        /// file; otherwise a leftover file with the right name would make the constructors offer
        /// "查看".
        /// </summary>
        private string downLoadFileName; //下载文件名称

        /// <summary>
        /// "01", "02" and "03" each select a different set of grid columns to remove; other values
        /// keep all columns.
        /// </summary>
        private string _subjectType; //标的类型

        /// <summary>
        /// Kept after GetDownloadFileInf so OnFormClosed can detach this form's handlers from the
        /// last downloader.
        /// </summary>
        IDownloadFile _fileDownload; //附件下载
        #endregion
        #region 构造函数

        /// <summary>
        /// Round view: shows the first bid of the round, its result status and its attachment.
        /// </summary>
        public FrmMyRoundInfo(InquireCompareRoundInfo InquireCompareRoundInfo, String bidPriceType,string subjectType, string workPath)
        {
            InitializeComponent();
            _bidPriceType = bidPriceType;
            _subjectType = subjectType;

            foreach (var item in olvPrjList.Columns)
            {
                ((OLVColumn)item).HeaderFormatStyle = headerFormatStyle2;
                ((OLVColumn)item).HeaderTextAlign = HorizontalAlignment.Center;
            }

            if (string.IsNullOrEmpty(workPath))
                workPath = Path.GetTempPath();
            // Path.GetTempPath ends in a separator, so the round code becomes a subfolder; a
            // caller-supplied workPath is concatenated as is and needs its own trailing separator.
            _workPath = workPath + (InquireCompareRoundInfo != null ? InquireCompareRoundInfo.RoundCode : "") + "\\";
            if (!Directory.Exists(_workPath))
                Directory.CreateDirectory(_workPath);

            _InquireCompareRoundInfo = InquireCompareRoundInfo;
            if (_InquireCompareRoundInfo != null  )
            {
                // "02" gets an empty total-price list; otherwise the subject list of the first bid
                // is used, and only when a bid exists.
                if(_bidPriceType== "02")
                    _TotalPriceSubjectInfo = new List<TotalPriceSubjectInfo>();
                else if (_InquireCompareRoundInfo.InquireCompareBidPriceInfoList != null
                    && _InquireCompareRoundInfo.InquireCompareBidPriceInfoList.Count > 0)
                    _SubjectInfoList = _InquireCompareRoundInfo.InquireCompareBidPriceInfoList[0].SubjectInfoList;
                // InitializeUIData indexes element 0, so it runs only for a non-empty bid list.
                if (_InquireCompareRoundInfo.InquireCompareBidPriceInfoList != null
                    && _InquireCompareRoundInfo.InquireCompareBidPriceInfoList.Count > 0)
                    InitializeUIData();
                if (_InquireCompareRoundInfo.InquireCompareBidPriceInfoList != null
                    && _InquireCompareRoundInfo.InquireCompareBidPriceInfoList.Count > 0)
                {

                    if (_InquireCompareRoundInfo.InquireCompareBidPriceInfoList[0].AttachmentFileList != null
                        && _InquireCompareRoundInfo.InquireCompareBidPriceInfoList[0].AttachmentFileList.Count > 0)
                    {
                        _attachment = _InquireCompareRoundInfo.InquireCompareBidPriceInfoList[0].AttachmentFileList[0];

                        labfileName.Text = _attachment.FileName;

                        // Only the first entry GetFiles returns is compared with the attachment
                        // name; a match means the file is already on disk, so the link opens it
                        // instead of downloading.
                        string[] files = Directory.GetFiles(_workPath);
                        if (files.Length !=0)
                        {
                            string file = Path.GetFileName(files[0]);
                            if (file == labfileName.Text)
                                labDisplayFile.Text = "查看";
                        }
                    }
                }
                else
                {
                    // Without any bid the file row shows a grey "无文件" and no link.
                    picBoxFile.Visible = false;
                    labfileName.Text = "无文件";
                    labfileName.ForeColor = Color.FromArgb(121,121,121);
                    labDisplayFile.Visible = false;
                }
                
            }
            else
            {
                // With no round data the form still finishes constructing; Cancel is set only when
                // the message box returns anything other than OK.
                if(FrmMessage.Show("当前轮次没有上一轮次信息", "提示") != DialogResult.OK)
                    DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Bid-record view: same layout, but the status line shows the bid time and the folder is
        /// named after that time.
        /// </summary>
        public FrmMyRoundInfo(InquireCompareBidPriceInfo ReverseAuctionBidPriceInfo, String bidPriceType, string subjectType, string workPath)
        {
            InitializeComponent();
            Text = "报价详细信息";
            _bidPriceType = bidPriceType;
            _subjectType = subjectType;

            foreach (var item in olvPrjList.Columns)
            {
                ((OLVColumn)item).HeaderFormatStyle = headerFormatStyle2;
                ((OLVColumn)item).HeaderTextAlign = HorizontalAlignment.Center;
            }

            if (string.IsNullOrEmpty(workPath))
                workPath = Path.GetTempPath();
            _reverseAuctionBidPriceInfo = ReverseAuctionBidPriceInfo;

            if (!String.IsNullOrEmpty(_reverseAuctionBidPriceInfo.BidPriceDateTime))
            {
                // Removing ':', '-' and spaces turns a time such as "yyyy-MM-dd HH:mm:ss" into
                // "yyyyMMddHHmmss", giving each bid time its own folder.
                _workPath = workPath + _reverseAuctionBidPriceInfo.BidPriceDateTime.Trim().Replace(":", "").Replace("-", "").Replace(" ", "") + "\\";
            }
            else
            {
                // Returns with the form only partly set up: _workPath stays null and no labels or
                // grid data are filled.
                MessageBox.Show("没有获取报价时间。", "提示");
                return;
            }
            if (!Directory.Exists(_workPath))
                Directory.CreateDirectory(_workPath);

            if (_bidPriceType == "02")
                _TotalPriceSubjectInfo = new List<TotalPriceSubjectInfo>();
            else
                _SubjectInfoList = _reverseAuctionBidPriceInfo.SubjectInfoList;
            // Only this constructor trims columns; the round constructor keeps every column.
            SetolvPrjListItemVisible(_subjectType,"");
            InitializeRA_UI();

            if (_reverseAuctionBidPriceInfo.AttachmentFileList != null
                        && _reverseAuctionBidPriceInfo.AttachmentFileList.Count > 0)
            {
                _attachment = _reverseAuctionBidPriceInfo.AttachmentFileList[0];

                labfileName.Text = _attachment.FileName;

                string[] files = Directory.GetFiles(_workPath);
                if (files.Length != 0)
                {
                    string file = Path.GetFileName(files[0]);
                    if (file == labfileName.Text)
                        labDisplayFile.Text = "查看";
                }
            }
            else
            {
                picBoxFile.Visible = false;
                labfileName.Text = "无文件";
                labfileName.ForeColor = Color.FromArgb(121, 121, 121);
                labDisplayFile.Visible = false;
            }

        }
        #endregion

        #region UI绑定
        /// <summary>
        /// "01" keeps PlanNo, DemandNo, PurchaseTarget, TenderNames, PlanExecuteDeptName,
        /// ItemApprove, TenderNature, BuildPlace, WordDate, PurchaseArea, DemandOrgName and
        /// Remarks. "02" keeps DeviceName through PurchaseTime plus PurchaseArea, DemandOrgName and
        /// Remarks. "03" keeps PurchaseNum, PurchaseTarget, TenderNames, PlanExecuteDeptName,
        /// ForcePlace, ServerDate and those shared columns. Index and the zero-width colEmpty stay
        /// in every case.
        /// </summary>
        private void SetolvPrjListItemVisible(string subjectType, string bidPriceType)
        {
            if (subjectType == "01")
            {
                olvPrjList.Columns.Remove(colDeviceName);
                olvPrjList.Columns.Remove(colSpecifications);
                olvPrjList.Columns.Remove(colModel);
                olvPrjList.Columns.Remove(colPurchaseNum);
                olvPrjList.Columns.Remove(colUnit);
                olvPrjList.Columns.Remove(colTenderArea);
                olvPrjList.Columns.Remove(colPurchaseTime);
                olvPrjList.Columns.Remove(colForcePlace);
                olvPrjList.Columns.Remove(colServerDate);
            }
            else if (subjectType == "02")
            {
                olvPrjList.Columns.Remove(colPurchaseTarget);
                olvPrjList.Columns.Remove(colTenderNames);
                olvPrjList.Columns.Remove(colPlanExecuteDeptName);
                olvPrjList.Columns.Remove(colItemApprove);
                olvPrjList.Columns.Remove(colTenderNature);
                olvPrjList.Columns.Remove(colBuildPlace);
                olvPrjList.Columns.Remove(colWordDate);
                olvPrjList.Columns.Remove(colForcePlace);
                olvPrjList.Columns.Remove(colServerDate);
            }
            else if (subjectType == "03")
            {
                olvPrjList.Columns.Remove(colDeviceName);
                olvPrjList.Columns.Remove(colSpecifications);
                olvPrjList.Columns.Remove(colModel);
                olvPrjList.Columns.Remove(colUnit);
                olvPrjList.Columns.Remove(colTenderArea);
                olvPrjList.Columns.Remove(colPurchaseTime);
                olvPrjList.Columns.Remove(colItemApprove);
                olvPrjList.Columns.Remove(colTenderNature);
                olvPrjList.Columns.Remove(colBuildPlace);
                olvPrjList.Columns.Remove(colWordDate);
            }
        }

        /// <summary>
        /// Fills the labels from _reverseAuctionBidPriceInfo, then binds the grid; the constructor
        /// must set _SubjectInfoList or _TotalPriceSubjectInfo first.
        /// </summary>
        private void InitializeRA_UI()
        {

            labroundStatus.Text = "报价时间："+_reverseAuctionBidPriceInfo.BidPriceDateTime;

            // Only "CNY" gets the unit "元" and an amount in words; any other code shows the number
            // with the unit from the currency table and hides labMoney.
            if (_reverseAuctionBidPriceInfo.Currency == "CNY")
            {
                labbidPrice.Text = _reverseAuctionBidPriceInfo.BidPrice;
                labunit.Text = "元";
                if (!string.IsNullOrEmpty(_reverseAuctionBidPriceInfo.BidPrice))
                {
                    // Convert.ToDecimal throws FormatException on a non-numeric price; an empty
                    // price skips this and leaves labMoney unchanged.
                    labMoney.Text = "大写：" + _rmbConvert.RMBMoney(Convert.ToDecimal(_reverseAuctionBidPriceInfo.BidPrice));
                }

            }
            else
            {
                // Converting through double normalises the text, e.g. "1500.50" becomes "1500.5";
                // a null price becomes "0".
                labbidPrice.Text = Convert.ToDouble(_reverseAuctionBidPriceInfo.BidPrice).ToString(); ;
                labunit.Text = getCurrencyUnitByCode(_reverseAuctionBidPriceInfo.Currency);
                labMoney.Visible = false;
            }
            labCurrency.Text = getCurrencyNameByCode(_reverseAuctionBidPriceInfo.Currency);

            LoadOlvData(_SubjectInfoList, _TotalPriceSubjectInfo);
        }

        /// <summary>
        /// Same label logic as InitializeRA_UI but reading the first bid of the round, with the
        /// status line taken from ResultStatus.
        /// </summary>
        private void InitializeUIData()
        {
            // Four statuses map to text; any other value leaves the designer's "报价结果" in place.
            if (_InquireCompareRoundInfo.ResultStatus == WELRITEC.ProjectManager.Model.ResultStatus.Unconfirmed)
            {
                labroundStatus.Text = "待确认";
            }
            else if (_InquireCompareRoundInfo.ResultStatus == WELRITEC.ProjectManager.Model.ResultStatus.GetInto)
            {
                labroundStatus.Text = "已入围";
            }
            else if (_InquireCompareRoundInfo.ResultStatus == WELRITEC.ProjectManager.Model.ResultStatus.Eliminate)
            {
                labroundStatus.Text = "已淘汰";
            }
            else if (_InquireCompareRoundInfo.ResultStatus == WELRITEC.ProjectManager.Model.ResultStatus.Hit)
            {
                labroundStatus.Text = "已中标";
            }

            if (_InquireCompareRoundInfo.InquireCompareBidPriceInfoList[0].Currency == "CNY")
            {
                labbidPrice.Text = _InquireCompareRoundInfo.InquireCompareBidPriceInfoList[0].BidPrice;
                labunit.Text = "元";
                if (!string.IsNullOrEmpty(_InquireCompareRoundInfo.InquireCompareBidPriceInfoList[0].BidPrice))
                {
                    labMoney.Text = "大写："+_rmbConvert.RMBMoney(Convert.ToDecimal(_InquireCompareRoundInfo.InquireCompareBidPriceInfoList[0].BidPrice));
                }
                
            }
            else
            {
                labbidPrice.Text = Convert.ToDouble(_InquireCompareRoundInfo.InquireCompareBidPriceInfoList[0].BidPrice).ToString(); 
                labunit.Text = getCurrencyUnitByCode( _InquireCompareRoundInfo.InquireCompareBidPriceInfoList[0].Currency);
                labMoney.Visible = false;
            }
            labCurrency.Text =getCurrencyNameByCode(_InquireCompareRoundInfo.InquireCompareBidPriceInfoList[0].Currency);

            LoadOlvData(_SubjectInfoList, _TotalPriceSubjectInfo);
        }
        /// <summary>
        /// Fetches the currency table on every call and takes the first entry whose code matches;
        /// returns null when no entry matches or it has no name, which leaves the label empty.
        /// </summary>
        private string getCurrencyNameByCode(string str)
        {
            CurrencyData cd = CurrencyType.getCurrencyTypeList().Find(delegate (CurrencyData x) { return x.CurrencyCode == str; });
            if (cd != null && cd.CurrencyName != null)
            {
                return cd.CurrencyName;
            }
            return null;
        }

        /// <summary>
        /// Same lookup as getCurrencyNameByCode, returning the unit field instead.
        /// </summary>
        private string getCurrencyUnitByCode(string str)
        {
            CurrencyData cd = CurrencyType.getCurrencyTypeList().Find(delegate (CurrencyData x) { return x.CurrencyCode == str; });
            if (cd != null && cd.CurrencyUnit != null)
            {
                return cd.CurrencyUnit;
            }
            return null;
        }
        /// <summary>
        /// Builds the downloader with the configured thread count and retry count, stores it in
        /// _fileDownload and puts the UI into its downloading state. It does not start the
        /// transfer: the caller attaches handlers and then calls DownFile.
        /// </summary>
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath)
        {
            int maxThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int maxTryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, maxThreadCount, maxTryTimes);
            labDisplayFile.Enabled = false;
            labDisplayFile.Text = "正在下载...";
            pnlUpload.Visible = true;
            return _fileDownload;
        }
        #endregion

        #region UI事件处理
        /// <summary>
        /// 查看报价文件事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labDisplayFile_Click(object sender, EventArgs e)
        {
            string path = Path.GetTempPath();
            // "查看" is set only after a file has been found or downloaded; the viewer opens the
            // first file in the folder, and an empty folder does nothing.
            if (Directory.Exists(_workPath) && labDisplayFile.Text == "查看")
            {
                string[] files = Directory.GetFiles(_workPath);
                if (files.Length != 0)
                {
                    FrmShowPDF frmPDF = new FrmShowPDF(files[0]);
                    frmPDF.ShowDialog(this);
                }
            }
            else
            {
                try
                {
                    // Only the bare file name of the attachment is joined to the work folder.
                    string saveFileName = _workPath + Path.GetFileName(_attachment.FileName);
                    string fullWorkPath = Path.GetFullPath(_workPath);
                    string fullSavePath = Path.GetFullPath(saveFileName);
                    // Path.GetFileName has already dropped any folder part, but the full path must
                    // still lie under the work folder and be longer than it. A name that resolves
                    // to the folder itself or outside it is refused, and the throw lands in the
                    // catch below, which logs it and resets the link.
                    if (!fullSavePath.StartsWith(fullWorkPath, StringComparison.OrdinalIgnoreCase)
                        || fullSavePath.Length <= fullWorkPath.Length)
                        throw new IOException("附件文件名无效：" + _attachment.FileName);
                    // Stored before the download starts so both failure paths know which file to
                    // delete.
                    downLoadFileName = saveFileName;
                    if (!Directory.Exists(_workPath))
                        Directory.CreateDirectory(_workPath);
                    FrmMessage.Instance.ShowMessageBox("附件正在下载，请稍后...");
                    // Detaching before attaching leaves exactly one subscription per handler, even
                    // if the factory returns an instance this form has already subscribed to.
                    IDownloadFile fileDown = GetDownloadFileInf(_attachment.DownloadUrl, downLoadFileName);
                    //取消之前的绑定
                    fileDown.FileTranOver -= downLoadReceipt_FileTranOver;
                    fileDown.OnTimeChanged -= downloadFile_OnTimeChanged;
                    fileDown.ProgressChanged -= downloadFile_ProgressChanged;
                    fileDown.FileTransferException -= downLoadReceipt_FileTransferException;

                    //重新绑定
                    fileDown.FileTranOver += downLoadReceipt_FileTranOver;
                    fileDown.OnTimeChanged += downloadFile_OnTimeChanged;
                    fileDown.ProgressChanged += downloadFile_ProgressChanged;
                    fileDown.FileTransferException += downLoadReceipt_FileTransferException;
                    // The transfer reports its outcome through the handlers; the catch below sees
                    // only exceptions thrown before or while it starts.
                    fileDown.DownFile();

                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("下载附件：", ex);
                    labDisplayFile.Enabled = true;
                    labDisplayFile.Text = "下载";
                    pnlUpload.Visible = false;
                    FrmMessage.Show("下载附件失败！");
                    // File.Exists returns false for null, so this is harmless when
                    // downLoadFileName was never set.
                    if (File.Exists(downLoadFileName))
                    {
                        File.Delete(downLoadFileName);
                    }
                }
            }


        }

        /// <summary>
        /// 报价文件下载进度
        /// </summary>
        private void downloadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            // Sizes are formatted before Invoke so the UI thread only assigns text.
            string size = FileUtil.GetFileSizeString((long)totalBytes);
            string speedStr = FileUtil.GetFileSizeString((long)speed);
            MethodInvoker emsg = new MethodInvoker(() =>
            {
                try
                {
                    lblFileSize.Text = "文件大小：" + size;
                    lblSpeed.Text = string.Format("下载速度：{0}/S", speedStr);
                    if (speed > 0)
                    {
                        // Bytes left divided by bytes per second, e.g. (10,000,000 − 4,000,000) /
                        // 1,000,000 = 6 gives "6秒 "; a zero speed would divide by zero, so the
                        // label keeps its last value.
                        double t = (totalBytes - transBytes) / speed;
                        lblRemainingTime.Text = "剩余时间：" + ParseTimeSeconds(t);
                    }
                    // ProgressBar defaults to 0–100; a value outside that range throws, and the
                    // catch logs it without stopping the updates.
                    progressBarDownLoad.Value = Convert.ToInt32(progressPercentage);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            });
            // Invoke on a disposed form or one without a handle throws, so updates arriving after
            // close are dropped.
            if (!IsDisposed && IsHandleCreated)
                Invoke(emsg);
        }

        /// <summary>
        /// Same readout as the progress handler but without the progress bar, and with the guard
        /// checked before Invoke.
        /// </summary>
        private void downloadFile_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            string size = FileUtil.GetFileSizeString((long)totalBytes);
            string speedStr = FileUtil.GetFileSizeString((long)speed);
            if (IsDisposed || !IsHandleCreated)
                return;
            Invoke(new MethodInvoker(() =>
            {
                lblFileSize.Text = "文件大小：" + size;
                lblSpeed.Text = string.Format("下载速度：{0}/S", speedStr);
                if (speed > 0)
                {
                    double t = (totalBytes - transBytes) / speed;
                    lblRemainingTime.Text = "剩余时间：" + ParseTimeSeconds(t);
                }

            }));
        }
        /// <summary>
        /// 下载文件结束
        /// </summary>
        private void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Runs on the UI thread through Invoke; the link is enabled again whether or not the
            // file arrived.
            MethodInvoker emsg = new MethodInvoker(() =>
            {
                FrmMessage.Show("下载附件成功！");
                // If the reported file is missing, the text stays "正在下载...", so the next click
                // downloads again rather than opening the viewer.
                if (File.Exists(fileName))
                {
                    labDisplayFile.Text = "查看";
                }
                labDisplayFile.Enabled = true;
                pnlUpload.Visible = false;
            });
            if (!IsDisposed && IsHandleCreated)
                Invoke(emsg);
        }

        /// <summary>
        /// Deletes the partial file, resets the link to "下载" and hides the progress panel.
        /// </summary>
        private void downLoadReceipt_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker emsg = new MethodInvoker(() =>
            {
                try
                {
                    if (File.Exists(downLoadFileName))
                    {
                        File.Delete(downLoadFileName);
                    }
                    labDisplayFile.Enabled = true;
                    labDisplayFile.Text = "下载";
                    pnlUpload.Visible = false;
                    FrmMessage.Show("下载附件失败！");
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }


            });
            if (!IsDisposed && IsHandleCreated)
                Invoke(emsg);
            // Invoke is synchronous, so the UI reset has finished before abort = true is handed
            // back to the downloader on every exception.
            abort = true;
        }
        #endregion

        #region 其他方法
        /// <summary>
        /// Splits seconds into the largest units needed, e.g. 90061 → 1 day, remainder 3661 → "1天
        /// 1小时 1分 1秒 "; 125 → "2分 5秒 ".
        /// </summary>
        public string ParseTimeSeconds(double t)
        {
            string tstr = "";
            int day;
            int hours;
            int minutes;
            int seconds;
            if (t >= 3600 * 24)
            {
                day = Convert.ToInt16(Math.Floor(t / (3600 * 24)));
                hours = Convert.ToInt16(Math.Floor((t % (3600 * 24)) / 3600));
                minutes = Convert.ToInt16(Math.Floor(((t % (3600 * 24)) % 3600) / 60));
                seconds = Convert.ToInt16(Math.Floor(((t % (3600 * 24)) % 3600) % 60));
                tstr = day.ToString() + "天 " + hours.ToString() + "小时 " + minutes.ToString() + "分 " + seconds.ToString() + "秒 ";
            }
            else if (t >= 3600)
            {
                hours = Convert.ToInt16(Math.Floor(t / 3600));
                minutes = Convert.ToInt16(Math.Floor((t % 3600) / 60));
                seconds = Convert.ToInt16(Math.Floor((t % 3600) % 60));
                tstr = hours.ToString() + "小时 " + minutes.ToString() + "分 " + seconds.ToString() + "秒 ";
            }
            else if (t >= 60)
            {
                minutes = Convert.ToInt16(Math.Floor(t / 60));
                seconds = Convert.ToInt16(Math.Floor(t % 60));
                tstr = minutes.ToString() + "分 " + seconds.ToString() + "秒 ";
            }
            else
            {
                // Under a minute Convert.ToInt16 rounds rather than floors, so 59.6 shows as "60秒
                // ".
                seconds = Convert.ToInt16(t);
                tstr = seconds.ToString() + "秒 ";
            }
            return tstr;
        }

        private TotalPriceSubjectInfo TransSubjectInfo(SubjectInfo SI)
        {
            TotalPriceSubjectInfo TPSI = new TotalPriceSubjectInfo();
           
            return TPSI;
        }

        /// <summary>
        /// "02" binds the total-price list as given; otherwise the grid gets a new list built from
        /// each subject's Clone result, not the source items.
        /// </summary>
        private void LoadOlvData(List<SubjectInfo> SIlist, List<TotalPriceSubjectInfo> TSIList)
        {
            if (_bidPriceType == "02")
            {
                olvPrjList.SetObjects(TSIList);
            } 
            else 
            {
                //深拷贝List
                List<SubjectInfo> newlist_SI = new List<SubjectInfo>();
                foreach (var item in SIlist)
                {
                    var obj = (SubjectInfo)item.Clone();
                    newlist_SI.Add(obj);
                }
                int index = newlist_SI.Count - 1;
                while (index >= 0)
                {
                    index--;
                }

                olvPrjList.SetObjects(newlist_SI);
            }
        }
        #endregion

        /// <summary>
        /// labMoney uses AutoEllipsis, so the full amount in words is offered as a tooltip.
        /// </summary>
        private void labMoney_MouseEnter(object sender, EventArgs e)
        {
            ToolTip xtxt = new ToolTip();
            xtxt.ShowAlways = true;
            xtxt.SetToolTip(labMoney, labMoney.Text);
        }

        /// <summary>
        /// Detaches the handlers so a transfer still running after close no longer calls into this
        /// form.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (_fileDownload != null)
            {
                _fileDownload.FileTranOver -= downLoadReceipt_FileTranOver;
                _fileDownload.OnTimeChanged -= downloadFile_OnTimeChanged;
                _fileDownload.ProgressChanged -= downloadFile_ProgressChanged;
                _fileDownload.FileTransferException -= downLoadReceipt_FileTransferException;
            }
            base.OnFormClosed(e);
        }
    }
}
