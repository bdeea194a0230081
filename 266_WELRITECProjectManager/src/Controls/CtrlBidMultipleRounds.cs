/*
 * Shows one bidding round of a tender project as a two-row header, then starts downloads or hands
 * work to external tools. Load builds the stage folder path in _savePath and fills the labels,
 * either from a specific ProjectRoundInfo or from the project's current round. Click handlers read
 * _savePath, _stageType and _tenderProjectPacks, so they rely on Load having run first. Edit,
 * redo, bid and withdraw send a BroadcastMsg whose Extras carry '&'-joined key=value pairs.
 * Download runs inside the embedded download control, and its close and complete events swap the
 * action panel back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using WELRITEC.ProjectService.Model;
using WELRITEC.BaseLibrary;
using WELRITEC.AppFrame;
using WELRITEC.BaseService;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.BaseModel;
using Comm.Library.XML;
using WELRITEC.Pay;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ProjectManager.Controls
{
    public partial class CtrlBidMultipleRounds : UserControl
    {
        /// <summary>
        /// Stage code passed by the caller. "00" makes IsPrequalification true, which switches
        /// every handler to the Pre* fields of the project; the value is also one folder segment of
        /// _savePath.
        /// </summary>
        private string _stageType;
        /// <summary>
        /// Set only in Load as local project path + TenderIdOrNo + "\" + stage + "\". With
        /// TenderIdOrNo "T1" and stage "01" it ends in "T1\01\". Handlers then append a stage id
        /// and "\".
        /// </summary>
        private string _savePath;

        /// <summary>
        /// Supplied by both constructors. Most handlers guard it with a null check, but Load
        /// dereferences it without one.
        /// </summary>
        private TenderProjectPacks _tenderProjectPacks = null;
        /// <summary>
        /// Non-null only when the three-argument constructor is used. Load tests it to pick between
        /// showing that round's data and showing the project's current round.
        /// </summary>
        private ProjectRoundInfo _projectRoundInfo = null;
        /// <summary>
        /// Public delegate field, raised from DownloadCompleteIntercept after the control has reset
        /// its own buttons. It is left null when nobody subscribes.
        /// </summary>
        public EventHandler OnDownloadComplete;//下载完成事件

        /// <summary>
        /// Written by InitializeIsNewBidingFile and read by InitializeEditorAndDownLoad. It keeps
        /// the download label visible even when a local BiddingFile.pdf already exists.
        /// </summary>
        private bool IsNewFile = false;//制作投标文件时，判断是否为最新文件

        /// <summary>
        /// Current-round constructor, and the only one that subscribes to the download control's
        /// events. Those events are what restore pnlAction after a download started by
        /// lblDownload_Click.
        /// </summary>
        public CtrlBidMultipleRounds(TenderProjectPacks tenderProjectPacks, string StageType)
        {
            InitializeComponent();

            _tenderProjectPacks = tenderProjectPacks;
            _stageType = StageType;

            // The download control receives the stage code here because the designer leaves its
            // StageType null.
            this.ctrlDownloadBiddingFile1.StageType = this._stageType;
            // The close and complete callbacks both hide the download control and show pnlAction
            // again; the complete callback also re-enables the action labels.
            this.ctrlDownloadBiddingFile1.OnCloseDownload += new EventHandler(CloseDownloadIntercept);
            this.ctrlDownloadBiddingFile1.OnDownloadComplete += new EventHandler(DownloadCompleteIntercept);

            // The designer creates both labels hidden, so only this constructor makes bidding and
            // withdrawing available.
            lblBid.Visible = true;
            lblWithdrawBid.Visible = true;

            // The badge text is built at runtime from Consts.PurchaseOrBiddingName, replacing the
            // fixed designer caption.
            this.lblNewFlag.Text = "有新" + Consts.PurchaseOrBiddingName + "文件";
        }

        /// <summary>
        /// Constructor for showing a given round. It does not wire the download control's events
        /// and keeps lblBid at its hidden designer default. It hides editing and shows only the
        /// withdraw label.
        /// </summary>
        public CtrlBidMultipleRounds(TenderProjectPacks tenderProjectPacks, ProjectRoundInfo projectRoundInfo, string StageType)
        {
            InitializeComponent();

            _tenderProjectPacks = tenderProjectPacks;
            _projectRoundInfo = projectRoundInfo;
            _stageType = StageType;
            lblEdit.Visible = false;
            lblWithdrawBid.Visible = true;
        }
        

        /// <summary>
        /// Fills the header labels; the helpers it calls set only text, visibility and colour.
        /// </summary>
        private void CtrlBidMultipleRounds_Load(object sender, EventArgs e)
        {
            // Plain string concatenation, so the value from GetLocalProjectPath must already end
            // with a separator for the result to be a valid folder path.
            _savePath = FrmMainControl.FrmMainControlManager().GetLocalProjectPath() +
                    _tenderProjectPacks.TenderIdOrNo + @"\" + _stageType + @"\";

            // When a round was given, its times, its IsFinishBidPrice status and its round code
            // drive the display, and the file and fee checks below are skipped.
            if (this._projectRoundInfo != null)
            {
                InitializeBidTime(_projectRoundInfo.BidStartTimeToMinutes, _projectRoundInfo.BidEndTimeToMinutes);
                InitializeBidOpeningTime(_projectRoundInfo.BidOpeningTimeToMinutes);
                // Only this branch calls InitializeBidStatus. In the other branch the status badge
                // comes from UpdateBidTipText instead.
                InitializeBidStatus(_projectRoundInfo.IsFinishBidPrice);
                InitializeTitle(_tenderProjectPacks.TenderName, _projectRoundInfo.RoundCode);
            }
            else
            {
                // With no explicit round, the times and round code come from the project's
                // CurrentProjectRoundInfo, which must be non-null here.
                InitializeBidTime(_tenderProjectPacks.CurrentProjectRoundInfo.BidStartTimeToMinutes, _tenderProjectPacks.CurrentProjectRoundInfo.BidEndTimeToMinutes);
                InitializeBidOpeningTime(_tenderProjectPacks.CurrentProjectRoundInfo.BidOpeningTimeToMinutes);
                InitializeTitle(_tenderProjectPacks.TenderName, _tenderProjectPacks.CurrentProjectRoundInfo.RoundCode);

                // For the prequalification stage the document-download window uses the Pre*
                // download times; any other stage uses the ordinary ones.
                if (this._stageType == "00")
                {
                    // This call writes lblBidDownLoadTime after InitializeBidOpeningTime has
                    // written it, so the download window text replaces the opening-time text.
                    InitializeBidingFileTime(_tenderProjectPacks.PreDocDownloadStartTimeToMinutes, this._tenderProjectPacks.PreDocDownloadEndTimeToMinutes);
                }
                else
                {
                    InitializeBidingFileTime(_tenderProjectPacks.DocDownloadStartTimeToMinutes, this._tenderProjectPacks.DocDownloadEndTimeToMinutes);
                }

                // Must run before InitializeEditorAndDownLoad, because that method reads the
                // IsNewFile value set here.
                InitializeIsNewBidingFile();
                InitializeEditorAndDownLoad();

                // Runs last, so its sign-up, purchase and bid captions overwrite the designer text
                // on lblBidTip.
                UpdateBidTipText();
            }
        }

        /// <summary>
        /// 显示标题
        /// </summary>
        /// <param name="title"></param>
        /// <param name="roundCode"></param>
        private void InitializeTitle(string title, string roundCode)
        {

            // An empty or null code counts as round 1. Otherwise Int32.Parse reads it, so "03"
            // becomes 3 and a non-numeric code throws FormatException out of Load.
            int _roundCode;
            if (!string.IsNullOrEmpty(roundCode))
            {
                _roundCode = Int32.Parse(roundCode);
            }
            else
            {
                _roundCode = 1;
            }

            // The round number is turned into Chinese numerals and placed in a bracketed prefix.
            // Round 2 of a tender called "X" reads "[第二轮报价] X".
            lblTitle.Text = "[第" + FrmMainControl.FrmMainControlManager().NumberToChinese(_roundCode) + "轮报价] " + title;
        }

        /// <summary>
        /// 显示投标时间段
        /// </summary>
        /// <param name="bidStartTime"></param>
        /// <param name="bidEndTime"></param>
        private void InitializeBidTime(string bidStartTime, string bidEndTime)
        {
            // The four branches cover every combination of empty and present bounds. A single
            // bound gets its own start-only or end-only caption, and two empty bounds hide the
            // label.
            if (!string.IsNullOrEmpty(bidStartTime) && !string.IsNullOrEmpty(bidEndTime))
            {
                lblBidFileTime.Text = "投标时间：" + bidStartTime + " 至 " + bidEndTime;
            }
            else if (!string.IsNullOrEmpty(bidStartTime) && string.IsNullOrEmpty(bidEndTime))
            {
                lblBidFileTime.Text = "投标开始时间：" + bidStartTime;
            }
            else if (string.IsNullOrEmpty(bidStartTime) && !string.IsNullOrEmpty(bidEndTime))
            {
                lblBidFileTime.Text = "投标截止时间：" + bidEndTime;
            }
            else if (string.IsNullOrEmpty(bidStartTime) && string.IsNullOrEmpty(bidEndTime))
            {
                lblBidFileTime.Visible = false;
            }
        }

        /// <summary>
        /// 显示开标时间
        /// </summary>
        /// <param name="BidOpeningTime"></param>
        private void InitializeBidOpeningTime(string BidOpeningTime)
        {
            // The opening time goes into lblBidDownLoadTime. An empty value hides that label, and
            // the later download-window call only changes text, so the label stays hidden.
            if (!string.IsNullOrEmpty(BidOpeningTime))
            {
                lblBidDownLoadTime.Text = "开标时间：" + BidOpeningTime;
            }
            else
            {
                lblBidDownLoadTime.Visible = false;
            }
        }

        /// <summary>
        /// 切换标签标示
        /// </summary>
        /// <param name="status"></param>
        private void InitializeBidStatus(string status)
        {
            // Round status "00", "01" and "02" each set a caption with a matching red, green or
            // yellow colour. Other non-empty codes hide the badge, and a null or empty status
            // leaves the designer's green caption.
            if (!string.IsNullOrEmpty(status))
            {
                switch (status)
                {
                    case "00":
                        lblBidTip.Visible = true;
                        lblBidTip.Text = "未投标";
                        lblBidTip.ForeColor = System.Drawing.Color.Red;
                        lblBidTip.BorderColor = System.Drawing.Color.Red;
                        break;
                    case "01":
                        lblBidTip.Visible = true;
                        lblBidTip.Text = "已投标";
                        lblBidTip.ForeColor = System.Drawing.Color.Green;
                        lblBidTip.BorderColor = System.Drawing.Color.Green;
                        break;
                    case "02":
                        lblBidTip.Visible = true;
                        lblBidTip.Text = "已撤标";
                        lblBidTip.ForeColor = System.Drawing.Color.Yellow;
                        lblBidTip.BorderColor = System.Drawing.Color.Yellow;
                        break;
                    default:
                        lblBidTip.Visible = false;
                        break;
                }
            }
        }

        /// <summary>
        /// 显示投标文件下载时间
        /// </summary>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>

        private void InitializeBidingFileTime(string StartTime, string EndTime)
        {
            // Same four-way split as InitializeBidTime. Only the caption prefix changes between
            // the prequalification stage and other stages.
            if (this._stageType == "00")
            {
                if (!string.IsNullOrEmpty(StartTime) && !string.IsNullOrEmpty(EndTime))
                {
                    lblBidDownLoadTime.Text = "资格预审文件下载时间：" + StartTime + " 至 " + EndTime;
                }
                else if (!string.IsNullOrEmpty(StartTime) && string.IsNullOrEmpty(EndTime))
                {
                    lblBidDownLoadTime.Text = "资格预审文件下载开始时间：" + StartTime;
                }
                else if (string.IsNullOrEmpty(StartTime) && !string.IsNullOrEmpty(EndTime))
                {
                    lblBidDownLoadTime.Text = "资格预审文件下载截止时间：" + EndTime;
                }
                else if (string.IsNullOrEmpty(StartTime) && string.IsNullOrEmpty(EndTime))
                {
                    lblBidDownLoadTime.Visible = false;
                }
            }
            else
            {

                if (!string.IsNullOrEmpty(StartTime) && !string.IsNullOrEmpty(EndTime))
                {
                    lblBidDownLoadTime.Text = "文件下载时间：" + StartTime + " 至 " + EndTime;
                }
                else if (!string.IsNullOrEmpty(StartTime) && string.IsNullOrEmpty(EndTime))
                {
                    lblBidDownLoadTime.Text = "文件下载开始时间：" + StartTime;
                }
                else if (string.IsNullOrEmpty(StartTime) && !string.IsNullOrEmpty(EndTime))
                {
                    lblBidDownLoadTime.Text = "文件下载截止时间：" + EndTime;
                }
                else if (string.IsNullOrEmpty(StartTime) && string.IsNullOrEmpty(EndTime))
                {
                    lblBidDownLoadTime.Visible = false;
                }
            }
        }

        /// <summary>
        /// 显示是否最新文件
        /// </summary>
        private void InitializeIsNewBidingFile()
        {
            // Compares the change time held by the project with the stamp last saved locally after
            // a download, to decide whether a newer tender file exists.
            if (_tenderProjectPacks != null)
            {
                // The stage's bidding-file folder is resolved with no specific pack, so the stamp
                // file is looked up per stage.
                string path = FrmMainControl.FrmMainControlManager().GetBiddingFilePath(_tenderProjectPacks, null, _stageType);
                // Prequalification keeps its own stamp file name, so the two stages never read
                // each other's download time.
                string _path = path + "biddingFileDownLoadTime.txt";
                if (this._stageType == "00")
                {
                    _path = path + "preBiddingFileDownLoadTime.txt";
                }

                // A missing stamp file falls to the else branch and is treated as "not new".
                if (File.Exists(_path))
                {
                    // The loop keeps only the last line, so a file with several lines is judged by
                    // its final entry. An empty file leaves strLine as "".
                    StreamReader sr = new StreamReader(_path);

                    string strLine = string.Empty;

                    //按行读取文本文件
                    while (!sr.EndOfStream)
                    {
                        strLine = sr.ReadLine();
                    }
                    sr.Close();

                    if (this._stageType == "00")
                    {
                        // string.Compare with default culture rules orders same-format timestamps
                        // chronologically. Server "2018-02-02 09:00" against local "2018-01-30
                        // 10:00" gives >0, so the file is flagged new. A non-empty server time
                        // against an empty stamp also gives >0.
                        int _isNewFileFlag = string.Compare(_tenderProjectPacks.PreBiddingFileChangedTime, strLine);
                        if (_isNewFileFlag > 0)
                        {
                            pnlBidNewFileFlag.Visible = true;
                            lblBidNewFileUpdateTime.Text = "更新时间：" + _tenderProjectPacks.PreBiddingFileChangedTime;
                            IsNewFile = true;

                            // A newer file re-shows the download label even if
                            // InitializeEditorAndDownLoad would otherwise hide it because the PDF
                            // exists.
                            lblBidDownload.Visible = true;
                        }
                        else
                        {
                            pnlBidNewFileFlag.Visible = false;
                            IsNewFile = false;
                        }
                    }
                    else
                    {
                        // Same comparison as the prequalification branch, but using
                        // BiddingFileChangedTime.
                        int _isNewFileFlag = string.Compare(_tenderProjectPacks.BiddingFileChangedTime, strLine);
                        if (_isNewFileFlag > 0)
                        {
                            pnlBidNewFileFlag.Visible = true;
                            lblBidNewFileUpdateTime.Text = "更新时间：" + _tenderProjectPacks.BiddingFileChangedTime;
                            IsNewFile = true;

                            lblBidDownload.Visible = true;
                        }
                        else
                        {
                            pnlBidNewFileFlag.Visible = false;
                            IsNewFile = false;
                        }
                    }
                }
                else
                {
                    // Without a stamp file the new-file badge stays hidden and IsNewFile is false.
                    pnlBidNewFileFlag.Visible = false;
                    IsNewFile = false;
                }
            }
        }

        /// <summary>
        /// 显示按钮状态
        /// </summary>
        private void InitializeEditorAndDownLoad()
        {
            // Folder layout is _savePath + stage id + "\". The stage id comes from PreStageId for
            // prequalification and StageId otherwise.
            string stageId;

            if (IsPrequalification())
                stageId = _tenderProjectPacks.PreStageId;
            else
                stageId = _tenderProjectPacks.StageId;

            // This local shadows the field of the same name and holds the stage-id level folder.
            string _savePath = this._savePath + @stageId + @"\";
            string path1 = _savePath + "BiddingFile.pdf";

            // A local BiddingFile.pdf marks the file as downloaded. Its presence alone enables
            // edit, bid and withdraw.
            bool isExistBid = File.Exists(path1);

            lblEdit.Enabled = isExistBid;
            lblBid.Enabled = isExistBid;
            lblWithdrawBid.Enabled = isExistBid;
            // Download is offered when no PDF exists, or when InitializeIsNewBidingFile found a
            // newer server file.
            lblBidDownload.Visible = !isExistBid || IsNewFile;

            // The edit buffer folder carries the round code as a suffix, for example
            // "EditBuffer01". Redo is shown only when that round's buffer already exists.
            string roundPath = _savePath + "EditBuffer" + _tenderProjectPacks.CurrentProjectRoundInfo.RoundCode;
            bool roundExists = Directory.Exists(roundPath);
            lblReDo.Visible = roundExists;
        }

        #region " 控件状态 "

        /// <summary>
        /// 切换标签标示
        /// </summary>
        public void UpdateBidTipText()
        {
            // Later blocks overwrite lblBidTip, so the last matching rule wins. Sign-up sets a
            // base caption, round "01" may replace it with a purchase status, and bid status "01"
            // or "02" overrides both.
            string IsSignUpStatus = "";
            string BidDocPayAuditStatus = "";
            string bidStatus = "";

            string IsSaleBidServicefee = "";
            string bidServicePayStatus = "";

            // Configurable wording for the service fee, spliced into every fee caption below.
            string bidServiceFeeText = SettingConfig.SystemConfigManager().GetAppSettingsBidServiceFeeText();

            // Ordinary-stage fields are loaded first and replaced below when the stage is
            // prequalification.
            IsSignUpStatus = _tenderProjectPacks.IsSignUp;
            BidDocPayAuditStatus = _tenderProjectPacks.BidDocPayAuditStatus;
            bidStatus = _tenderProjectPacks.BidStatus;

            IsSaleBidServicefee = _tenderProjectPacks.IsSaleBidServicefee;
            bidServicePayStatus = _tenderProjectPacks.BidServicePayStatus;

            // For status "03" a memo is kept on the status label's Tag. Nothing in this file reads
            // that Tag.
            if (bidServicePayStatus == "03")
            {
                lblBidServiceFeeStatus.Tag = _tenderProjectPacks.BidServicePayStatusMemo;
            }


            if (IsPrequalification())
            {
                IsSignUpStatus = _tenderProjectPacks.PreIsSignUp;
                BidDocPayAuditStatus = _tenderProjectPacks.PreBidDocPayAuditStatus;
                bidStatus = _tenderProjectPacks.PrebidStatus;

                IsSaleBidServicefee = _tenderProjectPacks.PreIsSaleBidServicefee;
                bidServicePayStatus = _tenderProjectPacks.PreBidServicePayStatus;

                if (bidServicePayStatus == "03")
                {
                    lblBidServiceFeeStatus.Tag = _tenderProjectPacks.PreBidServicePayStatusMemo;
                }
            }

            // With the demo setting on, the fee panel is shown regardless of round or sign-up;
            // otherwise the pay label loses any image.
            if (SettingConfig.SystemConfigManager().GetAppSettingsDemoOpenBidGuarantee())
            {
                pnlBidServerFee.Visible = true;
            }
            else
            {
                lblPayBidServiceFee.Image = null;
            }


            //报名状态
            if (IsSignUpStatus == "00")
            {
                // Sign-up "00", "01" and "02" get their own captions. Null or any other value
                // falls to the not-signed-up caption, and only "01" is coloured green.
                lblBidTip.Text = "报名审核中";
                lblBidTip.ForeColor = System.Drawing.Color.Orange;
                lblBidTip.BorderColor = System.Drawing.Color.Orange;
            }
            else if (IsSignUpStatus == "01")
            {
                lblBidTip.Text = "已报名";
                lblBidTip.ForeColor = System.Drawing.Color.Green;
                lblBidTip.BorderColor = System.Drawing.Color.Green;
            }
            else if (IsSignUpStatus == "02")
            {
                lblBidTip.Text = "报名未通过";
                lblBidTip.ForeColor = System.Drawing.Color.Orange;
                lblBidTip.BorderColor = System.Drawing.Color.Orange;
            }
            else
            {
                lblBidTip.Text = "未报名";
                lblBidTip.ForeColor = System.Drawing.Color.Orange;
                lblBidTip.BorderColor = System.Drawing.Color.Orange;
            }


            // The fee panel's visibility and text are set only in round "01" after sign-up "01".
            // In every other case this block leaves the panel as it was.
            if ((_tenderProjectPacks.CurrentProjectRoundInfo.RoundCode == "01") && IsSignUpStatus == "01")
            {
                if (IsSaleBidServicefee == "01")
                {
                    pnlBidServerFee.Visible = true;

                    // The pay status stored on Tag is what lblPayBidServiceFee_Click later reads
                    // to choose between viewing payment info and paying.
                    lblPayBidServiceFee.Tag = bidServicePayStatus;

                    // "01" and "02" show paid, "04" shows under review and "03" offers re-payment.
                    // Any other code keeps the designer captions.
                    switch (bidServicePayStatus)
                    {
                        case "01":
                        case "02":
                            lblPayBidServiceFee.Text = "缴费情况";
                            lblBidServiceFeeStatus.Text = bidServiceFeeText + "已缴纳";
                            lblBidServiceFeeStatus.ForeColor = Color.Green;
                            lblBidServiceFeeStatus.Image = null;

                            break;
                        case "04":

                            lblPayBidServiceFee.Text = "缴费情况";
                            lblBidServiceFeeStatus.Text = bidServiceFeeText + "审核中";
                            lblBidServiceFeeStatus.Image = null;
                            lblBidServiceFeeStatus.ForeColor = Color.Orange;

                            break;
                        case "03":
                            lblPayBidServiceFee.Text = "重新支付";
                            lblBidServiceFeeStatus.Text = bidServiceFeeText + "未通过";
                            lblBidServiceFeeStatus.ForeColor = Color.Red;
                            lblBidServiceFeeStatus.Image = null;
                            break;
                        // Unlike the other cases, "00" does not clear
                        // lblBidServiceFeeStatus.Image.
                        case "00":
                            lblPayBidServiceFee.Text = "立即支付";
                            lblBidServiceFeeStatus.Text = "未支付" + bidServiceFeeText;
                            lblBidServiceFeeStatus.ForeColor = Color.Red;
                            break;
                    }



                }
                else
                {
                    pnlBidServerFee.Visible = false;
                }
                
            }

            // Purchase status applies only in round "01". Status "00" changes the caption only
            // when sign-up is "01", so an unapproved sign-up keeps its own caption.
            if ((_tenderProjectPacks.CurrentProjectRoundInfo.RoundCode == "01"))
            {
                if (BidDocPayAuditStatus == "00")
                {
                    if (IsSignUpStatus == "01")
                    {
                        lblBidTip.Text = "未购买标书";
                        lblBidTip.ForeColor = System.Drawing.Color.Orange;
                        lblBidTip.BorderColor = System.Drawing.Color.Orange;
                    }
                }
                else if (BidDocPayAuditStatus == "01" || BidDocPayAuditStatus == "02")
                {
                    // Only the text colour turns green here. The border keeps whatever colour the
                    // sign-up block set.
                    lblBidTip.Text = "已购买标书";
                    lblBidTip.ForeColor = System.Drawing.Color.Green;
                }
                else if (BidDocPayAuditStatus == "03")
                {
                    lblBidTip.Text = "标书费审核未通过";
                    lblBidTip.ForeColor = System.Drawing.Color.Orange;
                    lblBidTip.BorderColor = System.Drawing.Color.Orange;
                }
                else if (BidDocPayAuditStatus == "04")
                {
                    lblBidTip.Text = "标书费审核中";
                    lblBidTip.ForeColor = System.Drawing.Color.Orange;
                    lblBidTip.BorderColor = System.Drawing.Color.Orange;
                }

            }


            //投标状态
            if (bidStatus == "00")
            {
            }
            else if (bidStatus == "01")
            {
                // Bid status is applied last, so "01" and "02" override any sign-up or purchase
                // caption. "00" and other values leave the earlier caption in place.
                lblBidTip.Text = "已投标";
                lblBidTip.ForeColor = System.Drawing.Color.Green;
                lblBidTip.BorderColor = System.Drawing.Color.Green;
            }
            else if (bidStatus == "02")
            {
                lblBidTip.Text = "已撤标";
                lblBidTip.ForeColor = System.Drawing.Color.Orange;
                lblBidTip.BorderColor = System.Drawing.Color.Orange;
            }
        }
        #endregion

        #region " Download & Edit "

        /// <summary>
        /// Opens the bid-file maker for the current stage after the new-file, give-up and
        /// index-file checks pass. Any exception is logged and shown.
        /// </summary>
        private void lblEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // While a newer tender file is flagged, editing is refused until the file is
                // downloaded again.
                if (pnlBidNewFileFlag.Visible)
                {
                    FrmMessage.ShowModal(Consts.PurchaseOrBiddingName + "文件已更新，您需要重新下载文件！"); return;
                }

                if (_tenderProjectPacks != null)
                {
                    string tenderNo;
                    string tenderName;
                    string stageId;
                    string packId;
                    string packCode;
                    string packName;
                    string path;
                    string createMethod;
                    string isNeedBidServiceFee;
                    string serviceFeeStatus;
                    string tenderMethord;
                    string limitPrice;
                    string isIncludeNotPublicBid;
                    string isGiveUpBid;
                    string decryptionMethod;

                    string bidStartTime;
                    string bidEndTime;

                    string tenderNoNumber;

                    // Rebuilds the same stage folder path that Load stores in _savePath, rather
                    // than reading the field.
                    path = FrmMainControl.FrmMainControlManager().GetLocalProjectPath() + _tenderProjectPacks.TenderIdOrNo + @"\" + _stageType + @"\";
                    tenderNo = _tenderProjectPacks.TenderNo;
                    tenderName = _tenderProjectPacks.TenderName;
                    packId = string.Empty;
                    packCode = "";
                    packName = "";

                    // Starts at "01" but is always replaced below by the stage's decryption
                    // method, which may be null.
                    decryptionMethod = "01";
                    if (IsPrequalification())
                    {
                        stageId = _tenderProjectPacks.PreStageId;
                        isNeedBidServiceFee = _tenderProjectPacks.PreIsSaleBidServicefee;
                        serviceFeeStatus = _tenderProjectPacks.PreBidServicePayStatus;
                        decryptionMethod = _tenderProjectPacks.PreBidFileDecryptionMethod;

                        bidStartTime = _tenderProjectPacks.PreBidStartTime;
                        bidEndTime = _tenderProjectPacks.PreBidEndTime;
                    }
                    else
                    {
                        stageId = _tenderProjectPacks.StageId;
                        isNeedBidServiceFee = _tenderProjectPacks.IsSaleBidServicefee;
                        serviceFeeStatus = _tenderProjectPacks.BidServicePayStatus;
                        decryptionMethod = _tenderProjectPacks.BidFileDecryptionMethod;

                        bidStartTime = _tenderProjectPacks.BidStartTime;
                        bidEndTime = _tenderProjectPacks.BidEndTime;
                    }
                    limitPrice = _tenderProjectPacks.LimitPrice;
                    isIncludeNotPublicBid = _tenderProjectPacks.IsIncludeNotPublicBid;
                    isGiveUpBid = _tenderProjectPacks.IsGiveUpBid;
                    createMethod = _tenderProjectPacks.CreateMethod;
                    tenderMethord = _tenderProjectPacks.TenderMethod;

                    // From here on, path points at the stage-id folder that holds
                    // BiddingFileIndex.xml.
                    path += stageId + @"\";

                    tenderNoNumber = _tenderProjectPacks.TenderNoNumber;
                    //判断是否已弃标

                    if (!string.IsNullOrEmpty(isGiveUpBid))
                    {
                        // Only give-up value "00" prompts. Cancel aborts; OK continues into the
                        // maker, as does any other value.
                        if (isGiveUpBid == "00")
                        {
                            if (MessageBox.Show("此项目（包件）已弃标，不能再投标！是否继续查看编辑?", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                    }

                    // BiddingFileIndex.xml marks a completed download. Without it the user is told
                    // to download first and the maker is not started.
                    if (!File.Exists(path + "BiddingFileIndex.xml"))
                    {
                        if (IsPrequalification())
                            FrmMessage.Show("请先下载资格预审文件！");
                        else
                            FrmMessage.Show("请先下载" + Consts.PurchaseOrBiddingName + "文件！");
                        return;
                    }

                    //判断是否含有清单

                    string _hasBill = IsHasBill(path).ToString().ToLower();

                    // The pack code, pack name and pack id are all passed as empty strings. The
                    // round's document type and round code come from CurrentProjectRoundInfo.
                    StartBidMaker(path, tenderNo, tenderName, packCode, packName, stageId
                        , createMethod, isNeedBidServiceFee, serviceFeeStatus, tenderMethord
                        , _hasBill, limitPrice, isIncludeNotPublicBid, isGiveUpBid, decryptionMethod, _tenderProjectPacks.CurrentProjectRoundInfo.BidDocumentType, _tenderProjectPacks.CurrentProjectRoundInfo.RoundCode, bidStartTime, bidEndTime, tenderNoNumber, packId
                        );
                }
            }
            catch (Exception exp)
            {
                // Failures from the checks or from building the call are logged and shown as a
                // message box; nothing is retried.
                Comm.Library.LogHelper.WriteLog("异常", exp);
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// _stageType must be non-null, since calling Equals on a null reference throws
        /// NullReferenceException.
        /// </summary>
        private bool IsPrequalification()
        {
            return _stageType.Equals("00");
        }

        /// <summary>
        /// Creates the stage folder if needed, then packs every argument into one key=value string
        /// joined by '&amp;' in a fixed order. The values are concatenated as they are, without
        /// encoding.
        /// </summary>
        private void StartBidMaker(string path, string tenderNo, string tenderName, string PackCode
            , string packName, string stageId, string createMethod, string isNeedBidServiceFee
            , string serviceFeeStatus, string tenderMethord, string hasBill, string limitPrice, string isIncludeNotPublicBid
            , string isGiveUpBid, string decryptionMethod
            , string bidDocumentType, string currentRoundsCode, string bidStartTime, string bidEndTime, string tenderNoNumber, string packId)
        {

            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            try
            { 
                // Session credentials and tokens are read from the current membership state at
                // click time, not cached in this control.
                string UserID = Consts.MeberShip.MembershipAccountInfo.LoginAccount;//会员账号
                string Password = Consts.MeberShip.MembershipAccountInfo.LoginAccountPassword;//会员账号密码
                string AccessToken = Consts.MeberShip.MembershipAccountInfo.AccessToken;//控制真实登录token
                string organizationName = Consts.MeberShip.MembershipAccountInfo.OrganizationName;//组织名称
                string caOrgType = Consts.MeberShip.MembershipAccountInfo.CaOrgType;
                string accessToken_AppService = Consts.MeberShip.MembershipAccountInfo.AccessToken_AppService;

                // When LoginAccount is null, orgCode is sent empty; every other value is appended
                // as given.
                string parameters = "BidPath=" + path + "&TenderNo=" + tenderNo + "&TenderName=" + tenderName
                    + "&PackCode=" + PackCode + "&PackName=" + packName + "&StageId=" + stageId
                    + "&UserId=" + UserID
                    + "&UserPassword=" + Password + "&AccessToken=" + AccessToken
                    + "&StageType=" + _stageType + "&createMethod=" + createMethod
                    + "&IsNeedBidServiceFee=" + isNeedBidServiceFee + "&BidServiceFeeStatus=" + serviceFeeStatus
                    + "&TenderMethord=" + tenderMethord + "&HasBill=" + hasBill
                    + "&LimitPrice=" + limitPrice + "&IsIncludeNotPublicBid=" + isIncludeNotPublicBid
                + "&IsGiveUpBid=" + isGiveUpBid
                + "&orgCode=" + (Consts.MeberShip.LoginAccount == null ? "" : Consts.MeberShip.LoginAccount.OrgCode) + "&decMethod=" + decryptionMethod
                + "&bidDocumentType=" + bidDocumentType + "&currentRoundsCode=" + currentRoundsCode
                + "&OrganizationName=" + organizationName

                + "&BidStartTime=" + bidStartTime + "&BidEndTime=" + bidEndTime
                + "&tenderNoNumber=" + tenderNoNumber
                + "&packId=" + packId
                + "&unifiedTransactionCode=" + Consts.MeberShip.MembershipAccountInfo.UnifiedTransactionCode
                + "&caOrgType=" + caOrgType + "&platformCode=" + ServicesConfig.ServicesConfigManager().GetSelectedPlatformCode()
                + "&accessToken_AppService=" + accessToken_AppService
                + "&loginUserType=" + Consts.MeberShip.MembershipAccountInfo.LoginUserType

                ;

                // Action "run" with Data in "id|display name" form asks the host app to launch the
                // named tool. The parameter string travels in Extras.
                BroadcastMsg broadcast = new BroadcastMsg();
                broadcast.Action = "run";
                broadcast.SenderName = "welritec_xmgl";
                broadcast.Data = "welritec_tbwjzz|投标文件制作工具";
                broadcast.Extras = parameters;
                Consts.HostApp.SendBroadcast(broadcast);


            }
            catch (Exception exp)
            {
                // A failure while building or sending the broadcast is logged and reported as a
                // failure to open the tool.
                Comm.Library.LogHelper.WriteLog("异常", exp);
                FrmMessage.Instance.ShowMessageBox("打开工具失败！");
            }
        }


        /// <summary>
        /// 判断项目是否含有清单
        /// </summary>
        /// <returns></returns>
        private bool IsHasBill(string wordPath)
        {
            //1、先查找DocProps.xml，找到BillType 不是 00的
            string filePath = Path.Combine(wordPath, "DocProps.xml");
            // DocProps.xml is checked first: a non-empty BillType other than "00" means a bill is
            // present. BillType "01" returns true at once, while "00" or an empty value falls
            // through to the appendix index.
            if (File.Exists(filePath))
            {
                DocProps docProps = XmlSerializerHelper.DeserializerFromFile<DocProps>(filePath);

                if (!string.IsNullOrEmpty(docProps.BillType))
                {
                    if (!docProps.BillType.Equals("00"))
                    {
                        return true;
                    }
                }
            }

            // Any appendix entry whose Type is exactly "bill" counts. A missing index gives an
            // empty list and so false.
            List<FileIndexItemInfo> list = ReadAppendixIndexList(wordPath);
            if (list != null && list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    FileIndexItemInfo appendixItem = list[i];
                    if (appendixItem.Type == "bill")
                        return true;
                }
            }
            return false;
        }


        /// <summary>
        /// 加载附件索引
        /// </summary>
        public List<FileIndexItemInfo> ReadAppendixIndexList(string filePath)
        {
            // Returns an empty list rather than null when BiddingAppendixIndex.xml is absent.
            // Otherwise the file is read with root "fileItemList" and the namespace detected from
            // the file itself.
            List<FileIndexItemInfo> list = new List<FileIndexItemInfo>();

            string xmlFilePath = Path.Combine(filePath, "BiddingAppendixIndex.xml");
            if (!File.Exists(xmlFilePath))
                return list;
            string ns = XmlSerializerHelper.GetNameSpaceByFile(xmlFilePath);
            list = XmlSerializerHelper.DeserializerFromFile<List<FileIndexItemInfo>>(xmlFilePath, "fileItemList", ns);

            return list;
        }

        /// <summary>
        /// 检查投标文件下载时间
        /// </summary>
        private void lblDownload_Click(object sender, EventArgs e)
        {
            // Both bounds stay empty when _tenderProjectPacks is null, so the window checks are
            // skipped and the download starts.
            string downLoadStarTime = "";
            string downLoadEndTime = "";

            if (_tenderProjectPacks != null)
            {
                if (this._stageType == "00")
                {
                    downLoadStarTime = _tenderProjectPacks.PreDocDownloadStartTime;
                    downLoadEndTime = _tenderProjectPacks.PreDocDownloadEndTime;
                }
                else
                {
                    downLoadStarTime = _tenderProjectPacks.DocDownloadStartTime;
                    downLoadEndTime = _tenderProjectPacks.DocDownloadEndTime;
                }
            }

            // The window is checked against the shared server clock, not the local machine time.
            DateTime _serverTime = GlobalTimer.GlobalTimer._ServerTime;
            if (!string.IsNullOrEmpty(downLoadStarTime))
            {
                DateTime _downLoadStarTime;

                // An unparsable start time is ignored rather than blocking. A start of 09:00 with
                // server time 08:30 shows the not-started message and returns.
                if (DateTime.TryParse(downLoadStarTime, out _downLoadStarTime))
                {
                    if (_serverTime < _downLoadStarTime)
                    {
                        FrmMessage.ShowModal("下载" + Consts.PurchaseOrBiddingName + "文件时间未开始！"); return;
                    }
                }
            }
            if (!string.IsNullOrEmpty(downLoadEndTime))
            {
                DateTime _downLoadEndTime;

                // Same treatment for the end bound: an unparsable value is skipped, and a server
                // time later than the end blocks the download.
                if (DateTime.TryParse(downLoadEndTime, out _downLoadEndTime))
                {
                    if (_serverTime > _downLoadEndTime)
                    {
                        FrmMessage.ShowModal("下载" + Consts.PurchaseOrBiddingName + "文件时间已过！"); return;
                    }
                }
            }

            // Reached only when neither bound blocks the download.
            DoDownloadBiddingFile();
        }

        #endregion

        /// <summary>
        /// 执行包件下载
        /// </summary>
        private void DoDownloadBiddingFile()
        {
            // The progress control takes pnlAction's place until a close or complete callback
            // swaps them back.
            ctrlDownloadBiddingFile1.Visible = true;
            pnlAction.Visible = false;

            // Downloads for the whole project, with no specific pack.
            ctrlDownloadBiddingFile1.ExecDownLoad(_tenderProjectPacks, null);
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseDownloadIntercept(object sender, EventArgs e)
        {
            // The callback may arrive off the UI thread, so the swap is marshalled through Invoke
            // when needed.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    ctrlDownloadBiddingFile1.Visible = false;
                    pnlAction.Visible = true;
                }));
            }
            else
            {
                ctrlDownloadBiddingFile1.Visible = false;
                pnlAction.Visible = true;
            }
        }

        /// <summary>
        /// 下载完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadCompleteIntercept(object sender, EventArgs e)
        {
            // Restores pnlAction, hides the download label and clears the new-file badge, since
            // the latest file is now local.
            ctrlDownloadBiddingFile1.Visible = false;
            pnlAction.Visible = true;


            lblBidDownload.Visible = false;    //下载按钮

            //有新标书下载之时，就会控制新标书的提示框，这个时候就已经完成下载了，所以根据是否控件重新检查
            pnlBidNewFileFlag.Visible = false;

            //可以重新编辑
            if (!lblEdit.Enabled)
                lblEdit.Enabled = true;

            //当下载之后行为按钮可用
            lblBid.Enabled = true;
            // A finished download enables edit, bid and withdraw without re-checking for
            // BiddingFile.pdf.
            lblWithdrawBid.Enabled = true;

            // Forwards the original sender and args to the subscriber, if there is one.
            if (OnDownloadComplete != null)
                OnDownloadComplete(sender, e);
        }

        #region " 投标状态 "

        /// <summary>
        /// The redo label only pops up a one-item menu; the actual work happens in
        /// cmsReDoItem_Click.
        /// </summary>
        private void lblReDo_Click(object sender, EventArgs e)
        {
            Comm.Library.Controls.ContextMenuDecorate.PopContextMenu(sender as Control, cmsMReDoEdit);
        }

        /// <summary>
        /// Order matters: confirm, refuse while a process with the name below is running, refuse
        /// while a newer file is flagged, require the index, move the old buffer aside, then
        /// relaunch the maker.
        /// </summary>
        private void cmsReDoItem_Click(object sender, EventArgs e)
        {
            try
            {
                string msg = "确定要重新制作投标文件吗？（重新制作后，原投标文件数据将被清除，请谨慎操作！）";
                if (FrmMessage.Show(msg, FrmMessageType.YesNo) != DialogResult.Yes)
                {
                    return;
                }

                // Matches the exact process name. A running instance stops the redo before any
                // folder is touched.
                Process[] processes = Process.GetProcesses();

                for (int i = 0; i < processes.Length; i++)
                {
                    if (processes[i].ProcessName.ToString() == "WELRITEC.BidFileMaker")
                    {
                        FrmMessage.ShowModal("投标文件制作工具已经在运行，请先关闭后再继续操作！");
                        return;
                    }
                }
                if (pnlBidNewFileFlag.Visible)
                {
                    FrmMessage.ShowModal(Consts.PurchaseOrBiddingName + "文件已更新，您需要重新下载文件！"); return;
                }

                if (_tenderProjectPacks != null)
                {
                    string path;
                    string tenderNo;
                    string tenderName;
                    string stageId;
                    string packCode = "";
                    string packName = "";
                    string createMethod;
                    string isNeedBidServiceFee;
                    string serviceFeeStatus;
                    string tenderMethord;

                    string limitPrice;
                    string isIncludeNotPublicBid;
                    string isGiveUpBid;
                    string decryptionMethod;
                    string packId = "";
                    string bidStartTime;
                    string bidEndTime;
                    string tenderNoNumber;
                    tenderNoNumber = _tenderProjectPacks.TenderNoNumber;

                    decryptionMethod = "01";

                    tenderNo = _tenderProjectPacks.TenderNo;
                    tenderName = _tenderProjectPacks.TenderName;

                    if (IsPrequalification())
                    {
                        stageId = _tenderProjectPacks.PreStageId;
                        isNeedBidServiceFee = _tenderProjectPacks.PreIsSaleBidServicefee;
                        serviceFeeStatus = _tenderProjectPacks.PreBidServicePayStatus;
                        decryptionMethod = _tenderProjectPacks.PreBidFileDecryptionMethod;
                        bidStartTime = _tenderProjectPacks.PreBidStartTime;
                        bidEndTime = _tenderProjectPacks.PreBidEndTime;
                    }
                    else
                    {
                        stageId = _tenderProjectPacks.StageId;
                        isNeedBidServiceFee = _tenderProjectPacks.IsSaleBidServicefee;
                        serviceFeeStatus = _tenderProjectPacks.BidServicePayStatus;
                        decryptionMethod = _tenderProjectPacks.BidFileDecryptionMethod;
                        bidStartTime = _tenderProjectPacks.BidStartTime;
                        bidEndTime = _tenderProjectPacks.BidEndTime;
                    }

                    limitPrice = _tenderProjectPacks.LimitPrice;
                    isIncludeNotPublicBid = _tenderProjectPacks.IsIncludeNotPublicBid;
                    isGiveUpBid = _tenderProjectPacks.IsGiveUpBid;
                    createMethod = _tenderProjectPacks.CreateMethod;
                    tenderMethord = _tenderProjectPacks.TenderMethod;

                    // Uses the _savePath set in Load, so Load must have run before this handler.
                    path = this._savePath + stageId + @"\";

                    if (!File.Exists(path + "BiddingFileIndex.xml"))
                    {
                        if (IsPrequalification())
                            FrmMessage.Show("请先下载资格预审文件！");
                        else
                            FrmMessage.Show("请先下载" + Consts.PurchaseOrBiddingName + "文件！");
                        return;
                    }

                    // Only the current round's buffer folder is moved aside; buffers for other
                    // rounds are left alone.
                    string validPath = path + "EditBuffer" + _tenderProjectPacks.CurrentProjectRoundInfo.RoundCode;//投标文件父路径
                    if (Directory.Exists(validPath))
                    {
                        try
                        {
                            // The old buffer is renamed, not deleted, to a folder named by the
                            // local time in yyyyMMddHHmmss form inside the stage folder.
                            string newValidPath = path + DateTime.Now.ToString("yyyyMMddHHmmss");

                            Directory.Move(validPath, newValidPath);
                        }
                        catch (Exception exp)
                        {
                            // If the move fails, for example because a file is locked, the redo
                            // stops before the maker is launched.
                            Comm.Library.LogHelper.WriteLog("备份投标文件异常", exp);
                            FrmMessage.ShowModal("清除原投标文件数据失败！请确认投标文件制作工具以及相关文件已关闭。");
                            return;
                        }
                    }

                    //判断是否含有清单

                    string _hasBill = IsHasBill(path).ToString().ToLower();

                    StartBidMaker(path, tenderNo, tenderName, packCode, packName, stageId
                        , createMethod, isNeedBidServiceFee, serviceFeeStatus, tenderMethord
                        , _hasBill, limitPrice, isIncludeNotPublicBid, isGiveUpBid, decryptionMethod, _tenderProjectPacks.CurrentProjectRoundInfo.BidDocumentType, _tenderProjectPacks.CurrentProjectRoundInfo.RoundCode, bidStartTime, bidEndTime, tenderNoNumber, packId
                        );
                }

            }
            catch (Exception exp)
            {
                Comm.Library.LogHelper.WriteLog("异常", exp);
                MessageBox.Show(exp.Message);
            }
        }
        #endregion

        #region " 撤标 "
        /// <summary>
        /// Sends the bidding tool a custom-scheme argument string. The operation type depends on
        /// whether a complete edit buffer exists for the current round.
        /// </summary>
        private void lblWithdrawBid_Click(object sender, EventArgs e)
        {
            try
            {
                if (_tenderProjectPacks != null)
                {
                    string path;

                    string stageId;
                    string operateType;
                    string isIncludeNotPublicBid;

                    string decryptionMethod;

                    isIncludeNotPublicBid = _tenderProjectPacks.IsIncludeNotPublicBid;

                    decryptionMethod = "01";

                    if (IsPrequalification())
                    {
                        stageId = _tenderProjectPacks.PreStageId;
                        decryptionMethod = _tenderProjectPacks.PreBidFileDecryptionMethod;
                    }
                    else
                    {
                        stageId = _tenderProjectPacks.StageId;
                        decryptionMethod = _tenderProjectPacks.BidFileDecryptionMethod;
                    }

                    path = this._savePath + stageId + @"\";

                    // Operation "02" is chosen when every indexed bid file is present, and "03"
                    // otherwise, including when no buffer exists.
                    bool isExistBid = FileExist(path);
                    if (isExistBid)
                        operateType = "02";
                    else
                        operateType = "03";

                    String editPath = path + "EditBuffer" + _tenderProjectPacks.CurrentProjectRoundInfo.RoundCode;

                    string accessToken_AppService = Consts.MeberShip.MembershipAccountInfo.AccessToken_AppService;

                    // Placeholders are not in numeric order: {5}, the password, comes right after
                    // {1}. Keep the argument list and indices aligned when editing.
                    string args = string.Format("gxtbm://userName={0}&accessToken={1}&password={5}&editPath={2}&operateType={3}&isIncludeNotPublicBid={4}&orgCode={6}&decMethod={7}&roundID={8}&unifiedTransactionCode={9}&caOrgType={10}&platformCode={11}&accessToken_AppService={12}&loginUserType={13}"
                        , Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, editPath, operateType, isIncludeNotPublicBid
                        , Consts.MeberShip.LoginAccount.LoginAccountPassword, Consts.MeberShip.LoginAccount.OrgCode, decryptionMethod, _tenderProjectPacks.CurrentProjectRoundInfo.RoundID
                        , Consts.MeberShip.MembershipAccountInfo.UnifiedTransactionCode
                        , Consts.MeberShip.MembershipAccountInfo.CaOrgType, ServicesConfig.ServicesConfigManager().GetSelectedPlatformCode()
                        , accessToken_AppService, Consts.MeberShip.LoginAccount.LoginUserType);

                    // Same broadcast shape as StartBidMaker, but Data names the bidding tool
                    // instead of the file maker.
                    BroadcastMsg broadcast = new BroadcastMsg();
                    broadcast.Action = "run";
                    broadcast.SenderName = "welritec_xmgl";
                    broadcast.Data = "welritec_tbgj|投标工具";
                    broadcast.Extras = args;
                    Consts.HostApp.SendBroadcast(broadcast);
                }
            }
            catch (Exception exp)
            {
                Comm.Library.LogHelper.WriteLog("异常", exp);
                MessageBox.Show(exp.Message);
            }
        }
        #endregion

        #region " Public Methord "

        /// <summary>
        /// True only if the round's EditBuffer folder, its BidFileIndex.xml and every listed file
        /// exist. Children of the enterprise-qualification chapter are the only files not checked.
        /// </summary>
        private bool FileExist(string path)
        {
            string validPath = path + "EditBuffer" + _tenderProjectPacks.CurrentProjectRoundInfo.RoundCode;//投标文件父路径
            bool result = Directory.Exists(validPath);
            if (result)
            {
                if (File.Exists(validPath + @"\BidFileIndex.xml"))
                {
                    string bidFileIndexPath = validPath + @"\BidFileIndex.xml";
                    bool allFileExist = true;
                    try
                    {
                        // The list is read with root "bidFileItemList". A null or empty list
                        // returns false at once.
                        List<BidFileIndexItem> fileItemList = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(bidFileIndexPath, "bidFileItemList");
                        if (fileItemList == null || fileItemList.Count <= 0)
                            return false;

                        string ignoreFilterId = "";
                        // Only the first enterprise-qualification chapter's id is taken as the
                        // skip key.
                        foreach (BidFileIndexItem fileItem in fileItemList)
                        {
                            if (fileItem.ChapterType == "EnterpriseQualification")
                            {
                                ignoreFilterId = fileItem.Id;
                                break;
                            }
                        }

                        // Only items whose PId equals that chapter's id are skipped. With chapter
                        // id "7", an item with PId "7" is skipped, while the chapter item itself
                        // is still checked.
                        foreach (BidFileIndexItem fileItem in fileItemList)
                        {
                            if (!string.IsNullOrEmpty(ignoreFilterId))
                            {
                                if (!string.IsNullOrEmpty(fileItem.PId)
                                    && fileItem.PId == ignoreFilterId)
                                {
                                    continue;
                                }
                            }

                            // Each file is looked for directly inside the buffer folder, by name
                            // plus extension.
                            string fileItemPath = validPath + @"\" + fileItem.FileNameWithExt;

                            if (!File.Exists(fileItemPath))
                                allFileExist = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Read or parse errors count as "not all present". They are also logged
                        // and shown to the user.
                        allFileExist = false;
                        Comm.Library.LogHelper.WriteLog(ex.Message + "  BidfileIndex.xml " + validPath);
                        FrmMessage.ShowModal(ex.Message + "  BidfileIndex.xml " + validPath);
                    }

                    return allFileExist;
                }
            }
            return false;
        }

        #endregion

        #region " 支付投标服务费 IsPrequalification "

        /// <summary>
        /// With the demo setting on, the click does nothing. Otherwise the status in Tag picks
        /// between viewing payment info and paying.
        /// </summary>
        private void lblPayBidServiceFee_Click(object sender, EventArgs e)
        {
            string stageId = _tenderProjectPacks.StageId;

            if (IsPrequalification())
            {
                stageId = _tenderProjectPacks.PreStageId;
            }


            if (SettingConfig.SystemConfigManager().GetAppSettingsDemoOpenBidGuarantee())
            {

            }
            else
            {
                // Tag is set only by UpdateBidTipText's round-01, signed-up branch. Otherwise it
                // is null and the click goes down the payment path.
                string payStatus = lblPayBidServiceFee.Tag as string;

                if (payStatus == "01" || payStatus == "02" || payStatus == "04")
                {
                    FrmPayInfo frm = new FrmPayInfo(stageId, _tenderProjectPacks, Consts.MeberShip.LoginAccount, _stageType, "BidServiceFee");
                    frm.ShowDialog(this);
                }
                else
                {

                    //判断开标或初始报价时间是否结束，如果结束则不允许付款
                    try
                    {
                        // Payment is refused once the opening time has passed on the server clock.
                        DateTime _serverTime = GlobalTimer.GlobalTimer._ServerTime;
                        string openBidTime = "";//开标时间或初始报价时间

                        if (IsPrequalification())
                        {
                            openBidTime = _tenderProjectPacks.PreOpenBidStartTime;
                        }
                        else
                        {
                            // With two-stage opening "01", the earlier of the unpriced and priced
                            // start times is used. Unpriced 09:00 with priced 14:00 picks 09:00;
                            // if only the unpriced time parses, that one is used.
                            if (!string.IsNullOrEmpty(_tenderProjectPacks.IsTwoBidOpening) && _tenderProjectPacks.IsTwoBidOpening == "01")
                            {
                                DateTime unPriceTime, priceTime;
                                bool hasUnPrice = DateTime.TryParse(_tenderProjectPacks.OpenBidUnPriceStartTime, out unPriceTime);
                                bool hasPrice = DateTime.TryParse(_tenderProjectPacks.OpenBidStartTime, out priceTime);
                                openBidTime = hasUnPrice && (!hasPrice || unPriceTime < priceTime) ? _tenderProjectPacks.OpenBidUnPriceStartTime : _tenderProjectPacks.OpenBidStartTime;
                            }
                            else
                            {
                                openBidTime = _tenderProjectPacks.OpenBidStartTime;
                            }
                        }

                        // An empty opening time allows payment. An exception from DateTime.Parse
                        // is caught by the empty catch, so the payment form still opens.
                        if (!string.IsNullOrEmpty(openBidTime))
                        {
                            if (_serverTime > DateTime.Parse(openBidTime))
                            {
                                string bidServiceFeeText = SettingConfig.SystemConfigManager().GetAppSettingsBidServiceFeeText();
                                FrmMessage.ShowModal("项目已开标，无法缴纳" + bidServiceFeeText); return;
                            }
                        }
                    }
                    catch { }

                    // A dialog result of OK means payment went through, so the fee captions and
                    // the Tag are rebuilt.
                    FrmPayBidServiceFee frm = new FrmPayBidServiceFee(stageId, _tenderProjectPacks, Consts.MeberShip.LoginAccount, _stageType);
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        UpdateBidTipText();
                    }
                }

            }
        }
        #endregion

        #region " 投标(IsPrequalification) "
        /// <summary>
        /// Launches the bidding tool with operation "01", after checking that any required service
        /// fee has been paid.
        /// </summary>
        private void lblBid_Click(object sender, EventArgs e)
        {
            try
            {

                if (_tenderProjectPacks != null)
                {
                    string stageId = "";
                    string operateType = "01";

                    string isNeedBidServiceFee;
                    string serviceFeeStatus;

                    string isIncludeNotPublicBid = "";
                    string decryptionMethod = "";
                    string editPath;

                    // These defaults are replaced below by the stage's own values, so they take
                    // effect only if an assignment yields the same value.
                    isNeedBidServiceFee = "01";
                    decryptionMethod = "01";

                    isIncludeNotPublicBid = _tenderProjectPacks.IsIncludeNotPublicBid;

                    if (IsPrequalification())
                    {
                        stageId = _tenderProjectPacks.PreStageId;
                        isNeedBidServiceFee = _tenderProjectPacks.PreIsSaleBidServicefee;
                        serviceFeeStatus = _tenderProjectPacks.PreBidServicePayStatus;
                        decryptionMethod = _tenderProjectPacks.PreBidFileDecryptionMethod;
                    }
                    else
                    {
                        stageId = _tenderProjectPacks.StageId;
                        isNeedBidServiceFee = _tenderProjectPacks.IsSaleBidServicefee;
                        serviceFeeStatus = _tenderProjectPacks.BidServicePayStatus;
                        decryptionMethod = _tenderProjectPacks.BidFileDecryptionMethod;
                    }

                    // Points at the current round's buffer, for example stage folder +
                    // "EditBuffer02" for round "02".
                    editPath = _savePath + stageId + @"\" + "EditBuffer" + _tenderProjectPacks.CurrentProjectRoundInfo.RoundCode;

                    // A fee is enforced only when it is required ("01"). Then only status "01" or
                    // "02" passes; "00", "03" and "04" are refused.
                    if (isNeedBidServiceFee == "01")
                    {
                        if (serviceFeeStatus != "01" && serviceFeeStatus != "02")
                        {
                            FrmMessage.ShowModal("投标服务费未缴纳，不能投标！"); return;
                        }
                    }

                    string accessToken_AppService = Consts.MeberShip.MembershipAccountInfo.AccessToken_AppService;

                    // Same argument layout as the withdraw handler, differing only in operateType
                    // and in the edit path built here.
                    string args = string.Format("gxtbm://userName={0}&accessToken={1}&password={5}&editPath={2}&operateType={3}&isIncludeNotPublicBid={4}&orgCode={6}&decMethod={7}&roundID={8}&unifiedTransactionCode={9}&caOrgType={10}&platformCode={11}&accessToken_AppService={12}&loginUserType={13}"
                        , Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, editPath, operateType, isIncludeNotPublicBid
                        , Consts.MeberShip.LoginAccount.LoginAccountPassword, Consts.MeberShip.LoginAccount.OrgCode, decryptionMethod, _tenderProjectPacks.CurrentProjectRoundInfo.RoundID
                        , Consts.MeberShip.MembershipAccountInfo.UnifiedTransactionCode
                        , Consts.MeberShip.MembershipAccountInfo.CaOrgType, ServicesConfig.ServicesConfigManager().GetSelectedPlatformCode()
                        , accessToken_AppService, Consts.MeberShip.LoginAccount.LoginUserType);

                    BroadcastMsg broadcast = new BroadcastMsg();
                    broadcast.Action = "run";
                    broadcast.SenderName = "welritec_xmgl";
                    broadcast.Data = "welritec_tbgj|投标工具";
                    broadcast.Extras = args;
                    Consts.HostApp.SendBroadcast(broadcast);
                }
            }
            catch (Exception exp)
            {
                Comm.Library.LogHelper.WriteLog("异常", exp);
                MessageBox.Show(exp.Message);
            }
        }
        #endregion

    }
}
