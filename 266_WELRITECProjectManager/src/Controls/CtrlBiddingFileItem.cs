/*
 * Shows one bidding-document row for a project or for a single pack: purchase and download time
 * lines, a registration and payment badge, pay, download, view and export actions, and attachment
 * views read from disk. The project sits in pnlAction.Tag; for a pack row the pack sits in
 * this.Tag and lblDownload.Tag, and StageType "00" switches lookups to the Pre* fields. Load flags
 * a newer server file. A download click checks that flag and the server-time window, then hands
 * off to the embedded download control. On completion, edited EditBuffer data is merged with the
 * fresh files and size and status are refreshed on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Comm.Controls;
using System.Reflection;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using Comm.Library;
using System.Diagnostics;
using Comm.Library.XML;
using System.IO;
using WELRITEC.ProjectService.Model;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.Pay;
using System.Threading;
using System.Xml;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ProjectManager.Controls
{
    /// <summary>
    /// Callers must put a TenderProjectPacks in pnlAction.Tag before the control loads or
    /// refreshes. For a pack row, this.Tag drives status and folder lookups and lblDownload.Tag
    /// drives the time checks. A non-null lblPay.Tag makes the pay handlers read the pack instead
    /// of the project.
    /// </summary>
    public class CtrlBiddingFileItem : UserControl
    {
        /// <summary>
        /// The stage code is copied to the download control and used in local folder paths; "00"
        /// selects the Pre* fields everywhere in this class.
        /// </summary>
        public string StageType { get; set; }
        public EventHandler OnDownloadComplete;
        public EventHandler OnPayComplete;

        /// <summary>
        /// This is the folder holding DocProps.xml and BiddingAppendixIndex.xml, set only by the
        /// second constructor. While it is null, attachments and the Excel-export check are not
        /// redone after a download.
        /// </summary>
        private string _savePath = null;
        /// <summary>
        /// Load sets this when the server's change time sorts after the saved one. It gates the
        /// overwrite prompt and tool check in lblDownload_Click and the EditBuffer merge in
        /// DownloadCompleteIntercept, and it is cleared when a download completes.
        /// </summary>
        private bool IsNewFile = false;
        /// <summary>
        /// Builds a row without a save folder, so no attachments are listed and the Excel export
        /// item keeps its designer visibility.
        /// </summary>
        public CtrlBiddingFileItem(string stageType)
        {
            InitializeComponent();
            this.StageType = stageType;
            // Both download-control events bring back pnlAction in place of the download control;
            // only the completion event also merges files and refreshes the row.
            ctrlDownloadBiddingFile1.StageType = StageType; ;
            this.ctrlDownloadBiddingFile1.OnCloseDownload += CloseDownloadIntercept;
            this.ctrlDownloadBiddingFile1.OnDownloadComplete += DownloadCompleteIntercept;
            // Menu captions are assembled around Consts.PurchaseOrBiddingName, so their wording
            // follows the configured document name.
            mExportEBD.Text = "导出EZB电子" + Consts.PurchaseOrBiddingName + "文件";
            mExportWordAndPdf.Text = "导出" + Consts.PurchaseOrBiddingName + "文件";
        }

        /// <summary>
        /// Wires the row the same way as the first constructor and adds a save folder. Attachments
        /// are loaded from it at once, DocProps.xml decides whether the Excel export item shows,
        /// and labels take translated text when language support is on.
        /// </summary>
        public CtrlBiddingFileItem(string stageType, string savePath)
        {
            InitializeComponent();
            this.StageType = stageType;
            ctrlDownloadBiddingFile1.StageType = StageType; ;
            this.ctrlDownloadBiddingFile1.OnCloseDownload += CloseDownloadIntercept;
            this.ctrlDownloadBiddingFile1.OnDownloadComplete += DownloadCompleteIntercept;
            _savePath = savePath;
            // Starting the attachment strip at zero height keeps the row compact when there is no
            // index file or it is empty; the panel's AutoSize lets it grow as AddAttachment adds
            // views.
            fpnlAttachFile.Height = 0;//默认无附件
            AddAttachment(savePath);

            // Path.Combine supplies the separator here, unlike the concatenated paths elsewhere in
            // the class that rely on a trailing separator.
            string ReadSaveFilepath = Path.Combine(savePath, "DocProps.xml");
            if (File.Exists(ReadSaveFilepath))
            {
                //判断是否招标文件
                DocProps docProps = XmlSerializerHelper.DeserializerFromFile<DocProps>(ReadSaveFilepath);
                // BillType "01" shows the Excel export item and any other value hides it; with no
                // DocProps.xml the item is left as it was.
                if (docProps.BillType.Equals("01")) mExportToExcel.Visible = true; else mExportToExcel.Visible = false;
            }

            if (Consts.isSupportLanguage)
            {
                #region 多语言国际化

                // Each lookup passes the current designer text as the second argument, the default
                // paired with the key.
                this.lblDownload.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_lblDownload", lblDownload.Text);
                this.lblView.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_lblView", lblView.Text);
                this.lblExport.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_lblExport", lblExport.Text);

                // These labels do not auto-size, so their widths are set by hand to suit the
                // translated captions.
                lblExport.Width = 78;
                lblView.Width = 65;
                lblDownload.Width = 100;

                // The fallback text passed with each key matches what the non-translated branch
                // below assigns, so both branches show the same default.
                this.mExportEBD.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_mExportEBD", "导出EZB电子" + Consts.PurchaseOrBiddingName + "文件");
                this.mExportWordAndPdf.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_mExportWordAndPdf", "导出" + Consts.PurchaseOrBiddingName + "文件");
                #endregion
            }
            else
            {
                mExportEBD.Text = "导出EZB电子" + Consts.PurchaseOrBiddingName + "文件";
                mExportWordAndPdf.Text = "导出" + Consts.PurchaseOrBiddingName + "文件";
            }
        }
        
        /// <summary>
        /// Raises OnRefreshApplyTipTextAndPayAction with this control as sender and null arguments;
        /// lblPay_Click calls it after the purchase dialog returns OK so a subscriber can react to
        /// the payment.
        /// </summary>
        private void DoRefreshApplyTipTextAndPayAction()
        {
            if (OnRefreshApplyTipTextAndPayAction != null)
                OnRefreshApplyTipTextAndPayAction(this, null);
        }
        public EventHandler OnRefreshApplyTipTextAndPayAction;
        /// <summary>
        /// Rewrites the purchase and download time lines and the registration badge from the
        /// current pack or project. Imported projects get "none" times and a hidden badge.
        /// Otherwise fields come from the pack in this.Tag if set, else from the project, with Pre*
        /// fields for stage "00". The badge is then chosen from the registration code, and a
        /// registered state goes on to UpdatePayActionStatus, which may replace the badge with a
        /// payment state. It touches controls, so it must run on the UI thread.
        /// </summary>
        public void RefreshApplyTipTextAndPayAction()
        {
            #region 多语言国际化


            // The ten captions are fetched once up front, so every branch below composes labels
            // from the same translated pieces.
            string to;
            string NoTime;
            string FPT;
            string DFP;
            string FDLT;
            string DFFDL;
            string PFPT;
            string PDFP;
            string PFDLT;
            string PDFFDL;

            to = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_to", " 至 ");
            NoTime = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_NoTime", " 暂无");
            FPT = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_FPT", "文件购买时间: ");
            DFP = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_DFP", "文件购买截止时间: ");
            FDLT = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_FDLT", "文件下载时间: ");
            DFFDL = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_DFFDL", "文件下载截止时间: ");
            PFPT = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_P-FPT", "资审文件购买时间: ");
            PDFP = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_P-DFP", "资审文件购买截止时间: ");
            PFDLT = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_P-FDLT", "资审文件下载时间: ");
            PDFFDL = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_P-DFFDL", "资审文件下载截止时间: ");

            #endregion
            // IsImportCreate reads pnlAction.Tag, so the project must already be attached when
            // this runs.
            if (IsImportCreate())
            {
                lblPayTime.Visible = true;
                lblDownLoadTime.Visible = true;
                //线下磋商不显示公告报名状态
                pnlApplyFlag.Visible = false;

                //线下购买与下载时间
                lblPayTime.Text = Consts.PurchaseOrBiddingName + FPT; //文件购买时间: 
                // For imported projects both lines end with the "none" caption whatever the
                // project holds, and the badge panel stays hidden.
                lblPayTime.Text += NoTime;

                lblDownLoadTime.Text = Consts.PurchaseOrBiddingName + FDLT;//文件下载时间: 
                lblDownLoadTime.Text += NoTime;
            }
            else
            {
                // These five codes are copied out of the pack or project so the badge switch and
                // UpdatePayActionStatus work the same way for both sources.
                string signupStatus = ""; //报名状态
                string bidDocPayAuditStatus = ""; //标书费审核状态
                string isSaleDocfee = ""; //是否购买标书
                string bidDocFeeOrderNo = ""; //是否支付标书款
                string isHaveBidDoc = "";//采购文件是否发售
                // A pack row is recognised by this.Tag; its fields are used instead of the
                // project's.
                if (this.Tag != null)
                {
                    PackInfo pack = this.Tag as PackInfo;
                    if (!IsPrequalification())
                    {
                        signupStatus = pack.IsSignUp;
                        bidDocPayAuditStatus = pack.BidDocPayAuditStatus;
                        isSaleDocfee = pack.IsSaleDocfee;
                        bidDocFeeOrderNo = pack.BidDocFeeOrderNo;
                        isHaveBidDoc = pack.IsHaveBidDoc;

                        // An audit code of "03" parks the rejection memo in lblApplyFlag.Tag.
                        // lblApplyFlag_MouseEnter later shows it as a tooltip while the badge
                        // carries the fee-audit-failed text.
                        if (pack.BidDocPayAuditStatus == "03")//为财务审核不通过
                        {
                            //保存
                            lblApplyFlag.Tag = pack.BidDocPayStatusMemo;
                        }

                        //购买时间:

                        lblPayTime.Text = Consts.PurchaseOrBiddingName + FPT;

                        // The sale times fall into four cases. Start only gives prefix + start.
                        // Both give start + the "to" caption + end, so start "A" and end "B" yield
                        // prefix + FPT + "A" + to + "B". End only switches to the deadline caption
                        // DFP, and neither gives the "none" caption.
                        if (!string.IsNullOrEmpty(pack.DocSaleStartTimeToMinutes) && string.IsNullOrEmpty(pack.DocSaleEndTimeToMinutes))
                        {
                            lblPayTime.Text += pack.DocSaleStartTimeToMinutes;
                        }
                        else if (!string.IsNullOrEmpty(pack.DocSaleStartTimeToMinutes) && !string.IsNullOrEmpty(pack.DocSaleEndTimeToMinutes))
                        {
                            lblPayTime.Text += pack.DocSaleStartTimeToMinutes + to + pack.DocSaleEndTimeToMinutes;
                        }
                        //显示，文件购买时间：未开始 - 2015-04-04 15:30                                       
                        else if (string.IsNullOrEmpty(pack.DocSaleStartTimeToMinutes) && !string.IsNullOrEmpty(pack.DocSaleEndTimeToMinutes))
                        {
                            lblPayTime.Text = Consts.PurchaseOrBiddingName + DFP + pack.DocSaleEndTimeToMinutes;
                        }

                        // This check stands apart from the chain above and replaces the text
                        // outright when both times are empty.
                        if (string.IsNullOrEmpty(pack.DocSaleStartTimeToMinutes) && string.IsNullOrEmpty(pack.DocSaleEndTimeToMinutes))
                        {
                            lblPayTime.Text = Consts.PurchaseOrBiddingName + FPT + NoTime;
                        }
                        //下载时间：
                        lblDownLoadTime.Text = Consts.PurchaseOrBiddingName + FDLT;
                        // Download times follow the same four cases, with DFFDL used when only the
                        // end is known and FDLT plus "none" when neither is.
                        if (!string.IsNullOrEmpty(pack.DocDownloadStartTimeToMinutes) && string.IsNullOrEmpty(pack.DocDownloadEndTimeToMinutes))
                        {
                            lblDownLoadTime.Text += pack.DocDownloadStartTimeToMinutes;
                        }
                        else if (!string.IsNullOrEmpty(pack.DocDownloadStartTimeToMinutes) && !string.IsNullOrEmpty(pack.DocDownloadEndTimeToMinutes))
                        {
                            lblDownLoadTime.Text += pack.DocDownloadStartTimeToMinutes + to + pack.DocDownloadEndTimeToMinutes;
                        }
                        else if (string.IsNullOrEmpty(pack.DocDownloadStartTimeToMinutes) && !string.IsNullOrEmpty(pack.DocDownloadEndTimeToMinutes))
                        {
                            lblDownLoadTime.Text = Consts.PurchaseOrBiddingName + DFFDL + pack.DocDownloadEndTimeToMinutes;
                        }
                        else if (string.IsNullOrEmpty(pack.DocDownloadStartTimeToMinutes) && string.IsNullOrEmpty(pack.DocDownloadEndTimeToMinutes))
                        {
                            lblDownLoadTime.Text = Consts.PurchaseOrBiddingName + FDLT + NoTime;
                        }


                    }
                    else
                    {
                        // Stage "00" reads the Pre* fields of the same object. These captions
                        // carry no PurchaseOrBiddingName prefix, unlike the normal-stage lines.
                        signupStatus = pack.PreIsSignUp;
                        bidDocPayAuditStatus = pack.PreBidDocPayAuditStatus;
                        isSaleDocfee = pack.PreIsSaleDocfee;
                        bidDocFeeOrderNo = pack.PreBidDocFeeOrderNo;
                        isHaveBidDoc = pack.PreIsHaveBidDoc;

                        if (pack.PreBidDocPayAuditStatus == "03")//为财务审核不通过
                        {
                            //保存
                            lblApplyFlag.Tag = pack.PreBidDocPayStatusMemo;
                        }

                        // The starting caption is replaced rather than appended to in the end-only
                        // and both-empty cases below.
                        lblPayTime.Text = PFPT;//资审文件购买时间: 

                        //显示，文件购买时间： 2015-03-03 17:30:00           
                        if (!string.IsNullOrEmpty(pack.PreDocSaleStartTimeToMinutes) && string.IsNullOrEmpty(pack.PreDocSaleEndTimeToMinutes))
                        {
                            lblPayTime.Text += pack.PreDocSaleStartTimeToMinutes;
                        }
                        else if (!string.IsNullOrEmpty(pack.PreDocSaleStartTimeToMinutes) && !string.IsNullOrEmpty(pack.PreDocSaleEndTimeToMinutes))
                        {
                            lblPayTime.Text += pack.PreDocSaleStartTimeToMinutes + to + pack.PreDocSaleEndTimeToMinutes;
                        }
                        //显示，文件购买截止时间：2015-04-04 15:30                                       
                        else if (string.IsNullOrEmpty(pack.PreDocSaleStartTimeToMinutes) && !string.IsNullOrEmpty(pack.PreDocSaleEndTimeToMinutes))
                        {
                            lblPayTime.Text = PDFP + pack.PreDocSaleEndTimeToMinutes;
                        }

                        if (string.IsNullOrEmpty(pack.PreDocSaleStartTimeToMinutes) && string.IsNullOrEmpty(pack.PreDocSaleEndTimeToMinutes))
                        {
                            lblPayTime.Text = PFPT + NoTime;
                        }

                        //下载时间：
                        lblDownLoadTime.Text = PFDLT;
                        if (!string.IsNullOrEmpty(pack.PreDocDownloadStartTimeToMinutes) && string.IsNullOrEmpty(pack.PreDocDownloadEndTimeToMinutes))
                        {
                            lblDownLoadTime.Text += pack.PreDocDownloadStartTimeToMinutes;
                        }
                        else if (!string.IsNullOrEmpty(pack.PreDocDownloadStartTimeToMinutes) && !string.IsNullOrEmpty(pack.PreDocDownloadEndTimeToMinutes))
                        {
                            lblDownLoadTime.Text += pack.PreDocDownloadStartTimeToMinutes + to + pack.PreDocDownloadEndTimeToMinutes;
                        }
                        else if (string.IsNullOrEmpty(pack.PreDocDownloadStartTimeToMinutes) && !string.IsNullOrEmpty(pack.PreDocDownloadEndTimeToMinutes))
                        {
                            lblDownLoadTime.Text = PDFFDL + pack.PreDocDownloadEndTimeToMinutes;
                        }

                        if (string.IsNullOrEmpty(pack.PreDocDownloadStartTimeToMinutes) && string.IsNullOrEmpty(pack.PreDocDownloadEndTimeToMinutes))
                        {
                            lblDownLoadTime.Text = PFDLT + NoTime;
                        }
                    }
                }
                else
                {
                    // Without a pack the project supplies the same fields, so pnlAction.Tag must
                    // hold a TenderProjectPacks here.
                    TenderProjectPacks pack = pnlAction.Tag as TenderProjectPacks;
                    if (!IsPrequalification())
                    {
                        signupStatus = pack.IsSignUp;
                        bidDocPayAuditStatus = pack.BidDocPayAuditStatus;
                        isSaleDocfee = pack.IsSaleDocfee;
                        bidDocFeeOrderNo = pack.BidDocFeeOrderNo;
                        isHaveBidDoc = pack.IsHaveBidDoc;

                        if (pack.BidDocPayAuditStatus == "03")//为财务审核不通过
                        {
                            //保存
                            lblApplyFlag.Tag = pack.BidDocPayStatusMemo;
                        }

                        //购买时间:

                        lblPayTime.Text = Consts.PurchaseOrBiddingName + FPT;

                        if (!string.IsNullOrEmpty(pack.DocSaleStartTimeToMinutes) && string.IsNullOrEmpty(pack.DocSaleEndTimeToMinutes))
                        {
                            lblPayTime.Text += pack.DocSaleStartTimeToMinutes;
                        }
                        else if (!string.IsNullOrEmpty(pack.DocSaleStartTimeToMinutes) && !string.IsNullOrEmpty(pack.DocSaleEndTimeToMinutes))
                        {
                            lblPayTime.Text += pack.DocSaleStartTimeToMinutes + to + pack.DocSaleEndTimeToMinutes;
                        }
                        //显示，文件购买时间：未开始 - 2015-04-04 15:30                                       
                        else if (string.IsNullOrEmpty(pack.DocSaleStartTimeToMinutes) && !string.IsNullOrEmpty(pack.DocSaleEndTimeToMinutes))
                        {
                            lblPayTime.Text = Consts.PurchaseOrBiddingName + DFP + pack.DocSaleEndTimeToMinutes;
                        }

                        if (string.IsNullOrEmpty(pack.DocSaleStartTimeToMinutes) && string.IsNullOrEmpty(pack.DocSaleEndTimeToMinutes))
                        {
                            lblPayTime.Text = Consts.PurchaseOrBiddingName + FPT + NoTime;
                        }
                        //下载时间：
                        lblDownLoadTime.Text = Consts.PurchaseOrBiddingName + FDLT;
                        if (!string.IsNullOrEmpty(pack.DocDownloadStartTimeToMinutes) && string.IsNullOrEmpty(pack.DocDownloadEndTimeToMinutes))
                        {
                            lblDownLoadTime.Text += pack.DocDownloadStartTimeToMinutes;
                        }
                        else if (!string.IsNullOrEmpty(pack.DocDownloadStartTimeToMinutes) && !string.IsNullOrEmpty(pack.DocDownloadEndTimeToMinutes))
                        {
                            lblDownLoadTime.Text += pack.DocDownloadStartTimeToMinutes + to + pack.DocDownloadEndTimeToMinutes;
                        }
                        else if (string.IsNullOrEmpty(pack.DocDownloadStartTimeToMinutes) && !string.IsNullOrEmpty(pack.DocDownloadEndTimeToMinutes))
                        {
                            lblDownLoadTime.Text = Consts.PurchaseOrBiddingName + DFFDL + pack.DocDownloadEndTimeToMinutes;
                        }
                        else if (string.IsNullOrEmpty(pack.DocDownloadStartTimeToMinutes) && string.IsNullOrEmpty(pack.DocDownloadEndTimeToMinutes))
                        {
                            lblDownLoadTime.Text = Consts.PurchaseOrBiddingName + FDLT + NoTime;
                        }


                    }
                    else
                    {
                        signupStatus = pack.PreIsSignUp;
                        bidDocPayAuditStatus = pack.PreBidDocPayAuditStatus;
                        isSaleDocfee = pack.PreIsSaleDocfee;
                        bidDocFeeOrderNo = pack.PreBidDocFeeOrderNo;
                        isHaveBidDoc = pack.PreIsHaveBidDoc;

                        if (pack.PreBidDocPayAuditStatus == "03")//为财务审核不通过
                        {
                            //保存
                            lblApplyFlag.Tag = pack.PreBidDocPayStatusMemo;
                        }

                        lblPayTime.Text = PFPT;//资审文件购买时间: 

                        //显示，文件购买时间： 2015-03-03 17:30:00           
                        if (!string.IsNullOrEmpty(pack.PreDocSaleStartTimeToMinutes) && string.IsNullOrEmpty(pack.PreDocSaleEndTimeToMinutes))
                        {
                            lblPayTime.Text += pack.PreDocSaleStartTimeToMinutes;
                        }
                        else if (!string.IsNullOrEmpty(pack.PreDocSaleStartTimeToMinutes) && !string.IsNullOrEmpty(pack.PreDocSaleEndTimeToMinutes))
                        {
                            lblPayTime.Text += pack.PreDocSaleStartTimeToMinutes + to + pack.PreDocSaleEndTimeToMinutes;
                        }
                        //显示，文件购买截止时间：2015-04-04 15:30                                       
                        else if (string.IsNullOrEmpty(pack.PreDocSaleStartTimeToMinutes) && !string.IsNullOrEmpty(pack.PreDocSaleEndTimeToMinutes))
                        {
                            lblPayTime.Text = PDFP + pack.PreDocSaleEndTimeToMinutes;
                        }

                        if (string.IsNullOrEmpty(pack.PreDocSaleStartTimeToMinutes) && string.IsNullOrEmpty(pack.PreDocSaleEndTimeToMinutes))
                        {
                            lblPayTime.Text = PFPT + NoTime;
                        }

                        //下载时间：
                        lblDownLoadTime.Text = PFDLT;
                        if (!string.IsNullOrEmpty(pack.PreDocDownloadStartTimeToMinutes) && string.IsNullOrEmpty(pack.PreDocDownloadEndTimeToMinutes))
                        {
                            lblDownLoadTime.Text += pack.PreDocDownloadStartTimeToMinutes;
                        }
                        else if (!string.IsNullOrEmpty(pack.PreDocDownloadStartTimeToMinutes) && !string.IsNullOrEmpty(pack.PreDocDownloadEndTimeToMinutes))
                        {
                            lblDownLoadTime.Text += pack.PreDocDownloadStartTimeToMinutes + to + pack.PreDocDownloadEndTimeToMinutes;
                        }
                        else if (string.IsNullOrEmpty(pack.PreDocDownloadStartTimeToMinutes) && !string.IsNullOrEmpty(pack.PreDocDownloadEndTimeToMinutes))
                        {
                            lblDownLoadTime.Text = PDFFDL + pack.PreDocDownloadEndTimeToMinutes;
                        }

                        if (string.IsNullOrEmpty(pack.PreDocDownloadStartTimeToMinutes) && string.IsNullOrEmpty(pack.PreDocDownloadEndTimeToMinutes))
                        {
                            lblDownLoadTime.Text = PFDLT + NoTime;
                        }
                    }
                }
                // The registration code picks the badge text and colour. "01" gives green and goes
                // on to the payment check, "00" gives orange, and "02" and every other value,
                // including the empty default, give orange-red with different texts.
                switch (signupStatus)
                {
                    case "01":
                        #region 多语言国际化
                        this.lblApplyFlag.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_lblApplyFlag01", "已报名");
                        #endregion
                        this.lblApplyFlag.ForeColor = Color.Green;
                        lblApplyFlag.BorderColor = Color.Green;

                        // Within this method only the registered case runs the payment check, so
                        // payment wording never replaces a pending, rejected or missing
                        // registration here.
                        UpdatePayActionStatus(isSaleDocfee, bidDocPayAuditStatus, signupStatus, bidDocFeeOrderNo, isHaveBidDoc);
                        break;
                    case "00":
                        #region 多语言国际化
                        this.lblApplyFlag.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_lblApplyFlag02", "报名审核中");
                        #endregion
                        this.lblApplyFlag.ForeColor = Color.Orange;
                        lblApplyFlag.BorderColor = Color.Orange;
                        break;
                    case "02":
                        #region 多语言国际化
                        this.lblApplyFlag.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_lblApplyFlag03", "报名审核未通过");
                        #endregion
                        this.lblApplyFlag.ForeColor = Color.OrangeRed;
                        lblApplyFlag.BorderColor = Color.OrangeRed;
                        break;
                    // An empty code, as when the source field is empty, also lands here and shows
                    // the not-registered text.
                    default:
                        #region 多语言国际化
                        this.lblApplyFlag.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_lblApplyFlag04", "未报名");
                        #endregion
                        this.lblApplyFlag.ForeColor = Color.OrangeRed;
                        lblApplyFlag.BorderColor = Color.OrangeRed;
                        break;
                }
                // Badge text width changes the space left for the title, so the title width is
                // recomputed; the handler does not read its arguments.
                CtrlBiddingFileItem_SizeChanged(this, null);
            }            
        }

        /// <summary>
        /// 更新购买支付按钮状态
        /// </summary>
        /// <param name="isSaleDocfee">是否收取标书费</param>
        /// <param name="bidDocPayAuditStatus">标书费支付审核状态</param>
        /// <param name="signupStatus">报名状态</param>
        /// <param name="bidDocFeeOrderNo">标书付款单号</param>
        /// <param name="isHaveBidDoc">采购文件是否发售</param>
        public void UpdatePayActionStatus(string isSaleDocfee, string bidDocPayAuditStatus, string signupStatus, string bidDocFeeOrderNo, string isHaveBidDoc)
        {
            //配置不缴纳标书费，则隐藏购买按钮
            string biddingPayConfig = SettingConfig.SystemConfigManager().GetBidFeeBuyType();  //标书费缴纳规则；1线下缴纳；2线上缴纳；
            // The purchase rule from system settings is checked first: "01" hides the pay label
            // and returns, leaving the badge as the registration switch set it.
            if (!string.IsNullOrEmpty(biddingPayConfig) && biddingPayConfig == "01")
            {
                lblPay.Visible = false;
                return;
            }

            // The label is only updated when a fee is charged and the document is on sale, with an
            // empty isHaveBidDoc counted as on sale. Otherwise lblPay keeps whatever visibility it
            // already had.
            if (isSaleDocfee == "01" && (string.IsNullOrEmpty(isHaveBidDoc) || isHaveBidDoc == "01"))//发售标书默认为是。缴费发售时，isHaveBidDoc不为空（且为是）。
            {
                // "00" shows a buy label, or a continue label when an order number exists. "01"
                // and "02" show the purchased badge with a purchase-status label. "03" shows the
                // audit-failed badge with a buy label, "04" the under-review badge with the status
                // label, and other codes change nothing.
                switch (bidDocPayAuditStatus)
                {
                    case "00": //00.未缴纳标书费
                        lblPay.Visible = true;
                        #region 多语言国际化
                        // The not-purchased badge text is only set for a registered state; with
                        // other registration codes the badge keeps its registration text.
                        if (signupStatus == "01")
                        {
                            this.lblApplyFlag.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_lblApplyFlag05", "未购买");
                            lblApplyFlag.ForeColor = Color.OrangeRed;
                            lblApplyFlag.BorderColor = Color.OrangeRed;
                        }

                        #endregion
                        // An order number with an unpaid status means a payment was started but
                        // not completed. The label offers to continue and the badge text switches
                        // to unfinished payment, overriding the text set just above while keeping
                        // its orange-red colour.
                        if (!string.IsNullOrEmpty(bidDocFeeOrderNo))
                        {
                            #region 多语言国际化
                            lblPay.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_lblPay01", "继续支付");
                            #endregion
                            // Alignment differs by wording: the two-word status and continue
                            // captions sit bottom-right, the short buy caption middle-right.
                            lblPay.TextAlign = ContentAlignment.BottomRight;

                            #region 多语言国际化
                            this.lblApplyFlag.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_lblApplyFlag06", "未完成支付");
                            #endregion
                        }
                        else
                        {
                            lblPay.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_lblPay02", "购买");
                            lblPay.TextAlign = ContentAlignment.MiddleRight;
                        }


                        // The label is sized to its measured text plus its icon plus 5 px. For
                        // example, text measuring 48.6 px with a 16 px image gives 48 + 16 + 5 =
                        // 69 px; lblPay.Image, loaded from resources by the designer, must be
                        // present.
                        SizeF labeSize3;
                        using (Graphics g = lblPay.CreateGraphics())
                            labeSize3 = g.MeasureString(lblPay.Text, this.lblPay.Font);
                        this.lblPay.Width = (int)labeSize3.Width + lblPay.Image.Size.Width + 5;
                        break;
                    // Codes "01" and "02" share this branch. Both give the purchased badge and the
                    // purchase-status caption, which lblPay_Click treats as a request to view
                    // payment details, not to buy.
                    case "01"://01.已缴纳标书费
                    case "02"://支付审核不通过
                        lblPay.Visible = true;
                        #region 多语言国际化
                        this.lblApplyFlag.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_lblApplyFlag07", "已购买");
                        #endregion
                        this.lblApplyFlag.ForeColor = Color.Green;
                        lblApplyFlag.BorderColor = Color.Green;

                        // This key must match the one lblPay_Click and lblPay_MouseEnter compare
                        // against, or a click would start a new purchase instead of showing
                        // details.
                        lblPay.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_lblPay03", "购买情况");  
                        lblPay.TextAlign = ContentAlignment.BottomRight;
                        SizeF labeSize0;
                        using (Graphics g = lblPay.CreateGraphics())
                            labeSize0 = g.MeasureString(lblPay.Text, this.lblPay.Font);
                        this.lblPay.Width = (int)labeSize0.Width + lblPay.Image.Size.Width + 5;


                        break;
                    case "03"://显示，“标书费审核不通过”状态 + “购买”按钮
                        lblPay.Visible = true;

                        #region 多语言国际化
                        // This badge text is the same key lblApplyFlag_MouseEnter checks, so the
                        // rejection memo stored earlier becomes visible on hover.
                        this.lblApplyFlag.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_lblApplyFlag08", "标书费审核未通过");
                        lblPay.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_lblPay02", "购买");
                        #endregion
                        lblPay.TextAlign = ContentAlignment.MiddleRight;
                        SizeF labeSize;
                        using (Graphics g = lblPay.CreateGraphics())
                            labeSize = g.MeasureString(lblPay.Text, this.lblPay.Font);
                        this.lblPay.Width = (int)labeSize.Width + lblPay.Image.Size.Width + 5; // 购买按钮 宽度略宽 
                        this.lblApplyFlag.ForeColor = Color.OrangeRed;
                        lblApplyFlag.BorderColor = Color.OrangeRed;
                        break;
                    case "04"://缴纳审核中  
                        lblPay.Visible = true;
                        #region 多语言国际化
                        // Review in progress keeps the status caption, so clicking shows payment
                        // details rather than a second purchase.
                        this.lblApplyFlag.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_lblApplyFlag09", "支付审核中");
                        #endregion
                        this.lblApplyFlag.ForeColor = Color.Orange;
                        lblApplyFlag.BorderColor = Color.Orange;
                        #region 多语言国际化
                        lblPay.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_lblPay03", "购买情况");                        
                        lblPay.TextAlign = ContentAlignment.BottomRight;
                        SizeF labeSize2;
                        using (Graphics g = lblPay.CreateGraphics())
                            labeSize2 = g.MeasureString(lblPay.Text, this.lblPay.Font);
                        this.lblPay.Width = (int)labeSize2.Width + lblPay.Image.Size.Width + 5;
                        #endregion
                        break;
                    // Unknown audit codes leave both the label and the badge untouched.
                    default:
                        break;
                }

            }
        }

        /// <summary>
        /// Only stage type "00" selects the Pre* fields; other places in the class compare
        /// StageType with "00" directly to the same effect.
        /// </summary>
        private bool IsPrequalification()
        {
            return (this.StageType.Equals("00"));
        }

        /// <summary>
        /// Reads the import flag from the project in pnlAction.Tag; the cast fails if Tag holds
        /// another type, and a null Tag fails on the property read.
        /// </summary>
        private bool IsImportCreate()
        {
            TenderProjectPacks ps = (TenderProjectPacks)pnlAction.Tag;
            return ps.IsImportCreate;
        }

        /// <summary>
        /// Swaps the action panel for the download control and starts the download for the project
        /// and, when lblDownload.Tag is set, its pack. The redownload handler is removed before it
        /// is added, so repeated calls leave a single subscription.
        /// </summary>
        private void DoDownloadBiddingFile()
        {
            PackInfo pack = null;
            if (this.lblDownload.Tag != null)
                pack = (PackInfo)this.lblDownload.Tag;
            TenderProjectPacks project = (TenderProjectPacks)this.pnlAction.Tag;
            ctrlDownloadBiddingFile1.Visible = true;
            pnlAction.Visible = false;
            this.ctrlDownloadBiddingFile1.DeleRedownloadEvent -= new CtrlDownloadBiddingFile.DeleRedownload(ctrlDownloadBiddingFile1_DeleRedownloadEvent);
            this.ctrlDownloadBiddingFile1.DeleRedownloadEvent += new CtrlDownloadBiddingFile.DeleRedownload(ctrlDownloadBiddingFile1_DeleRedownloadEvent);
            this.ctrlDownloadBiddingFile1.ExecDownLoad(project, pack);
        }

        /// <summary>
        /// Invoke runs DoDownloadBiddingFile on the control's UI thread and waits for it, whatever
        /// thread raised the event; the bool argument is not read.
        /// </summary>
        private void ctrlDownloadBiddingFile1_DeleRedownloadEvent(bool isRedownload)
        {
            this.Invoke(new MethodInvoker(
                () =>
                {
                    DoDownloadBiddingFile();
                }));
        }


        /// <summary>
        /// 逻辑接口，再下载完成控件时需要关闭下载窗体信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseDownloadIntercept(object sender, EventArgs e)
        {
            // The visibility swap is marshalled to the UI thread when the event arrives from
            // another thread; closing does no merge and no refresh.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                    () =>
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
        /// 逻辑接口，再下载完成控件时需要隐藏下载窗体信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadCompleteIntercept(object sender, EventArgs e)
        {
            // Completion brings back the action panel. Only when Load flagged a newer file is the
            // user's EditBuffer copy brought in line with the fresh files. Failures are logged,
            // not shown, and the finally block always clears the new-file flag and refreshes
            // attachments, size and status.
            ctrlDownloadBiddingFile1.Visible = false;
            pnlAction.Visible = true;
            try
            {

                //更新完成后进行对比文件，并转换
                if (IsNewFile)
                {
                    PackInfo pack = null;
                    if (this.lblDownload.Tag != null)
                        pack = (PackInfo)this.lblDownload.Tag;
                    TenderProjectPacks project = (TenderProjectPacks)this.pnlAction.Tag;
                    // With no project there is no path to work on, so the merge is skipped but the
                    // finally block still runs.
                    if (project != null)
                    {
                        // File names are appended to this path without a separator, so the merge
                        // relies on the returned folder ending with one.
                        string updatePath = FrmMainControl.FrmMainControlManager().GetBiddingFilePath(project, pack, StageType);
                        // FileExist is true only when an EditBuffer folder with its own
                        // BidFileIndex.xml exists; without that edited copy there is nothing to
                        // merge.
                        if (FileExist(updatePath))
                        {
                            LogHelper.WriteLog("<<<已下载了最新的" + Consts.PurchaseOrBiddingName + "文件，检测到编辑过投标文件");
                            //更新投标信息
                            if (File.Exists(updatePath + "EditBuffer\\BidPrice.xml"))
                            {
                                // The fresh BidPrice.xml overwrites the edited copy, and only when
                                // an edited copy already exists.
                                File.Copy(updatePath + "BidPrice.xml", updatePath + "EditBuffer\\BidPrice.xml", true);
                            }

                            //2.获取最新的指标文档
                            try
                            {
                                string packCode = "";
                                if (pack != null)
                                {
                                    packCode = pack.PackCode;
                                }

                                // The fresh project factor file is first cut down to one pack
                                // block in EvaluationFactors_Pack.xml, which then serves as the
                                // template for the merge.
                                GetEvalFactorXmlData(packCode, updatePath + "EvaluationFactors.xml", updatePath + "EvaluationFactors_Pack.xml");
                                PackEvalFactors factorTemplet = XmlSerializerHelper.DeserializerFromFile<PackEvalFactors>(updatePath + "EvaluationFactors_Pack.xml");


                                // The edited factors supply the ids; the template is changed in
                                // place and then overwrites the EditBuffer factor file.
                                PackEvalFactors factorNew = XmlSerializerHelper.DeserializerFromFile<PackEvalFactors>(updatePath + "EditBuffer\\EvaluationFactors.xml");
                                // Template nodes whose names match edited nodes take the edited Id
                                // and PId, so the EditBuffer file keeps the ids it had while
                                // taking the fresh factor set.
                                ReplaceEvalFactorId(factorNew, factorTemplet);
                                XmlSerializerHelper.SerializerToFile<PackEvalFactors>(factorTemplet, updatePath + "EditBuffer\\EvaluationFactors.xml");
                            }
                            catch (Exception ex)
                            {
                                // A factor failure is logged and the opening-price step still
                                // runs, because each step has its own try block.
                                LogHelper.WriteLog("处理指标文件异常：" + ex.Message);
                            }

                            //3.开标一览表
                            if (StageType != "00")
                            {
                                //资审阶段不需要生成开标一览表，旧的开标一览表始终覆盖
                                try
                                {
                                    // Stage "00" skips this step. Both the edited and the fresh
                                    // index are read, and a missing file yields an empty list.
                                    List<BidFileIndexItem> bidFileIndexItems = ReadBidIndexFile(updatePath + @"EditBuffer\BidFileIndex.xml");
                                    List<BidFileIndexItem> bidFileIndexFiles = ReadBidIndexFile(updatePath + "BidFileIndex.xml");

                                    //删除旧的开标一览表
                                    string bidFileDestPath = "";
                                    string bidFileDestPathPDF = "";
                                    BidFileIndexItem oldBidFileIndex = null;
                                    // The first BidPrice entry in the edited index names the old
                                    // opening-price page; both its .htm and .pdf copies are
                                    // deleted.
                                    foreach (BidFileIndexItem item in bidFileIndexItems)
                                    {
                                        if (item.Type == "BidPrice")
                                        {
                                            bidFileDestPath = updatePath + @"EditBuffer\" + item.FileId + ".htm";
                                            bidFileDestPathPDF = updatePath + @"EditBuffer\" + item.FileId + ".pdf";
                                            oldBidFileIndex = item;
                                            break;
                                        }
                                    }
                                    if (File.Exists(bidFileDestPathPDF))
                                    {
                                        File.Delete(bidFileDestPathPDF);
                                    }
                                    if (File.Exists(bidFileDestPath))
                                    {
                                        File.Delete(bidFileDestPath);
                                    }

                                    //拷贝新的开标一览表
                                    BidFileIndexItem bidFileIndex = null;
                                    // The first BidPrice entry in the fresh index names the
                                    // template page to copy into EditBuffer; bidFileDestPath is
                                    // reused and now points at the fresh .htm.
                                    foreach (BidFileIndexItem item in bidFileIndexFiles)
                                    {
                                        if (item.Type == "BidPrice")
                                        {
                                            bidFileDestPath = updatePath + item.FileId + ".htm";
                                            bidFileIndex = item;
                                            break;
                                        }
                                    }
                                    // File.Copy is called without overwrite, after the old files
                                    // with the old id have been deleted above.
                                    if (File.Exists(bidFileDestPath))
                                    {
                                        File.Copy(bidFileDestPath, updatePath + @"EditBuffer\" + bidFileIndex.FileId + ".htm");
                                    }

                                    //记录模板文件
                                    oldBidFileIndex.FileId = bidFileIndex.FileId;
                                    oldBidFileIndex.FileName = bidFileIndex.FileName;
                                    oldBidFileIndex.Name = bidFileIndex.Name;
                                    // The edited index entry keeps its place in the list but now
                                    // carries the fresh file id and names, and the list is saved
                                    // back to the EditBuffer index under the same root element.
                                    SaveBidIndexFileInfo(bidFileIndexItems, updatePath + @"EditBuffer\BidFileIndex.xml");
                                }
                                catch (Exception ex1)
                                {
                                    LogHelper.WriteLog("处理开标一览表异常：" + ex1.Message);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Anything failing outside the two inner try blocks, such as a cast, is also
                // logged only.
                LogHelper.WriteLog(ex.Message);
            }
            finally
            {
                //刷新更新时间
                lblNewFileUpdateTime.Visible = false;
                // The flag and badges are cleared whether or not the merge succeeded, so a failed
                // merge is not tried again unless Load runs and sets the flag anew.
                lblNewFlag.Visible = false;
                IsNewFile = false;
                // Attachments are rebuilt from the save folder only for rows built with one.
                if (_savePath != null) AddAttachment(_savePath);
                // This runs on the current thread: the size scan happens here and only the UI work
                // is posted with BeginInvoke.
                UpdateFileSizeAndActionStatus();
            }
        }
        /// <summary>
        /// 提出判断为报价单的属性，供需求文件"供应商清单"，报名时作为判断依据
        /// </summary>
        public bool HasBill { get; set; }
        /// <summary>
        /// Rebuilds the attachment strip from BiddingAppendixIndex.xml in savePath, one
        /// CtrlAttachmentView per entry. Each file path is savePath plus the entry's file name by
        /// plain concatenation, so savePath must end with a separator.
        /// </summary>
        private void AddAttachment(string savePath)
        {
            fpnlAttachFile.SuspendLayout();
            // Clearing first means repeated calls, such as the one after each download, replace
            // the views instead of adding to them.
            fpnlAttachFile.Controls.Clear();
            List<FileIndexItemInfo> appendiItemList = ReadAppendixIndexList(savePath);
            if (appendiItemList != null && appendiItemList.Count > 0)
            {
                for (int i = 0; i < appendiItemList.Count; i++)
                {
                    FileIndexItemInfo fileIndex = appendiItemList[i];
                    // Each view gets its own bill flag; the HasBill property is left holding the
                    // last entry's value.
                    HasBill = fileIndex.Type == "bill" ? true : false;
                    CtrlAttachmentView pnlAppendix = new CtrlAttachmentView(savePath + appendiItemList[i].FileNameWithExt, appendiItemList[i].FileName, HasBill);
                    int c = 5;
                    pnlAppendix.Margin = new Padding(c, c, c, 0);
                    // Each view gets a 5 px margin on three sides, and the strip's 5 px bottom
                    // padding closes off the last row.
                    fpnlAttachFile.Padding = new Padding(0, 0, 0, c);
                    fpnlAttachFile.Controls.Add(pnlAppendix);
                }
            }

            // Layout was suspended while the views were added, so the strip lays out once here
            // rather than once per added view.
            fpnlAttachFile.ResumeLayout();
        }
        /// <summary>
        /// 读附件信息
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public List<FileIndexItemInfo> ReadAppendixIndexList(string filePath)
        {
            List<FileIndexItemInfo> appendiItemList = new List<FileIndexItemInfo>();
            string appendiIndex = Path.Combine(filePath, "BiddingAppendixIndex.xml");
            // A missing index gives an empty list, so callers can loop without a file check.
            if (!File.Exists(appendiIndex)) return appendiItemList;
            // The namespace is read from the file itself, so index files written with different
            // namespaces still deserialize under the fileItemList root.
            string nameSpace = XmlSerializerHelper.GetNameSpaceByFile(appendiIndex);
            appendiItemList = XmlSerializerHelper.DeserializerFromFile<List<FileIndexItemInfo>>(appendiIndex, "fileItemList", nameSpace);
            return appendiItemList;
        }

        #region 文件更新

        /// <summary>
        /// 判断是否编辑过投标文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private bool FileExist(string path)
        {
            // path is joined to "EditBuffer" directly, so it must end with a separator; true needs
            // both the folder and its BidFileIndex.xml.
            string string_BidFileIndex = path + "EditBuffer";
            if (Directory.Exists(string_BidFileIndex))
            {
                return File.Exists(string_BidFileIndex + Path.DirectorySeparatorChar + "BidFileIndex.xml");
            }
            else return false;
        }
        /// <summary>
        /// 读投标文件索引
        /// </summary>
        public List<BidFileIndexItem> ReadBidIndexFile(string bidFileIndexPath)
        {
            // A missing index gives an empty list rather than an error; an existing one is read
            // under the bidFileItemList root.
            List<BidFileIndexItem> bidFileIndexItems = new List<BidFileIndexItem>();
            if (!File.Exists(bidFileIndexPath))
            {
                return bidFileIndexItems;
            }
            bidFileIndexItems = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(bidFileIndexPath, "bidFileItemList");
            return bidFileIndexItems;
        }
        public void SaveBidIndexFileInfo(List<BidFileIndexItem> bidList, string fileName)
        {
            // Writes with the same bidFileItemList root that ReadBidIndexFile expects, so the
            // saved file reads back the same way.
            XmlSerializerHelper.SerializerToFile<List<BidFileIndexItem>>(bidList, "bidFileItemList", fileName);
        }

        /// <summary>
        /// 获取指标对应的xml文件数据，到分包节点
        /// </summary>
        public void GetEvalFactorXmlData(string packCode, string filePath, string destFilePath)
        {            
            // Loads the project factor file and writes a standalone document with one
            // packEvalFactors block. It uses the block whose packCode equals the given code, else
            // the first block of any code. The eb prefix resolves through a namespace manager
            // built for this document.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(filePath);
            //包对应的指标现在是plus需要做判断
            //不是plus所有包都是PrjEvalFactors.xml文件
            XmlNodeList packevalFactorList = xmldoc.SelectNodes(@"/eb:PrjEvalFactors/eb:packEvalFactorList/eb:packEvalFactors[eb:packCode='" + packCode + @"']", XmlSerializerHelper.GetNameSpaceManager(xmldoc));
            if (packevalFactorList == null || packevalFactorList.Count==0)
            {
                // With no matching pack code, every pack block is selected and the first one in
                // document order is used.
                packevalFactorList = xmldoc.SelectNodes(@"/eb:PrjEvalFactors/eb:packEvalFactorList/eb:packEvalFactors", XmlSerializerHelper.GetNameSpaceManager(xmldoc));
            }
            // When there is no block at all a message box is shown and destFilePath is not
            // written, so the caller then reads whatever file is already there, or fails and logs.
            if (packevalFactorList==null || packevalFactorList.Count==0)
            {
                MessageBox.Show("指标文件格式不正确！");
            }
            else
            {
                // A deep clone of the chosen block is reloaded as the whole document behind the
                // XML declaration and saved to the destination; the source file is not changed.
                XmlNode node = packevalFactorList.Item(0).CloneNode(true);
                xmldoc.LoadXml(XmlSerializerHelper.XmlDeclarationStr + node.OuterXml);
                xmldoc.Save(destFilePath);
            }
        }

        private PackEvalFactors EvalFactorHelper(string filePath)
        {
            return XmlSerializerHelper.DeserializerFromFile<PackEvalFactors>(filePath);
        }
        /// <summary>
        /// Copies ids from source to dest for the compliance, score and price groups. It makes one
        /// pass over the top-level lists and one over the leaf lists from GetLeafNodeList, changes
        /// dest in place and also returns it.
        /// </summary>
        private PackEvalFactors ReplaceEvalFactorId(PackEvalFactors factorSource, PackEvalFactors factorDest)
        {
            List<WELRITEC.BaseModel.EvaluationFactors.Factor> sourcecompliancefactorsList = factorSource.GetLeafNodeList(factorSource.ComplianceFactors);
            List<WELRITEC.BaseModel.EvaluationFactors.Factor> sourcescorefactorsList = factorSource.GetLeafNodeList(factorSource.ScoreFactors);
            List<WELRITEC.BaseModel.EvaluationFactors.Factor> sourcepricefactorsList = factorSource.GetLeafNodeList(factorSource.PriceFactors);
            List<WELRITEC.BaseModel.EvaluationFactors.Factor> destcompliancefactorsList = factorSource.GetLeafNodeList(factorDest.ComplianceFactors);
            List<WELRITEC.BaseModel.EvaluationFactors.Factor> destscorefactorsList = factorSource.GetLeafNodeList(factorDest.ScoreFactors);
            List<WELRITEC.BaseModel.EvaluationFactors.Factor> destpricefactorsList = factorSource.GetLeafNodeList(factorDest.PriceFactors);

            ReplaceEvalFactorId(factorSource.ComplianceFactors, factorDest.ComplianceFactors);
            ReplaceEvalFactorId(factorSource.ScoreFactors, factorDest.ScoreFactors);
            ReplaceEvalFactorId(factorSource.PriceFactors, factorDest.PriceFactors);

            ReplaceEvalFactorId(sourcecompliancefactorsList, destcompliancefactorsList);
            ReplaceEvalFactorId(sourcescorefactorsList, destscorefactorsList);
            ReplaceEvalFactorId(sourcepricefactorsList, destpricefactorsList);

            return factorDest;
        }

        /// <summary>
        /// Every pair with equal Name copies the source Id and PId onto the dest item, and when two
        /// source items share a name the later one wins. For example, source [X: Id 7] and dest [X:
        /// Id 2, Y: Id 3] leave X with Id 7 and Y unchanged.
        /// </summary>
        private void ReplaceEvalFactorId(List<WELRITEC.BaseModel.EvaluationFactors.Factor> SourceFactors, List<WELRITEC.BaseModel.EvaluationFactors.Factor> DestFactors)
        {
            for (int i = 0; i < SourceFactors.Count; i++)
            {
                for (int j = 0; j < DestFactors.Count; j++)
                {
                    //修改xml标签id，内部pid
                    if (SourceFactors[i].Name.ToString() == DestFactors[j].Name.ToString())
                    {
                        DestFactors[j].Id = SourceFactors[i].Id;
                        DestFactors[j].PId = SourceFactors[i].PId;
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// A flagged newer file first needs a confirm prompt (skipped for stage "00") and a closed
        /// maker tool, which the user may have killed. The server-time download window is then
        /// enforced. Each bound is only checked when both times are present and it parses.
        /// </summary>
        private void lblDownload_Click(object sender, EventArgs e)
        {
            if (IsNewFile) //判断新文件
            {
                #region 判断当前文件信息是否为编辑

                string s1 = "如果您已编辑过投标文件，重新下载";
                string s2 = "文件后,报价信息需要重新填写，是否确认下载？";
                Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_editHint", ref s1);
                Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_confirmDownloadHint", ref s2);
                // The prompt is split around PurchaseOrBiddingName so the document name sits
                // mid-sentence in either language.
                string s = (s1 + Consts.PurchaseOrBiddingName + s2);  


                // Stage "00" downloads a newer file without this confirmation.
                if (this.StageType != "00") {
                    if (FrmMessage.Show(s, FrmMessageType.Confirm) != DialogResult.Yes) 
                        return;
                }

                #endregion
                #region 判断制作工具是否启动

                // This is a non-blocking test. If the named mutex already exists and another
                // process holds it, WaitOne(0) returns false at once. Otherwise WaitOne(0) takes
                // it and the test passes; it is released and closed straight after the test.
                Mutex mutex = new System.Threading.Mutex(false, "BidFileMaker");
                bool makerFree = mutex.WaitOne(0, false);
                if (makerFree)
                    mutex.ReleaseMutex();
                mutex.Close();
                // A held mutex is the only sign used here that the maker tool is running.
                if (!makerFree)
                {
                    #region 多语言国际化
                    s = "投标文件制作工具正在运行，关闭投标文件制作工具，继续下载？";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_closingToolHint", ref s); 
                    #endregion
                    // Agreeing kills every process with the maker tool's process name; declining
                    // aborts the download.
                    if (FrmMessage.Show(s, FrmMessageType.Confirm) == DialogResult.Yes)
                    {
                        //杀掉制作工具
                        System.Diagnostics.Process[] ps = System.Diagnostics.Process.GetProcesses();
                        foreach (System.Diagnostics.Process item in ps)
                        {
                            if (item.ProcessName == "WELRITEC.BidFileMaker")
                            {
                                item.Kill();
                            }
                        }
                    }
                    else
                    {
                        return;
                    }

                }

                #endregion
            }

            // Both stay empty unless start and end are present together, so a window with one
            // bound is not enforced at all.
            string tmpStartTime = "";
            string tmpEndTime = "";
            if (this.lblDownload.Tag != null)
            {
                PackInfo pack = null;
                pack = (PackInfo)this.lblDownload.Tag;
                // For a pack row the pack's own window is used, never the project's.
                if (pack != null)
                {
                    if (IsPrequalification())
                    {
                        if (!string.IsNullOrEmpty(pack.PreDocDownloadStartTimeToMinutes) &&
                            !string.IsNullOrEmpty(pack.PreDocDownloadEndTimeToMinutes))
                        {
                            tmpStartTime = pack.PreDocDownloadStartTimeToMinutes;
                            tmpEndTime = pack.PreDocDownloadEndTimeToMinutes;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(pack.DocDownloadStartTimeToMinutes) &&
                            !string.IsNullOrEmpty(pack.DocDownloadEndTimeToMinutes))
                        {
                            tmpStartTime = pack.DocDownloadStartTimeToMinutes;
                            tmpEndTime = pack.DocDownloadEndTimeToMinutes;
                        }
                    }
                }
            }
            else
            {
                //项目
                TenderProjectPacks project = (TenderProjectPacks)this.pnlAction.Tag;
                if (project != null)
                {
                    if (IsPrequalification())
                    {
                        if (!string.IsNullOrEmpty(project.PreDocDownloadStartTimeToMinutes) &&
                            !string.IsNullOrEmpty(project.PreDocDownloadEndTimeToMinutes))
                        {
                            tmpStartTime = project.PreDocDownloadStartTimeToMinutes;
                            tmpEndTime = project.PreDocDownloadEndTimeToMinutes;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(project.DocDownloadStartTimeToMinutes) &&
                           !string.IsNullOrEmpty(project.DocDownloadEndTimeToMinutes))
                        {
                            tmpStartTime = project.DocDownloadStartTimeToMinutes;
                            tmpEndTime = project.DocDownloadEndTimeToMinutes;
                        }
                    }
                }
            }

            // Both bounds are compared with the server clock kept by the global timer, not the
            // local clock.
            DateTime dtNow = WELRITEC.GlobalTimer.GlobalTimer._ServerTime;
            if (!string.IsNullOrEmpty(tmpStartTime))
            {
                // TryParse overwrites the initial value; a string that does not parse skips this
                // check and lets the download go on.
                DateTime dt2 = new DateTime(1970, 01, 01, 0, 0, 0);
                if (DateTime.TryParse(tmpStartTime, out dt2))
                {
                    if (dtNow < dt2)
                    {
                        #region 多语言国际化
                        string s3 = @"下载";
                        string s4 = "文件时间未开始！";
                        Consts.GetLangHelperInstance().GetValueByKey("CtrlBidEditorItem_msg1", ref s3);
                        Consts.GetLangHelperInstance().GetValueByKey("CtrlBidEditorItem_msg2", ref s4);
                        FrmMessage.ShowModal(s3 + Consts.PurchaseOrBiddingName + s4); 
                        #endregion
                        return;
                    }
                }
            }
            if (!string.IsNullOrEmpty(tmpEndTime))
            {
                DateTime dt1 = new DateTime(1970, 01, 01, 0, 0, 0);
                if (DateTime.TryParse(tmpEndTime, out dt1))
                {
                    // Past the end time the download is refused with a message; exactly at the end
                    // time it is still allowed.
                    if (dtNow > dt1)
                    {
                        #region 多语言国际化
                        string s5 = @"下载";
                        string s6 = "文件时间已过！";
                        Consts.GetLangHelperInstance().GetValueByKey("CtrlBidEditorItem_msg1", ref s5);
                        Consts.GetLangHelperInstance().GetValueByKey("CtrlBidEditorItem_msg3", ref s6);
                        FrmMessage.ShowModal(s5 + Consts.PurchaseOrBiddingName + s6); 
                        #endregion
                        return;
                    }
                }
            }
            DoDownloadBiddingFile();
        }

        /// <summary>
        /// Pops the export menu on hover just below the label, in the parent's coordinates; a label
        /// at (515, 10) that is 20 px tall opens it at (515, 30). A menu already showing is left
        /// alone.
        /// </summary>
        private void lblExport_MouseEnter(object sender, EventArgs e)
        {
            if (cmsExport.Visible && cmsExport.Enabled)
                return;
            Point pos = this.lblExport.Location;
            pos.Y += this.lblExport.Height;
            cmsExport.Show(this.lblExport.Parent, pos);
        }

        /// <summary>
        /// Caps the title so it fits beside the subtitle, badge panel and action panel, and does
        /// not read its arguments. Width 800, subtitle 200, badge 49 and actions 582 give l = -31,
        /// clamped to 50, so a longer title is cut to 50 px with an ellipsis. A title that fits
        /// goes back to AutoSize.
        /// </summary>
        private void CtrlBiddingFileItem_SizeChanged(object sender, EventArgs e)
        {
            SizeF size1;
            using (Graphics g = this.CreateGraphics())
                size1 = g.MeasureString(lblTitle.Text, lblTitle.Font);
            int l = this.Width - lblSubTitle.Width - pnlApplyFlag.Width - pnlAction.Width;
            if (size1.Width > l)
            {
                // The 50 px floor keeps part of the title visible even when the other panels take
                // up the whole width.
                if (l < 50)
                    l = 50;
                lblTitle.AutoSize = false;
                lblTitle.Width = l;
            }
            else
            {
                lblTitle.AutoSize = true;
            }
        }

        /// <summary>
        /// Parses the first 14 characters as yyyyMMddHHmmss and returns the time formatted with the
        /// current culture's default pattern. Null, shorter or non-matching input is logged and
        /// gives an empty string.
        /// </summary>
        private string BiddingFileChangedTimeToDateTime(string biddingFileChangedTime)
        {
            //20151215092949
            try
            {
                return DateTime.ParseExact(biddingFileChangedTime.Substring(0, 14), "yyyyMMddHHmmss",
                System.Globalization.CultureInfo.InvariantCulture).ToString() ?? "";

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("时间转换错误：", ex);
                return "";
            }
        }

        /// <summary>
        /// Compares the server's change time (pack first, else project, with Pre* fields for stage
        /// "00") with the BiddingFileChangedTime saved in the local DocProps.xml. A positive
        /// comparison shows the new-file badge and update time and sets IsNewFile. Otherwise, or
        /// with no local DocProps.xml, all three are cleared. Nothing happens when pnlAction.Tag is
        /// null.
        /// </summary>
        private void CtrlBiddingFileItem_Load(object sender, EventArgs e)
        {

            PackInfo pack = null;
            if (this.lblDownload.Tag != null)
                pack = (PackInfo)this.lblDownload.Tag;
            TenderProjectPacks project = (TenderProjectPacks)this.pnlAction.Tag;
            if (project != null)
            {
                string packPath = FrmMainControl.FrmMainControlManager().GetBiddingFilePath(project, pack, StageType);
                // The folder path is joined to the file name directly, so it must end with a
                // separator.
                string filePath = packPath + "DocProps.xml";
                if (File.Exists(filePath))
                {
                    DocProps docProps = XmlSerializerHelper.DeserializerFromFile<DocProps>(filePath);
                    string savedTime = docProps.BiddingFileChangedTime;//备份文件的更新时间（招标时间）
                    string updateTimeTips = "更新时间：";
                    #region 多语言国际化
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlBidEditorItem_msg6", ref updateTimeTips); 
                    #endregion

                    if (pack != null)
                    {
                        if (StageType == "00")//判断当前标段为资审阶段
                        {
                            // Fixed-width digit stamps compare in time order, so a later server
                            // stamp gives r > 0; a null saved value sorts below any server value
                            // and also flags a new file.
                            int r = string.Compare(pack.PreBiddingFileChangedTime, savedTime);//获取最新文件的招标时间(需要之前下载了最新文件，才能判断更新)          

                            if (r > 0)
                            {
                                lblNewFileUpdateTime.Visible = true;
                                lblNewFlag.Visible = true;
                                // An unparsable stamp gives an empty string, so the badge still
                                // shows with only the caption after it.
                                string newTime = BiddingFileChangedTimeToDateTime(pack.PreBiddingFileChangedTime);

                                lblNewFileUpdateTime.Text = updateTimeTips + newTime;
                                IsNewFile = true;
                            }
                            else
                            {
                                lblNewFileUpdateTime.Visible = false;
                                lblNewFlag.Visible = false;
                                IsNewFile = false;
                            }
                        }
                        else
                        {
                            int r = string.Compare(pack.BiddingFileChangedTime, savedTime);//获取最新文件的招标时间(需要之前下载了最新文件，才能判断更新)

                            if (r > 0)
                            {
                                lblNewFileUpdateTime.Visible = true;
                                lblNewFlag.Visible = true;
                                string newTime = BiddingFileChangedTimeToDateTime(pack.BiddingFileChangedTime);

                                lblNewFileUpdateTime.Text = updateTimeTips + newTime;
                                IsNewFile = true;
                            }
                            else
                            {
                                lblNewFileUpdateTime.Visible = false;
                                lblNewFlag.Visible = false;
                                IsNewFile = false;
                            }
                        }
                    }
                    else
                    {
                        //获取项目的招标时间

                        if (StageType == "00")//判断是否属于资格预审阶段
                        {

                            int r = string.Compare(project.PreBiddingFileChangedTime, savedTime);//获取最新文件的招标时间(需要之前下载了最新文件，才能判断更新)          

                            if (r > 0)
                            {
                                lblNewFileUpdateTime.Visible = true;
                                lblNewFlag.Visible = true;
                                string newTime = BiddingFileChangedTimeToDateTime(project.PreBiddingFileChangedTime);

                                lblNewFileUpdateTime.Text = updateTimeTips + newTime;
                                IsNewFile = true;
                            }
                            else
                            {
                                lblNewFileUpdateTime.Visible = false;
                                lblNewFlag.Visible = false;
                                IsNewFile = false;
                            }
                        }
                        else
                        {
                            int r = string.Compare(project.BiddingFileChangedTime, savedTime);//获取最新文件的招标时间(需要之前下载了最新文件，才能判断更新)

                            if (r > 0)
                            {
                                lblNewFileUpdateTime.Visible = true;
                                lblNewFlag.Visible = true;
                                string newTime = BiddingFileChangedTimeToDateTime(project.BiddingFileChangedTime);

                                lblNewFileUpdateTime.Text = updateTimeTips + newTime;
                                IsNewFile = true;
                            }
                            else
                            {
                                lblNewFileUpdateTime.Visible = false;
                                lblNewFlag.Visible = false;
                                IsNewFile = false;
                            }
                        }
                    }
                }
                else
                {
                    // With no local DocProps.xml nothing has been downloaded, so there is no newer
                    // file to flag.
                    lblNewFileUpdateTime.Visible = false;
                    lblNewFlag.Visible = false;
                    IsNewFile = false;
                }
            }
        }

        /// <summary>
        /// 更新文件大小及相关的操作状态
        /// </summary>
        private void UpdateFileSizeAndActionStatus()
        {
            // Builds the local folder path and measures its size on the calling thread. It then
            // posts two UI updates with BeginInvoke: a status refresh with layout, then the
            // subtitle, action labels and export menu. pnlAction.Tag must hold the project, and a
            // pack row also needs this.Tag.
            string tmpStageId = "";
            string packPath = "";

            TenderProjectPacks project = this.pnlAction.Tag as TenderProjectPacks;
            if (this.Tag != null)
            {
                //分包
                PackInfo pack = this.Tag as PackInfo;
                if (IsPrequalification())
                    tmpStageId = pack.PreStageId;
                else
                    tmpStageId = pack.StageId;
                // Pack rows use root + tender + stage type + pack + stage id, each followed by a
                // separator. Tender T1, stage type 01, pack A and stage id S9 give root +
                // "T1\01\A\S9\"; project rows leave out the pack segment.
                packPath = FrmMainControl.FrmMainControlManager().GetLocalProjectPath() +
                       project.TenderIdOrNo + Path.DirectorySeparatorChar + StageType +
                       Path.DirectorySeparatorChar + pack.PackCodeWithOutSpecialCharacters +
                       Path.DirectorySeparatorChar + tmpStageId + Path.DirectorySeparatorChar;
            }
            else
            {
                //项目，最大的标前阶段统一
                if (IsPrequalification())
                    tmpStageId = project.PreStageId;
                else
                    tmpStageId = project.StageId;
                packPath = FrmMainControl.FrmMainControlManager().GetLocalProjectPath() +
                       project.TenderIdOrNo + Path.DirectorySeparatorChar + StageType +
                       Path.DirectorySeparatorChar + tmpStageId + Path.DirectorySeparatorChar;
            }

            // BeginInvoke queues both delegates in order on the UI thread, so the status refresh
            // always runs before the size and label update.
            this.BeginInvoke(new MethodInvoker(
                () =>
                {

                    RefreshApplyTipTextAndPayAction();

                    // Imported projects hide both the download button and the badge, overriding
                    // what the refresh just set for the badge (from the project: the button's Visible reads
                    // false while the page is still hidden).
                    lblDownload.Visible = !project.IsImportCreate;
                    pnlApplyFlag.Visible = !project.IsImportCreate;

                    #region 响应式布局

                    this.CtrlBiddingFileItem_SizeChanged(this, null);

                    #endregion
                }));

            // An empty size, including the case of a missing folder, is read as not downloaded.
            string tmpFileSize = "";
            if (Directory.Exists(packPath))
                tmpFileSize = FrmMainControl.FrmMainControlManager().GetFileSize(packPath);

            this.BeginInvoke(new MethodInvoker(
                () =>
                {
                    if (string.IsNullOrEmpty(tmpFileSize))
                    {
                        #region 多语言国际化
                        if (Consts.isSupportLanguage)
                        {
                            // The subtitle is prefixed with the document name only when translated
                            // text is used.
                            lblSubTitle.Text = Consts.PurchaseOrBiddingName + Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_lblSubTitle", "未下载");
                        }
                        else
                        {
                            lblSubTitle.Text = "未下载";
                        }
                        #endregion
                    }
                    else
                    {
                        #region 多语言国际化
                        if (Consts.isSupportLanguage)
                        {
                            lblSubTitle.Text = Consts.PurchaseOrBiddingName + Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_dlsize", Consts.PurchaseOrBiddingName + "文件已下载，大小：") + tmpFileSize;
                        }
                        else
                        {
                            lblSubTitle.Text = Consts.PurchaseOrBiddingName + "文件已下载，大小：" + tmpFileSize;
                        }
                        #endregion
                        // View and export are enabled once a size is known; the not-downloaded
                        // branch leaves them as they were.
                        bool b = !string.IsNullOrEmpty(tmpFileSize);
                        lblView.Enabled = b;
                        lblExport.Enabled = b;
                        #region 多语言国际化
                        if (Consts.isSupportLanguage)
                        {
                            this.lblDownload.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_lblDownload01", @"重新下载");
                        }
                        else
                        {
                            this.lblDownload.Text = "重新下载";
                        }
                        #endregion
                        // The re-download caption is longer, so the label gets a fixed 85 by 20
                        // size.
                        this.lblDownload.Size = new Size(85, 20);
                        // With no save folder the path is null and File.Exists returns false, so
                        // the Excel item is left alone.
                        string ReadSaveFilepath = _savePath == null ? null : Path.Combine(_savePath, "DocProps.xml");
                        if (File.Exists(ReadSaveFilepath))
                        {
                            //判断是否招标文件
                            DocProps docProps = XmlSerializerHelper.DeserializerFromFile<DocProps>(ReadSaveFilepath);
                            if (docProps.BillType.Equals("01")) mExportToExcel.Visible = true; else mExportToExcel.Visible = false;
                        }
                    }

                    // Subtitle text changed its width, so the title width is recomputed.
                    CtrlBiddingFileItem_SizeChanged(null, null);
                }));
        }

        /// <summary>
        /// 这里只是触发创建线程
        /// </summary>
        public void AsyncUpdateFileSizeAndActionStatus()
        {
            // Each call starts a new foreground thread. The posted UI work needs the control's
            // window handle, so this should only be called once the control is shown.
            Thread threadNew = new Thread(new ThreadStart(UpdateFileSizeAndActionStatus));
            threadNew.Start();
        }
        /// <summary>
        /// The label text picks one of two modes. The purchase-status caption opens FrmPayInfo for
        /// the fee record. Any other text opens FrmPayDoc to buy once the time checks pass. The
        /// stage id comes from the project, or from the pack when this.Tag is set, using the Pre*
        /// ids for stage "00".
        /// </summary>
        private void lblPay_Click(object sender, EventArgs e)
        {
            Boolean isOnLineSaleBidDoc = false;
            TenderProjectPacks project = this.pnlAction.Tag as TenderProjectPacks;
            string projectStageId = project.StageId;
            if (IsPrequalification())
            {
                projectStageId = project.PreStageId;
            }
            if (this.Tag != null)
            {
                PackInfo subPack = this.Tag as PackInfo;
                projectStageId = subPack.StageId;
                if (IsPrequalification())
                {
                    projectStageId = subPack.PreStageId;
                }
            }

            string text = "";
            #region 多语言国际化
            if (Consts.isSupportLanguage)
            {
                text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_lblPay03", @"购买情况");
            }
            else
            {
                text = "购买情况";
            }
            #endregion
            // This compares against the same translated caption UpdatePayActionStatus puts on the
            // label, so both must use the same key.
            if (lblPay.Text != text)
            {
                string startTime = "";
                string endTime = "";
                string bidEndTime = "";
                // lblPay.Tag only decides that pack times are used; the pack itself is taken from
                // lblDownload.Tag.
                if (this.lblPay.Tag != null)
                {
                    PackInfo pack = null;
                    pack = (PackInfo)this.lblDownload.Tag;
                    if (pack != null)
                    {
                        if (IsPrequalification())
                        {
                            if (!string.IsNullOrEmpty(pack.PreDocSaleStartTimeToMinutes) &&
                            !string.IsNullOrEmpty(pack.PreDocSaleEndTimeToMinutes))
                            {
                                startTime = pack.PreDocSaleStartTimeToMinutes;
                                endTime = pack.PreDocSaleEndTimeToMinutes;
                            }
                            if (!string.IsNullOrEmpty(pack.PreBidEndTimeToMinutes))
                            {
                                bidEndTime = pack.PreBidEndTimeToMinutes;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(pack.DocSaleStartTimeToMinutes) &&
                            !string.IsNullOrEmpty(pack.DocSaleEndTimeToMinutes))
                            {
                                startTime = pack.DocSaleStartTimeToMinutes;
                                endTime = pack.DocSaleEndTimeToMinutes;
                            }
                            if (!string.IsNullOrEmpty(pack.BidEndTimeToMinutes))
                            {
                                bidEndTime = pack.BidEndTimeToMinutes;
                            }
                        }
                    }
                }
                else
                {
                    TenderProjectPacks project1 = (TenderProjectPacks)this.pnlAction.Tag;
                    if (project1 != null)
                    {
                        if (IsPrequalification())
                        {
                            if (!string.IsNullOrEmpty(project1.PreDocSaleStartTimeToMinutes) &&
                                !string.IsNullOrEmpty(project1.PreDocSaleEndTimeToMinutes))
                            {
                                startTime = project1.PreDocSaleStartTimeToMinutes;
                                endTime = project1.PreDocSaleEndTimeToMinutes;
                            }
                            if (!string.IsNullOrEmpty(project1.PreBidEndTimeToMinutes))
                            {
                                bidEndTime = project1.PreBidEndTimeToMinutes;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(project1.DocSaleStartTimeToMinutes) &&
                               !string.IsNullOrEmpty(project1.DocSaleEndTimeToMinutes))
                            {
                                startTime = project1.DocSaleStartTimeToMinutes;
                                endTime = project1.DocSaleEndTimeToMinutes;
                            }
                            if (!string.IsNullOrEmpty(project1.BidEndTimeToMinutes))
                            {
                                bidEndTime = project1.BidEndTimeToMinutes;
                            }
                        }
                    }
                }

                // The checks run in order. A sale that has not started blocks, and a passed bid
                // deadline blocks. A passed sale end only sets isOnLineSaleBidDoc, so with the
                // sale end passed but the bid deadline ahead the dialog still opens with true.
                DateTime dtNow = WELRITEC.GlobalTimer.GlobalTimer._ServerTime;
                if (!string.IsNullOrEmpty(startTime))
                {
                    DateTime dt1 = new DateTime(1970, 01, 01, 0, 0, 0);
                    if (DateTime.TryParse(startTime, out dt1))
                    {
                        if (dtNow < dt1)
                        {
                            #region 多语言国际化
                            string s7 = "购买时间未开始！";
                            Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_purchaseTimeHint", ref s7); 
                            #endregion
                            FrmMessage.ShowModal(s7);
                            return;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(bidEndTime))
                {
                    DateTime dt1 = new DateTime(1970, 01, 01, 0, 0, 0);
                    if (DateTime.TryParse(bidEndTime, out dt1))
                    {
                        if (dtNow > dt1)
                        {
                            #region 多语言国际化
                            string s8 = "投标截止时间已过，不能购买标书！";
                            Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_bidEndTimeHint", ref s8); 
                            #endregion
                            FrmMessage.ShowModal(s8);
                            return;
                        }
                    }
                }
                // An end time that is empty or does not parse leaves the flag false.
                if (!string.IsNullOrEmpty(endTime))
                {
                    DateTime dt1 = new DateTime(1970, 01, 01, 0, 0, 0);
                    if (DateTime.TryParse(endTime, out dt1) && dtNow > dt1)
                    {
                        isOnLineSaleBidDoc = true;
                    }
                    else
                    {
                        isOnLineSaleBidDoc = false;
                    }
                }

                // Only an OK result raises the refresh event; other results change nothing.
                FrmPayDoc payDoc = new FrmPayDoc(projectStageId, project, Consts.MeberShip.LoginAccount, StageType, isOnLineSaleBidDoc);
                if (payDoc.ShowDialog() == DialogResult.OK)
                {
                    DoRefreshApplyTipTextAndPayAction();
                }
            }
            else
            {
                // The payment details dialog always opens, regardless of time windows.
                FrmPayInfo frmPay = new FrmPayInfo(projectStageId, project, Consts.MeberShip.LoginAccount, StageType, "BidDocFee");
                frmPay.ShowDialog();
            }
        }

        private void lblCancelPay_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the rejection memo kept in the badge's Tag, but only while the badge carries the
        /// fee-audit-failed text and the memo is not empty.
        /// </summary>
        private void lblApplyFlag_MouseEnter(object sender, EventArgs e)
        {
            string text = "";
            #region 多语言国际化
            if (Consts.isSupportLanguage)
            {
                text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_lblApplyFlag08", "标书费审核未通过");
            }
            else
            {
                text = "标书费审核未通过";
            }
            #endregion
            if (this.lblApplyFlag.Text == text)
            {
                string showText = Convert.ToString(this.lblApplyFlag.Tag);
                if (!string.IsNullOrEmpty(showText))
                {
                    toolTip1.IsBalloon = false;
                    toolTip1.UseFading = true;
                    toolTip1.Show(this.lblApplyFlag.Tag.ToString(), this.lblApplyFlag);
                }
            }
        }

        private void lblApplyFlag_MouseLeave(object sender, EventArgs e)
        {
            // Hiding is tied to the badge, matching the control the tooltip was shown on.
            toolTip1.Hide(lblApplyFlag);
        }

        /// <summary>
        /// Builds a tooltip of the download window from the pack in lblDownload.Tag, or else from
        /// the project. When no complete window is found the text equals the bare caption and no
        /// tooltip is shown.
        /// </summary>
        private void lblDownload_MouseEnter(object sender, EventArgs e)
        {
            string text = "";
            #region 多语言国际化
            if (Consts.isSupportLanguage)
            {
                text = Consts.PurchaseOrBiddingName + Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_FDLT", "文件下载时间：");
            }
            else
            {
                text = Consts.PurchaseOrBiddingName + "文件下载时间：";
            }
            #endregion
            if (this.lblDownload.Tag != null)
            {
                //分包下载
                PackInfo pack = null;
                pack = (PackInfo)this.lblDownload.Tag;
                if (pack != null)
                {
                    if (IsPrequalification())
                    {
                        if (!string.IsNullOrEmpty(pack.PreDocDownloadStartTimeToMinutes) &&
                            !string.IsNullOrEmpty(pack.PreDocDownloadEndTimeToMinutes))
                        {
                            text += pack.PreDocDownloadStartTimeToMinutes + " - " +
                                    pack.PreDocDownloadEndTimeToMinutes;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(pack.DocDownloadStartTimeToMinutes) &&
                            !string.IsNullOrEmpty(pack.DocDownloadEndTimeToMinutes))
                        {
                            text += pack.DocDownloadStartTimeToMinutes + " - " +
                                    pack.DocDownloadEndTimeToMinutes;
                        }
                    }
                }
            }
            else
            {
                //项目
                TenderProjectPacks project = (TenderProjectPacks)this.pnlAction.Tag;
                if (project != null)
                {
                    if (IsPrequalification())
                    {
                        if (!string.IsNullOrEmpty(project.PreDocDownloadStartTimeToMinutes) &&
                            !string.IsNullOrEmpty(project.PreDocDownloadEndTimeToMinutes))
                        {
                            text += project.PreDocDownloadStartTimeToMinutes + " - " +
                                    project.PreDocDownloadEndTimeToMinutes;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(project.DocDownloadStartTimeToMinutes) &&
                            !string.IsNullOrEmpty(project.DocDownloadEndTimeToMinutes))
                        {
                            text += project.DocDownloadStartTimeToMinutes + " - " +
                                    project.DocDownloadEndTimeToMinutes;
                        }
                    }
                }
            }
            #region 多语言国际化
            if (Consts.isSupportLanguage)
            {
                // Comparing with the bare caption tells whether a window was appended; only then
                // is the tooltip shown.
                if (text != Consts.PurchaseOrBiddingName + Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_FDLT", "文件下载时间："))//修改空白时不显示悬停提示
                {
                    toolTip1.IsBalloon = false;
                    toolTip1.UseFading = true;
                    toolTip1.Show(text, this.lblDownload);
                }
            }
            else
            {
                if (text != Consts.PurchaseOrBiddingName + "文件下载时间：")//修改空白时不显示悬停提示
                {
                    toolTip1.IsBalloon = false;
                    toolTip1.UseFading = true;
                    toolTip1.Show(text, this.lblDownload);
                }
            }
            #endregion
        }

        private void lblDownload_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.Hide(lblDownload);
        }

        /// <summary>
        /// Builds the purchase-window tooltip the same way, but gives none while the label shows
        /// the purchase-status caption.
        /// </summary>
        private void lblPay_MouseEnter(object sender, EventArgs e)
        {
            string text = Consts.PurchaseOrBiddingName + "文件购买时间：";
            #region 多语言国际化
            if (Consts.isSupportLanguage)
            {
                if (lblPay.Text == Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_lblPay03", "购买情况"))
                {
                    return;
                }
                text = Consts.PurchaseOrBiddingName + Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_FPT", "文件购买时间：");
            }
            else
            {
                if (lblPay.Text == "购买情况")
                {
                    return;
                }
            }
            #endregion
            if (this.lblPay.Tag != null)
            {
                PackInfo pack = null;
                // As in lblPay_Click, lblPay.Tag only chooses pack times, and the pack is read
                // from lblDownload.Tag.
                pack = (PackInfo)this.lblDownload.Tag;
                if (pack != null)
                {
                    if (IsPrequalification())
                    {
                        if (!string.IsNullOrEmpty(pack.PreDocSaleStartTimeToMinutes) &&
                            !string.IsNullOrEmpty(pack.PreDocSaleEndTimeToMinutes))
                        {
                            text += pack.PreDocSaleStartTimeToMinutes + " - " +
                                    pack.PreDocSaleEndTimeToMinutes;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(pack.DocSaleStartTimeToMinutes) &&
                            !string.IsNullOrEmpty(pack.DocSaleEndTimeToMinutes))
                        {
                            text += pack.DocSaleStartTimeToMinutes + " - " +
                                    pack.DocSaleEndTimeToMinutes;
                        }
                    }
                }
            }
            else
            {
                TenderProjectPacks project = (TenderProjectPacks)this.pnlAction.Tag;
                if (project != null)
                {
                    if (IsPrequalification())
                    {
                        if (!string.IsNullOrEmpty(project.PreDocSaleStartTimeToMinutes) &&
                            !string.IsNullOrEmpty(project.PreDocSaleEndTimeToMinutes))
                        {
                            text += project.PreDocSaleStartTimeToMinutes + " - " +
                                    project.PreDocSaleEndTimeToMinutes;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(project.DocSaleStartTimeToMinutes) &&
                            !string.IsNullOrEmpty(project.DocSaleEndTimeToMinutes))
                        {
                            text += project.DocSaleStartTimeToMinutes + " - " +
                                    project.DocSaleEndTimeToMinutes;
                        }
                    }
                }
            }

            #region 多语言国际化
            if (Consts.isSupportLanguage)
            {
                // Equality with the bare caption means no complete window was found, so no tooltip
                // appears.
                if (text != Consts.PurchaseOrBiddingName + Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_FPT", "文件购买时间："))//修改空白时不显示悬停提示
                {
                    toolTip1.IsBalloon = false;
                    toolTip1.UseFading = true;
                    toolTip1.Show(text, this.lblPay);
                }
            }
            else
            {
                if (text != Consts.PurchaseOrBiddingName + "文件购买时间：")//修改空白时不显示悬停提示
                {
                    toolTip1.IsBalloon = false;
                    toolTip1.UseFading = true;
                    toolTip1.Show(text, this.lblPay);
                }
            }
            #endregion
        }

        private void lblPay_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.Hide(lblPay);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Designer-created controls; many are public, so code outside the class can set their
        /// text, Tag and visibility directly.
        /// </summary>
        public Label lblSubTitle;
        public FlowLayoutPanel pnlAction;
        public Comm.Controls.VCL.PanelEx pnlTop;
        public Label lblView;
        public Label lblDownload;
        public Label lblExport;
        private ContextMenuStrip cmsExport;
        public ToolStripMenuItem mExportWord;
        public ToolStripMenuItem mExportPDF;
        public ToolStripMenuItem mExportEBD;
        private Comm.Controls.VCL.LabelRound lblNewFlag;
        public Label lblTitle;
        public Panel pnlApplyFlag;
        public Comm.Controls.VCL.LabelRound lblApplyFlag;
        public Label lblPay;
        private ToolTip toolTip1;
        public Label lblPayTime;
        public Label lblDownLoadTime;
        public Label lblNewFileUpdateTime;
        private Panel pnlTop2;
        /// <summary>
        /// Docked right beside pnlAction and hidden until a download starts; the download and close
        /// handlers swap it with pnlAction.
        /// </summary>
        private CtrlDownloadBiddingFile ctrlDownloadBiddingFile1;
        /// <summary>
        /// An auto-sizing, auto-scrolling strip that AddAttachment fills with one view per
        /// attachment entry.
        /// </summary>
        private FlowLayoutPanel fpnlAttachFile;
        private Panel pnlSplitLineBotton;
        public ToolStripMenuItem mExportToExcel;
        public ToolStripMenuItem mExportWordAndPdf;
        public ToolStripMenuItem mExportTechnical;
        public Panel panelRunningStauct;
        public Comm.Controls.VCL.LabelRound labRunningStruct;

        /// <summary>
        /// Holds the export menu and the tooltip, which Dispose releases with the container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The container's components are disposed first, then the base class disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the top panel holds the time lines and an inner panel. In it the
        /// run-state badge, title, registration badge and subtitle dock left, and the action panel
        /// and download control dock right. Click, hover, Load and SizeChanged handlers are wired
        /// here. The pay, download, view and export labels and the badge panel start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlBiddingFileItem));
            this.pnlTop = new Comm.Controls.VCL.PanelEx();
            this.lblPayTime = new Label();
            this.lblDownLoadTime = new Label();
            this.pnlTop2 = new Panel();
            this.pnlAction = new FlowLayoutPanel();
            this.lblPay = new Label();
            this.lblNewFlag = new Comm.Controls.VCL.LabelRound();
            this.lblNewFileUpdateTime = new Label();
            this.lblDownload = new Label();
            this.lblView = new Label();
            this.lblExport = new Label();
            this.cmsExport = new ContextMenuStrip(this.components);
            this.mExportWordAndPdf = new ToolStripMenuItem();
            this.mExportWord = new ToolStripMenuItem();
            this.mExportPDF = new ToolStripMenuItem();
            this.mExportEBD = new ToolStripMenuItem();
            this.mExportToExcel = new ToolStripMenuItem();
            this.mExportTechnical = new ToolStripMenuItem();
            this.ctrlDownloadBiddingFile1 = new CtrlDownloadBiddingFile();
            this.lblSubTitle = new Label();
            this.pnlApplyFlag = new Panel();
            this.lblApplyFlag = new Comm.Controls.VCL.LabelRound();
            this.lblTitle = new Label();
            this.panelRunningStauct = new Panel();
            this.labRunningStruct = new Comm.Controls.VCL.LabelRound();
            this.toolTip1 = new ToolTip(this.components);
            this.fpnlAttachFile = new FlowLayoutPanel();
            this.pnlSplitLineBotton = new Panel();
            this.pnlTop.SuspendLayout();
            this.pnlTop2.SuspendLayout();
            this.pnlAction.SuspendLayout();
            this.cmsExport.SuspendLayout();
            this.pnlApplyFlag.SuspendLayout();
            this.panelRunningStauct.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = Color.Transparent;
            borderRenderStyle1.LineColor = Color.LightGray;
            borderRenderStyle1.LineWidth = 1F;
            borderRenderStyle1.ShowBottomLine = false;
            borderRenderStyle1.ShowLeftLine = false;
            borderRenderStyle1.ShowRightLine = false;
            borderRenderStyle1.ShowTopLine = false;
            this.pnlTop.BorderRenderStyle = borderRenderStyle1;
            this.pnlTop.Controls.Add(this.lblPayTime);
            this.pnlTop.Controls.Add(this.lblDownLoadTime);
            this.pnlTop.Controls.Add(this.pnlTop2);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new Padding(0, 0, 0, 1);
            this.pnlTop.Size = new Size(1431, 71);
            this.pnlTop.TabIndex = 1;
            // 
            // lblPayTime
            // 
            this.lblPayTime.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblPayTime.ForeColor = Color.DimGray;
            this.lblPayTime.Location = new Point(3, 46);
            this.lblPayTime.Name = "lblPayTime";
            this.lblPayTime.Size = new Size(404, 20);
            this.lblPayTime.TabIndex = 8;
            this.lblPayTime.Text = "文件购买时间：2017-12-12 09:00 至 2018-02-02 09:00";
            // 
            // lblDownLoadTime
            // 
            this.lblDownLoadTime.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblDownLoadTime.ForeColor = Color.DimGray;
            this.lblDownLoadTime.Location = new Point(414, 46);
            this.lblDownLoadTime.Name = "lblDownLoadTime";
            this.lblDownLoadTime.Size = new Size(431, 20);
            this.lblDownLoadTime.TabIndex = 9;
            this.lblDownLoadTime.Text = "文件下载时间：2017-12-12 09:00 至 2018-02-02 09:00";
            // 
            // pnlTop2
            // 
            this.pnlTop2.Controls.Add(this.pnlAction);
            this.pnlTop2.Controls.Add(this.ctrlDownloadBiddingFile1);
            this.pnlTop2.Controls.Add(this.lblSubTitle);
            this.pnlTop2.Controls.Add(this.pnlApplyFlag);
            this.pnlTop2.Controls.Add(this.lblTitle);
            this.pnlTop2.Controls.Add(this.panelRunningStauct);
            this.pnlTop2.Dock = DockStyle.Top;
            this.pnlTop2.Location = new Point(0, 0);
            this.pnlTop2.Name = "pnlTop2";
            this.pnlTop2.Size = new Size(1431, 45);
            this.pnlTop2.TabIndex = 5;
            // 
            // pnlAction
            // 
            this.pnlAction.AutoSize = true;
            this.pnlAction.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlAction.BackColor = Color.White;
            this.pnlAction.Controls.Add(this.lblPay);
            this.pnlAction.Controls.Add(this.lblNewFlag);
            this.pnlAction.Controls.Add(this.lblNewFileUpdateTime);
            this.pnlAction.Controls.Add(this.lblDownload);
            this.pnlAction.Controls.Add(this.lblView);
            this.pnlAction.Controls.Add(this.lblExport);
            this.pnlAction.Dock = DockStyle.Right;
            this.pnlAction.Font = new Font("微软雅黑", 13.5F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlAction.Location = new Point(547, 0);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Padding = new Padding(5, 0, 5, 0);
            this.pnlAction.Size = new Size(582, 45);
            this.pnlAction.TabIndex = 1;
            this.pnlAction.WrapContents = false;
            // 
            // lblPay
            // 
            this.lblPay.Cursor = Cursors.Hand;
            this.lblPay.Image = ((Image)(resources.GetObject("lblPay.Image")));
            this.lblPay.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblPay.Location = new Point(8, 10);
            this.lblPay.Margin = new Padding(3, 10, 3, 0);
            this.lblPay.Name = "lblPay";
            this.lblPay.Size = new Size(85, 20);
            this.lblPay.TabIndex = 6;
            this.lblPay.Text = "购买情况";
            this.lblPay.TextAlign = ContentAlignment.BottomRight;
            this.lblPay.Visible = false;
            this.lblPay.Click += new EventHandler(this.lblPay_Click);
            this.lblPay.MouseEnter += new EventHandler(this.lblPay_MouseEnter);
            this.lblPay.MouseLeave += new EventHandler(this.lblPay_MouseLeave);
            // 
            // lblNewFlag
            // 
            this.lblNewFlag.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblNewFlag.AutoSize = true;
            this.lblNewFlag.BorderColor = Color.OrangeRed;
            this.lblNewFlag.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblNewFlag.ForeColor = Color.Red;
            this.lblNewFlag.Location = new Point(106, 12);
            this.lblNewFlag.Margin = new Padding(10, 12, 20, 0);
            this.lblNewFlag.Name = "lblNewFlag";
            this.lblNewFlag.Radius = 3;
            this.lblNewFlag.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblNewFlag.Size = new Size(56, 17);
            this.lblNewFlag.TabIndex = 2;
            this.lblNewFlag.Text = "有新文件";
            this.lblNewFlag.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNewFlag.Visible = false;
            // 
            // lblNewFileUpdateTime
            // 
            this.lblNewFileUpdateTime.AutoSize = true;
            this.lblNewFileUpdateTime.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblNewFileUpdateTime.ForeColor = Color.DimGray;
            this.lblNewFileUpdateTime.Location = new Point(185, 12);
            this.lblNewFileUpdateTime.Margin = new Padding(3, 12, 5, 0);
            this.lblNewFileUpdateTime.Name = "lblNewFileUpdateTime";
            this.lblNewFileUpdateTime.Size = new Size(186, 17);
            this.lblNewFileUpdateTime.TabIndex = 9;
            this.lblNewFileUpdateTime.Text = "更新时间：2017-12-12 09:00:11";
            this.lblNewFileUpdateTime.Visible = false;
            // 
            // lblDownload
            // 
            this.lblDownload.Cursor = Cursors.Hand;
            this.lblDownload.Image = ((Image)(resources.GetObject("lblDownload.Image")));
            this.lblDownload.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblDownload.Location = new Point(379, 10);
            this.lblDownload.Margin = new Padding(3, 10, 3, 0);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Size = new Size(60, 20);
            this.lblDownload.TabIndex = 4;
            this.lblDownload.Text = "下载";
            this.lblDownload.TextAlign = ContentAlignment.MiddleRight;
            this.lblDownload.Visible = false;
            this.lblDownload.Click += new EventHandler(this.lblDownload_Click);
            this.lblDownload.MouseEnter += new EventHandler(this.lblDownload_MouseEnter);
            this.lblDownload.MouseLeave += new EventHandler(this.lblDownload_MouseLeave);
            // 
            // lblView
            // 
            this.lblView.Cursor = Cursors.Hand;
            this.lblView.Image = ((Image)(resources.GetObject("lblView.Image")));
            this.lblView.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblView.Location = new Point(445, 10);
            this.lblView.Margin = new Padding(3, 10, 5, 0);
            this.lblView.Name = "lblView";
            this.lblView.Size = new Size(60, 20);
            this.lblView.TabIndex = 3;
            this.lblView.Text = "查看";
            this.lblView.TextAlign = ContentAlignment.MiddleRight;
            this.lblView.Visible = false;
            // 
            // lblExport
            // 
            this.lblExport.ContextMenuStrip = this.cmsExport;
            this.lblExport.Cursor = Cursors.Hand;
            this.lblExport.Image = ((Image)(resources.GetObject("lblExport.Image")));
            this.lblExport.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblExport.Location = new Point(515, 10);
            this.lblExport.Margin = new Padding(5, 10, 3, 0);
            this.lblExport.Name = "lblExport";
            this.lblExport.Size = new Size(59, 20);
            this.lblExport.TabIndex = 5;
            this.lblExport.Text = "导出";
            this.lblExport.TextAlign = ContentAlignment.MiddleRight;
            this.lblExport.Visible = false;
            this.lblExport.MouseEnter += new EventHandler(this.lblExport_MouseEnter);
            // 
            // cmsExport
            // 
            this.cmsExport.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cmsExport.ImageScalingSize = new Size(24, 24);
            this.cmsExport.Items.AddRange(new ToolStripItem[] {
            this.mExportWordAndPdf,
            this.mExportWord,
            this.mExportPDF,
            this.mExportEBD,
            this.mExportToExcel,
            this.mExportTechnical});
            this.cmsExport.Name = "cmsExport";
            this.cmsExport.RenderMode = ToolStripRenderMode.System;
            this.cmsExport.Size = new Size(195, 136);
            // 
            // mExportWordAndPdf
            // 
            this.mExportWordAndPdf.Name = "mExportWordAndPdf";
            this.mExportWordAndPdf.Size = new Size(194, 22);
            this.mExportWordAndPdf.Text = "导出招标文件";
            // 
            // mExportWord
            // 
            this.mExportWord.Name = "mExportWord";
            this.mExportWord.Size = new Size(194, 22);
            this.mExportWord.Text = "导出WORD文件";
            this.mExportWord.Visible = false;
            // 
            // mExportPDF
            // 
            this.mExportPDF.Name = "mExportPDF";
            this.mExportPDF.Size = new Size(194, 22);
            this.mExportPDF.Text = "导出PDF版";
            this.mExportPDF.Visible = false;
            // 
            // mExportEBD
            // 
            this.mExportEBD.Name = "mExportEBD";
            this.mExportEBD.Size = new Size(194, 22);
            this.mExportEBD.Text = "导出EZB电子招标文件";
            // 
            // mExportToExcel
            // 
            this.mExportToExcel.Name = "mExportToExcel";
            this.mExportToExcel.Size = new Size(194, 22);
            this.mExportToExcel.Text = "导出Excel清单文件";
            // 
            // mExportTechnical
            // 
            this.mExportTechnical.Name = "mExportTechnical";
            this.mExportTechnical.Size = new Size(194, 22);
            this.mExportTechnical.Text = "导出技术规范书";
            this.mExportTechnical.Visible = false;
            // 
            // ctrlDownloadBiddingFile1
            // 
            this.ctrlDownloadBiddingFile1.BackColor = Color.White;
            this.ctrlDownloadBiddingFile1.Dock = DockStyle.Right;
            this.ctrlDownloadBiddingFile1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ctrlDownloadBiddingFile1.Location = new Point(1129, 0);
            this.ctrlDownloadBiddingFile1.Margin = new Padding(4);
            this.ctrlDownloadBiddingFile1.Name = "ctrlDownloadBiddingFile1";
            this.ctrlDownloadBiddingFile1.Size = new Size(302, 45);
            this.ctrlDownloadBiddingFile1.StageType = null;
            this.ctrlDownloadBiddingFile1.TabIndex = 6;
            this.ctrlDownloadBiddingFile1.Visible = false;
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.AutoEllipsis = true;
            this.lblSubTitle.AutoSize = true;
            this.lblSubTitle.Dock = DockStyle.Left;
            this.lblSubTitle.Font = new Font("微软雅黑", 13.5F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblSubTitle.Location = new Point(134, 0);
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Padding = new Padding(0, 10, 0, 0);
            this.lblSubTitle.Size = new Size(0, 30);
            this.lblSubTitle.TabIndex = 1;
            this.lblSubTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlApplyFlag
            // 
            this.pnlApplyFlag.AutoSize = true;
            this.pnlApplyFlag.Controls.Add(this.lblApplyFlag);
            this.pnlApplyFlag.Dock = DockStyle.Left;
            this.pnlApplyFlag.Location = new Point(85, 0);
            this.pnlApplyFlag.Name = "pnlApplyFlag";
            this.pnlApplyFlag.Padding = new Padding(3, 8, 0, 0);
            this.pnlApplyFlag.Size = new Size(49, 45);
            this.pnlApplyFlag.TabIndex = 4;
            this.pnlApplyFlag.Visible = false;
            // 
            // lblApplyFlag
            // 
            this.lblApplyFlag.AutoSize = true;
            this.lblApplyFlag.BorderColor = Color.Green;
            this.lblApplyFlag.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblApplyFlag.ForeColor = Color.Green;
            this.lblApplyFlag.Location = new Point(5, 12);
            this.lblApplyFlag.Margin = new Padding(3);
            this.lblApplyFlag.Name = "lblApplyFlag";
            this.lblApplyFlag.Padding = new Padding(0, 2, 0, 2);
            this.lblApplyFlag.Radius = 6;
            this.lblApplyFlag.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblApplyFlag.Size = new Size(41, 16);
            this.lblApplyFlag.TabIndex = 2;
            this.lblApplyFlag.Text = "已报名";
            this.lblApplyFlag.TextAlign = ContentAlignment.MiddleCenter;
            this.lblApplyFlag.MouseEnter += new EventHandler(this.lblApplyFlag_MouseEnter);
            this.lblApplyFlag.MouseLeave += new EventHandler(this.lblApplyFlag_MouseLeave);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = DockStyle.Left;
            this.lblTitle.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblTitle.Location = new Point(48, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new Padding(0, 10, 0, 0);
            this.lblTitle.Size = new Size(37, 29);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "标题";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelRunningStauct
            // 
            this.panelRunningStauct.Controls.Add(this.labRunningStruct);
            this.panelRunningStauct.Dock = DockStyle.Left;
            this.panelRunningStauct.Location = new Point(0, 0);
            this.panelRunningStauct.Name = "panelRunningStauct";
            this.panelRunningStauct.Size = new Size(48, 45);
            this.panelRunningStauct.TabIndex = 8;
            this.panelRunningStauct.Visible = false;
            // 
            // labRunningStruct
            // 
            this.labRunningStruct.AutoSize = true;
            this.labRunningStruct.BorderColor = Color.Red;
            this.labRunningStruct.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labRunningStruct.ForeColor = Color.Red;
            this.labRunningStruct.Location = new Point(4, 12);
            this.labRunningStruct.Margin = new Padding(3);
            this.labRunningStruct.Name = "labRunningStruct";
            this.labRunningStruct.Padding = new Padding(0, 2, 0, 2);
            this.labRunningStruct.Radius = 6;
            this.labRunningStruct.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labRunningStruct.Size = new Size(41, 16);
            this.labRunningStruct.TabIndex = 3;
            this.labRunningStruct.Text = "已终止";
            this.labRunningStruct.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.BackColor = Color.White;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 100;
            // 
            // fpnlAttachFile
            // 
            this.fpnlAttachFile.AutoScroll = true;
            this.fpnlAttachFile.AutoSize = true;
            this.fpnlAttachFile.Dock = DockStyle.Top;
            this.fpnlAttachFile.Location = new Point(0, 71);
            this.fpnlAttachFile.Name = "fpnlAttachFile";
            this.fpnlAttachFile.Size = new Size(1431, 0);
            this.fpnlAttachFile.TabIndex = 2;
            // 
            // pnlSplitLineBotton
            // 
            this.pnlSplitLineBotton.BackColor = Color.LightGray;
            this.pnlSplitLineBotton.Dock = DockStyle.Top;
            this.pnlSplitLineBotton.Location = new Point(0, 71);
            this.pnlSplitLineBotton.Name = "pnlSplitLineBotton";
            this.pnlSplitLineBotton.Size = new Size(1431, 1);
            this.pnlSplitLineBotton.TabIndex = 3;
            // 
            // CtrlBiddingFileItem
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlSplitLineBotton);
            this.Controls.Add(this.fpnlAttachFile);
            this.Controls.Add(this.pnlTop);
            this.DoubleBuffered = true;
            this.ForeColor = Color.Black;
            this.Name = "CtrlBiddingFileItem";
            this.Padding = new Padding(0, 0, 0, 1);
            this.Size = new Size(1431, 137);
            this.Load += new EventHandler(this.CtrlBiddingFileItem_Load);
            this.SizeChanged += new EventHandler(this.CtrlBiddingFileItem_SizeChanged);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop2.ResumeLayout(false);
            this.pnlTop2.PerformLayout();
            this.pnlAction.ResumeLayout(false);
            this.pnlAction.PerformLayout();
            this.cmsExport.ResumeLayout(false);
            this.pnlApplyFlag.ResumeLayout(false);
            this.pnlApplyFlag.PerformLayout();
            this.panelRunningStauct.ResumeLayout(false);
            this.panelRunningStauct.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
