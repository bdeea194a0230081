/*
 * Drives the tender sign-up form. InitRALVOBEXApplyInfo turns the bulletin's packs into radio
 * buttons and marks the packs the server already lists as signed up. rbPackInfo_CheckedChanged
 * then fills the contact, fee and invoice tabs, either from the local cache (editable) or from the
 * stored sign-up record (read-only, with download buttons). On confirm, the inputs are captured
 * into fields and validated, and a worker thread zips and uploads the sign-up attachment, then the
 * payment proof, and finally submits everything under one relation id. Transfer callbacks update
 * controls through Invoke, and a successful submission rebuilds the form and appends the entered
 * data to the local cache.
 */
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.FileTransfer;
using Comm.Library.Zip;
using WELRITEC.ApplyService.Model;
using WELRITEC.ApplyV2.Model;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.User;
using WELRITEC.BiddingInfoService.Model;
using SkinForm.FormUI;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using DistrictInfo = WELRITEC.Membership.DistrictInfo;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ApplyV2
{
    public partial class FrmRALVOBEXApply : FrmSkin
    {
        /// <summary>
        /// 公告信息
        /// </summary>
        public BulletinInfo bulletinInfo = null;

        /// <summary>
        /// 用户信息
        /// </summary>
        public UserInfo userInfo = null;

        /// <summary>
        /// API访问主控制类
        /// </summary>
        private FrmMainControl frmMainControl = null;

        /// <summary>
        /// 当前展开的标签名称
        /// </summary>
        private string currentlabel = string.Empty;

        /// <summary>
        /// 当前选择的包件信息（包件控件）
        /// </summary>
        private string currentPackCode = string.Empty;

        /// <summary>
        /// A new 32-hex-digit id (Guid "N" format, no hyphens) is created on each confirm click.
        /// Both uploads and the final SubmitApplyAndPayInfo call receive it, which is what ties the
        /// two attachment zips to the submitted record.
        /// </summary>
        private string _signUpRelationId = string.Empty;

        /// <summary>
        /// Compared with bulletinInfo.IsNeedUploadApplyFile in two places: InitRALVOBEXApplyInfo
        /// uses it to decide whether the required-attachment marker is shown, and CheckMustInput
        /// uses it to decide whether an attachment must be chosen.
        /// </summary>
        string needUploadApplyFile = "01";
        string notNeedUploadApplyFile = "00";

        /// <summary>
        /// Only builds the designer controls. The packs, cache prefill and district lists stay
        /// empty until the caller assigns bulletinInfo and userInfo and calls
        /// InitRALVOBEXApplyInfo.
        /// </summary>
        public FrmRALVOBEXApply()
        {
            InitializeComponent();
        }

        #region 初始化事件方法

        int checkInfo = 0;

        PackBaseInfo currentPack = null;

        /// <summary>
        /// Paths chosen by the attachment browse button. Each browse clears the list before adding,
        /// so it holds at most one path; when it is empty, the confirm click skips the attachment
        /// upload and starts at the payment-proof step.
        /// </summary>
        List<string> _attachementList = new List<string>();
        /// <summary>
        /// Path chosen by the payment-proof browse button, also at most one entry. CheckMustInput
        /// refuses to continue when it is empty and a fee applies.
        /// </summary>
        List<string> certAttachmentList = new List<string>();
        /// <summary>
        /// Set by UploadSignUpAttchmentFile to the attachment uploader. The payment-proof step uses
        /// its own local variable instead of this field.
        /// </summary>
        IUploadFile uploadFile = null;

        string packCode = string.Empty;
        /// <summary>
        /// Snapshot of the contact inputs taken in btnConfirmSignUp_Click. The worker-thread
        /// callbacks and the cache writer read these fields rather than the controls, so they see
        /// the values as they were at the click.
        /// </summary>
        string contactName = string.Empty;
        string contactCardId = string.Empty;
        string contactCellphone = string.Empty;
        string contactMail = string.Empty;
        string contactTelephone = string.Empty;
        string contactFax = string.Empty;

        string feeStartTime = string.Empty;
        string feeEndTime = string.Empty;
        string fee = string.Empty;
        string endTime = string.Empty;
        /// <summary>
        /// payMode is set to the fixed code "00" at confirm time. It is blanked together with payer
        /// and payTime when the pack's fee is "0".
        /// </summary>
        string payMode = string.Empty;
        string payer = string.Empty;
        string payTime = string.Empty;
        string status = string.Empty;

        /// <summary>
        /// invoiceType is written by the two invoice radio handlers and set to normalTax in
        /// InitRALVOBEXApplyInfo. The zero-fee branch of the confirm click does not clear it.
        /// </summary>
        string invoiceType = string.Empty;
        string invoiceCompanyName = string.Empty;
        string invoiceTitle = string.Empty;
        string invoiceTax = string.Empty;
        string invoiceBank = string.Empty;
        string invoiceBankAccount = string.Empty;
        string invoiceTelephone = string.Empty;
        string invoiceAddr = string.Empty;
        /// <summary>
        /// Passed unchanged to SubmitApplyAndPayInfo; nothing in this file assigns another value.
        /// </summary>
        string invoiceReceiveMode = "00";
        string invoiceContactName = string.Empty;
        string invoiceContactTelephone = string.Empty;
        string invoiceContactAddr = string.Empty;
        string invoiceContactDetailAddr = string.Empty;

        /// <summary>
        /// Pack codes copied from packSignUpList. They add the signed-up suffix to radio captions
        /// and decide whether a selected pack opens in read-only mode.
        /// </summary>
        List<string> signUpArray = null;
        /// <summary>
        /// Sign-up records returned for this bulletin at init. The download branches of both file
        /// buttons look up the current pack's record here to find the file URLs.
        /// </summary>
        List<ApplyAndPayInfo> packSignUpList = null;
        /// <summary>
        /// Name of the payment-proof file being downloaded. It is set before the download starts
        /// and read by both payment-proof callbacks to rebuild savePath + certFileName.
        /// </summary>
        string certFileName = string.Empty;
        List<PackBaseInfo> packList = null;
        /// <summary>
        /// Fee of the checked pack, reset to empty at the start of every radio change. An exact "0"
        /// switches off the fee and invoice requirements at confirm time.
        /// </summary>
        string bidFee = string.Empty;
        /// <summary>
        /// Holds the most recently created downloader; each GetDownloadFileInf call replaces it.
        /// </summary>
        IDownloadFile _fileDownload = null;
        /// <summary>
        /// Folder prefix for downloaded files. Paths are built by plain string concatenation with a
        /// file name, with no separator added in this file.
        /// </summary>
        string savePath = string.Empty;
        /// <summary>
        /// Name of the sign-up attachment being downloaded. It is shared with the failure callback
        /// so that callback can delete the partial file.
        /// </summary>
        string fileName = string.Empty;

        /// <summary>
        /// Rebuilds the whole form; bulletinInfo and userInfo must both be set first. It clears
        /// attachment selections, loads the server's sign-up records for the bulletin, creates one
        /// radio button per pack, checks the first one and reloads the district file. In this file
        /// it also runs again after a successful submission, so the newly signed-up pack can pick
        /// up its marker.
        /// </summary>
        public void InitRALVOBEXApplyInfo()
        {
            label3.Text = string.Empty;
            label3.Tag = null;
            lblCertFile.Text = string.Empty;
            lblCertFile.Tag = null;
            _attachementList.Clear();
            certAttachmentList.Clear();
            btnScanPayCert.Visible = true;
            btnScanAttachmentFile.Visible = true;
            // Matches the code of the normal-invoice radio, which the designer checks by default,
            // so the field and the radio start in agreement.
            invoiceType = normalTax;

            LogHelper.WriteLog(">>>当前进度：savePath 赋值");
            savePath = WELRITEC.BaseLibrary.Application.GetUserInfoFile();
            LogHelper.WriteLog(">>>当前进度：初始化 frmMainControl");
            // A new control object is created on each init; it carries the API calls for the
            // sign-up list, both uploads and the submit.
            frmMainControl = new FrmMainControl();
            packList = new List<PackBaseInfo>();
            foreach (var item in bulletinInfo.PackInfoList)
            {
                var packInfo = item;
                packList.Add(packInfo);
            }

            // The first pack's fee is overwritten with "0" before any button is built. Selecting
            // that pack therefore takes the no-fee layout and the zero-fee branch of the confirm
            // click. An empty PackInfoList makes this index throw ArgumentOutOfRangeException, so
            // init stops here.
            packList[0].BidFee = "0";

            packSignUpList = new List<ApplyAndPayInfo>();
            string info = string.Empty;
            
            //获取当前选中的包件，是否在后台库中
            packSignUpList = frmMainControl.GetApplyPayInfoListByBulletinId(userInfo.LoginAccount, userInfo.AccessToken,userInfo.LoginAccountPassword, bulletinInfo.BulletinId, ref info);
            // packSignUpList must not be null at this point, since its Count is read below without
            // a check.
            signUpArray = new List<string>();

            for (int i = 0; i < packSignUpList.Count; i++)
            {
                signUpArray.Add(packSignUpList[i].PackCode);
            }

            // Clears the buttons from any earlier init so a rebuild after submission does not show
            // each pack twice.
            flpPacks.Controls.Clear();

            bool first = false;
            foreach (var item in packList)
            {
                var packInfo = item;

                // Buttons are a fixed 271×45 inside the flow panel, which has 40 pixels of left
                // padding. With the default 3-pixel margins each takes 277 pixels, so three fit
                // per row of the 1014-pixel panel (974 / 277 ≈ 3.5). Two 51-pixel rows fill its
                // fixed 110-pixel height before it starts scrolling.
                RadioButton rb = new RadioButton();
                rb.Size = new Size(271, 45);
                rb.MaximumSize = new Size(271, 45);
                rb.MinimumSize = new Size(271, 45);
                // The Tag carries the PackBaseInfo that rbPackInfo_CheckedChanged reads back.
                rb.Tag = packInfo;
                rb.Text = "[ "+ packInfo.PackCode + " ]" + packInfo.PackName;

                // A pack whose code appears anywhere in signUpArray gets the signed-up suffix in
                // its caption; the scan stops at the first match.
                for (int i = 0; i < signUpArray.Count; i++)
                {
                    if (packInfo.PackCode == signUpArray[i])
                    {
                        rb.Text = "[ " + packInfo.PackCode + " ]" + packInfo.PackName + " (已报名)";
                        break;
                    }
                }

                // Subscribed before Checked is set below, so checking the first button runs
                // rbPackInfo_CheckedChanged at once. At that moment the button is not yet in
                // flpPacks, and InitProvince has not yet bound the province list.
                rb.CheckedChanged += rbPackInfo_CheckedChanged;

                if (!first)
                {
                    rb.Checked = true;
                    first = true;
                }

                flpPacks.Controls.Add(rb);
            }

            // The marker is shown only when the flag is non-empty and equal to
            // needUploadApplyFile.
            if (!string.IsNullOrEmpty(bulletinInfo.IsNeedUploadApplyFile) && bulletinInfo.IsNeedUploadApplyFile == needUploadApplyFile)
            {
                lblMustSignUpAttachmentFile.Visible = true;
            }

            // Re-reads districtApply.xml on every init and rebinds the province combo.
            InitProvince();
        }

        /// <summary>
        /// Reads the thread count and retry count from settings on each call and asks
        /// FileTransferFactory for a downloader that saves to the given path. Callers subscribe the
        /// completion and failure events before calling DownFile.
        /// </summary>
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath)
        {
            var maxThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            var exceptionRetryCount = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, maxThreadCount, exceptionRetryCount);
            return _fileDownload;
        }

        /// <summary>
        /// Completion callback for the sign-up attachment download. The fileName parameter hides
        /// the field of the same name, so the existence check and the label use the path the
        /// downloader reports. The UI is restored only when that file exists; the Tag then lets
        /// label3_Click open it.
        /// </summary>
        private void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            var lDownFinished = new MethodInvoker(() =>
            {
                if (File.Exists(fileName))
                {
                    label3.Enabled = true;
                    picLoading.Visible = false;
                    btnScanAttachmentFile.Text = "浏览";
                    btnScanAttachmentFile.Enabled = true;
                    label3.Text = Path.GetFileName(fileName);
                    label3.Tag = fileName;
                }
            });
            // Invoke blocks the calling transfer thread until the UI thread has run the block.
            base.Invoke(lDownFinished);
        }
        /// <summary>
        /// Failure callback for the sign-up attachment download. It deletes any partial file at
        /// savePath + fileName (the field set by the download click), tells the user and puts the
        /// button back into download mode. abort is set only after Invoke returns, so the UI reset
        /// has finished before the flag goes back to the downloader.
        /// </summary>
        private void downLoadReceipt_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            var lInvoker = new MethodInvoker(() =>
            {
                try
                {
                    if (File.Exists(savePath + fileName))
                    {
                        File.Delete(savePath + fileName);
                    }

                    FrmMessage.Show("下载报名附件失败！");
                    btnScanAttachmentFile.Text = "下载";
                    btnScanAttachmentFile.Enabled = true;
                    picLoading.Visible = false;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("下载报名附件失败", ex);
                }
            });
            Invoke(lInvoker);
            abort = true;
        }
        #endregion



        /// <summary>
        /// Runs both for the button being checked and for the one being unchecked. The reset at the
        /// top happens on every call, but the form is filled only when the sender is now checked. A
        /// pack with a server sign-up record is shown read-only with download buttons; any other
        /// pack is enabled and prefilled from the last cached entry.
        /// </summary>
        private void rbPackInfo_CheckedChanged(object sender, EventArgs e)
        {
            btnScanPayCert.Text = "浏览";
            btnScanAttachmentFile.Text = "浏览";
            btnConfirmSignUp.Enabled = true;
            label3.Text = string.Empty;
            label3.Tag = null;
            lblCertFile.Text = string.Empty;
            lblCertFile.Tag = null;
            bidFee = string.Empty;

            var rb = sender as RadioButton;
            if (rb == null)
                return;

            var pbi = ((RadioButton)sender).Tag as PackBaseInfo;
            if (pbi == null)
                return;

            // Assigned before the Checked test, so the unchecking call also writes it.
            currentPackCode = pbi.PackCode;

            if (rb.Checked)
            {
                #region 设置界面内容

                bidFee = pbi.BidFee;
                // An empty or "0" fee hides the fee and invoice pages, and the sign-up tab takes
                // half the navigation bar. With the 1014-pixel bar that is 1014 / 2 = 507 pixels,
                // and the 107-pixel caption is centred at x = (507 − 107) / 2 = 200. pnlFeeBack is
                // docked Fill, so it takes the other half.
                if (string.IsNullOrEmpty(pbi.BidFee) || pbi.BidFee == "0")
                {
                    pnlFeeOrBidPayInfo.Visible = false;
                    pnlInvoiceBack.Visible = false;
                    pnlInvoiceInfo.Visible = false;
                    pnlSignUpBack.Width = this.pnlNavigate.Width / 2;
                    lblSignUpInfo.Location = new Point((pnlSignUpBack.Width - lblSignUpInfo.Width) / 2, lblSignUpInfo.Location.Y);
                }
                else
                {
                    pnlFeeOrBidPayInfo.Visible = true;
                    pnlInvoiceBack.Visible = true;
                    pnlInvoiceInfo.Visible = true;
                    // With three tabs each gets 1014 / 3 = 338 pixels, and the caption moves to x
                    // = (338 − 107) / 2 = 115.
                    pnlSignUpBack.Width = this.pnlNavigate.Width / 3;
                    lblSignUpInfo.Location = new Point((pnlSignUpBack.Width - lblSignUpInfo.Width) / 2, lblSignUpInfo.Location.Y);
                }

                btnScanAttachmentFile.Visible = true;

                #endregion

                #region 置可用性吧
                // Every selection first enables all inputs, so a pack chosen after a read-only one
                // becomes editable again. The signed-up branch below disables them once more.
                try
                {
                    txtContactName.Enabled = true;
                    txtContactCardNo.Enabled = true;
                    txtContactCellPhone.Enabled = true;
                    txtContactMail.Enabled = true;
                    txtContactTelephone.Enabled = true;
                    txtContactFax.Enabled = true;

                    cboPayMode.Enabled = true;
                    // The picker starts at the current time; the signed-up branch replaces it with
                    // the stored pay time.
                    dateTimePicker1.Value = DateTime.Now;
                    dateTimePicker1.Enabled = true;
                    txtPayerName.Enabled = true;

                    rbAddedValueTaxNormal.Enabled = true;
                    // If the radio was not already checked, its handler sets invoiceType to
                    // normalTax.
                    rbAddedValueTaxNormal.Checked = true;
                    rbAddedValueTaxSpecial.Enabled = true;
                    txtInvoiceCompany.Enabled = true;
                    txtInvoiceTitle.Enabled = true;
                    txtTax.Enabled = true;
                    txtInvoiceOpeningBank.Enabled = true;
                    txtInvoiceBankAccount.Enabled = true;
                    txtInvoiceTelephone.Enabled = true;
                    txtInvoiceAddr.Enabled = true;
                    txtInvoiceSendContact.Enabled = true;
                    txtInvoiceSendTelephone.Enabled = true;
                    cmbProvince.Enabled = true;
                    cmbCity.Enabled = true;
                    cmbDistrict.Enabled = true;
                    txtInvoiceDetailAddr.Enabled = true;
                }
                catch (System.Exception ex)
                {
                    LogHelper.WriteLog("设置窗体输入框可用性失败", ex);
                }
                #endregion

                try
                {
                    #region Cache

                    try
                    {
                        // Prefills from the last cached record, whichever pack it was saved for.
                        // Any failure, such as a mail address that does not split as expected, is
                        // logged and leaves the remaining fields as they were.
                        var cache = RALVOBEXApplyInfo.GetRALVOBEXApplyInfoList();
                        if (cache != null && cache.Count > 0)
                        {
                            var info = cache[cache.Count - 1];
                            txtContactName.Text = info.BidLinkerInfo.LinkerName;
                            txtContactCardNo.Text = info.BidLinkerInfo.LinkerID;
                            txtContactCellPhone.Text = info.BidLinkerInfo.CellPhone;
                            txtContactMail.Text = info.BidLinkerInfo.MailBoxUrl;
                            txtContactTelephone.Text = info.BidLinkerInfo.Telephone;
                            txtContactFax.Text = info.BidLinkerInfo.Fax;
                            txtPayerName.Text = info.BiddingFileFeePayInfo.PayMan;
                            // Overwritten a few lines later by the selected pack's own
                            // BidPayStatus.
                            lblPayStatus.Text = info.BiddingFileFeePayInfo.PayStatus;
                            rbAddedValueTaxNormal.Checked = true;
                            txtInvoiceCompany.Text = info.DocFeeInvoiceInfo.CompanyName;
                            txtInvoiceTitle.Text = info.DocFeeInvoiceInfo.InvoiceTitle;
                            txtTax.Text = info.DocFeeInvoiceInfo.TaxpayerId;
                            txtInvoiceOpeningBank.Text = info.DocFeeInvoiceInfo.OpeningBank;
                            txtInvoiceBankAccount.Text = info.DocFeeInvoiceInfo.OpeningBankAccount;
                            txtInvoiceTelephone.Text = info.DocFeeInvoiceInfo.CompanyTelephone;
                            txtInvoiceAddr.Text = info.DocFeeInvoiceInfo.CompanyAddress;
                            txtInvoiceSendContact.Text = info.DocFeeInvoiceMailInfo.MailInvoiceLinker;
                            txtInvoiceSendTelephone.Text = info.DocFeeInvoiceMailInfo.MailInvoicePhone;
                            // The mail address is split on 省 and then on 市: "A省B市C区" gives
                            // province "A", city "B" and district "C区". An address without 省 or 市
                            // makes the [1] index throw, and the catch below logs it.
                            cmbProvince.Text = info.DocFeeInvoiceMailInfo.MailAddress.Split('省')[0];
                            cmbCity.Text = info.DocFeeInvoiceMailInfo.MailAddress.Split('省')[1].Split('市')[0];
                            cmbDistrict.Text = info.DocFeeInvoiceMailInfo.MailAddress.Split('省')[1].Split('市')[1];
                            txtInvoiceDetailAddr.Text = info.DocFeeInvoiceMailInfo.MailDetailAddress;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        LogHelper.WriteLog("读取缓存文件，填充信息到界面上出错", ex);
                    }
                    #endregion

                    #region 设置标书费用支付信息区
                    // Fee-area labels come from the selected PackBaseInfo, not from the server's
                    // sign-up record.
                    lblBidSaleStartTime.Text = pbi.DocSaleStartTime;
                    lblBidSaleEndTime.Text = pbi.DocSaleEndTime;
                    lblBidFee.Text = pbi.BidFee;
                    lblEndBidTime.Text = pbi.BidEndTime;

                    // The designer gives cboPayMode exactly one item, so index 0 selects it.
                    cboPayMode.SelectedIndex = 0;
                    lblPayStatus.Text = pbi.BidPayStatus;

                    if (pbi != null)
                    {
                        // The read-only mode needs the pack code in signUpArray and a matching
                        // record in packSignUpList; without a record the fields stay editable.
                        var findStr = signUpArray.Find(x => x == pbi.PackCode);
                        if (!string.IsNullOrEmpty(findStr))
                        {
                            var signUpInfo = packSignUpList.Find(x => x.PackCode == pbi.PackCode);
                            if(signUpInfo != null)
                            {
                                // The button captions double as mode flags. When the caption is
                                // 下载, btnScanAttachmentFile_Click and btnUploadPayCert_Click
                                // download the stored file instead of opening a browse dialog.
                                btnScanPayCert.Text = "下载";
                                btnScanAttachmentFile.Text = "下载";

                                txtContactName.Enabled = false;
                                txtContactName.Text = signUpInfo.BidLinkerInfo.LinkerName;
                                txtContactCardNo.Enabled = false;
                                txtContactCardNo.Text = signUpInfo.BidLinkerInfo.LinkerID;
                                txtContactCellPhone.Text = signUpInfo.BidLinkerInfo.CellPhone;
                                txtContactCellPhone.Enabled = false;

                                txtContactMail.Text = signUpInfo.BidLinkerInfo.MailBoxUrl;
                                txtContactMail.Enabled = false;
                                txtContactTelephone.Text = signUpInfo.BidLinkerInfo.Telephone;
                                txtContactTelephone.Enabled = false;

                                txtContactFax.Text = signUpInfo.BidLinkerInfo.Fax;
                                txtContactFax.Enabled = false;

                                cboPayMode.Enabled = false;

                                // A pay time that is empty or cannot be parsed leaves the picker
                                // at the current time.
                                DateTime storedPayTime;
                                dateTimePicker1.Value = DateTime.TryParse(signUpInfo.BiddingFileFeePayInfo.PayDatetime, out storedPayTime) ? storedPayTime : DateTime.Now;
                                dateTimePicker1.Enabled = false;

                                txtPayerName.Text = signUpInfo.BiddingFileFeePayInfo.PayMan;
                                txtPayerName.Enabled = false;

                                lblPayStatus.Text = signUpInfo.BiddingFileFeePayInfo.PayStatus;

                                rbAddedValueTaxNormal.Enabled = false;
                                rbAddedValueTaxSpecial.Enabled = false;

                                #region 设置发票信息
                                // The stored type is compared with both codes. A value matching
                                // neither leaves the normal radio checked from the enable step
                                // above.
                                if (signUpInfo.DocFeeInvoiceInfo.InvoiceType == normalTax)
                                {
                                    rbAddedValueTaxNormal.Checked = true;
                                }

                                if (signUpInfo.DocFeeInvoiceInfo.InvoiceType == specialTax)
                                {
                                    rbAddedValueTaxSpecial.Checked = true;
                                }

                                txtInvoiceCompany.Text = signUpInfo.DocFeeInvoiceInfo.CompanyName;
                                txtInvoiceCompany.Enabled = false;

                                txtInvoiceTitle.Text = signUpInfo.DocFeeInvoiceInfo.InvoiceTitle;
                                txtInvoiceTitle.Enabled = false;

                                txtTax.Text = signUpInfo.DocFeeInvoiceInfo.TaxpayerId;
                                txtTax.Enabled =  false;

                                txtInvoiceOpeningBank.Text = signUpInfo.DocFeeInvoiceInfo.OpeningBank;
                                txtInvoiceOpeningBank.Enabled = false;

                                txtInvoiceBankAccount.Text = signUpInfo.DocFeeInvoiceInfo.OpeningBankAccount;
                                txtInvoiceBankAccount.Enabled = false;

                                txtInvoiceTelephone.Text = signUpInfo.DocFeeInvoiceInfo.CompanyTelephone;
                                txtInvoiceTelephone.Enabled = false;

                                txtInvoiceAddr.Text = signUpInfo.DocFeeInvoiceInfo.CompanyAddress;
                                txtInvoiceAddr.Enabled = false;

                                txtInvoiceSendContact.Text = signUpInfo.DocFeeInvoiceMailInfo.MailInvoiceLinker;
                                txtInvoiceSendContact.Enabled = false;

                                txtInvoiceSendTelephone.Text = signUpInfo.DocFeeInvoiceMailInfo.MailInvoicePhone;
                                txtInvoiceSendTelephone.Enabled = false;

                                // Splits the stored mail address the same way as the cache
                                // prefill, so an address without 省 or 市 throws here and the outer
                                // catch logs it.
                                cmbProvince.Text = signUpInfo.DocFeeInvoiceMailInfo.MailAddress.Split('省')[0];
                                cmbProvince.Enabled = false;

                                cmbCity.Text = signUpInfo.DocFeeInvoiceMailInfo.MailAddress.Split('省')[1].Split('市')[0];
                                cmbCity.Enabled = false;

                                // Here the district part is also cut at 区: "A省B市C区" gives "C",
                                // where the cache prefill keeps "C区".
                                cmbDistrict.Text = signUpInfo.DocFeeInvoiceMailInfo.MailAddress.Split('省')[1].Split('市')[1].Split('区')[0];
                                cmbDistrict.Enabled = false;

                                txtInvoiceDetailAddr.Text = signUpInfo.DocFeeInvoiceMailInfo.MailDetailAddress;
                                txtInvoiceDetailAddr.Enabled = false;

                                #endregion

                                // Disabled last, so an exception while filling the fields above
                                // leaves the confirm button enabled; the outer catch only logs.
                                btnConfirmSignUp.Enabled = false;
                            }
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("选择已报名包件后设置界面内容失败", ex);
                }
            }
        }

        /// <summary>
        /// Completion callback for the payment-proof download. Unlike the attachment callback, it
        /// ignores the reported fileName and rebuilds the path as savePath + certFileName. The
        /// label, spinner and button are restored only when that file exists.
        /// </summary>
        private void downLoadReceipt_FileTranOver1(object sender, string fileName, string url, ref object responseData)
        {
            var lDownFinished = new MethodInvoker(() =>
            {
                string certFilePath = savePath + certFileName;
                if (File.Exists(certFilePath))
                {
                    lblCertFile.Enabled = true;
                    picLoading.Visible = false;
                    btnScanPayCert.Text = "浏览";
                    btnScanPayCert.Enabled = true;
                    lblCertFile.Text = Path.GetFileName(certFilePath);
                    lblCertFile.Tag = certFilePath;
                }
            });
            base.Invoke(lDownFinished);
        }
        /// <summary>
        /// Failure counterpart for the payment proof. It deletes savePath + certFileName if
        /// present, reports the error, returns the button to download mode and then sets abort.
        /// </summary>
        private void downLoadReceipt_FileTransferException1(object sender, Exception exception, ref bool abort)
        {
            var lInvoker = new MethodInvoker(() =>
            {
                try
                {
                    if (File.Exists(savePath + certFileName))
                    {
                        File.Delete(savePath + certFileName);
                    }

                    FrmMessage.Show("下载凭证附件失败！");
                    btnScanPayCert.Text = "下载";
                    btnScanPayCert.Enabled = true;
                    picLoading.Visible = false;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("下载凭证附件失败", ex);
                }
            });
            Invoke(lInvoker);
            abort = true;
        }

        #region 初始化省市信息
        /// <summary>
        /// Filled by InitProvince from the XML file. The city and district lists are filtered by
        /// parent id when a province or city is selected.
        /// </summary>
        List<DistrictInfo> _provinceList = new List<DistrictInfo>();
        List<DistrictInfo> _cityList = new List<DistrictInfo>();
        List<DistrictInfo> _districtList = new List<DistrictInfo>(); 
        /// <summary>
        /// Loads districtApply.xml from the application folder into three level lists, then binds
        /// the province combo. A missing file leaves all lists empty and binds an empty province
        /// list. Any exception, such as a file without a /data root, is logged with its message
        /// only, and the binding is skipped.
        /// </summary>
        public void InitProvince()
        {
            try
            {
                // The lists are cleared rather than replaced, so repeated inits do not accumulate
                // entries.
                _provinceList.Clear();
                _cityList.Clear();
                _districtList.Clear();

                List<DistrictInfo> _allDistrictList = new List<DistrictInfo>();
                string districtFile = System.Windows.Forms.Application.StartupPath + "\\districtApply.xml";
                if (File.Exists(districtFile))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // A null resolver stops XmlDocument from fetching any external DTD or entity
                    // the file refers to.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(districtFile);

                    // Each child element of /data is one district record. Its dis_level,
                    // district_name, district_code, district_parent_id and is_leaf children fill
                    // the fields; other elements are ignored.
                    XmlNode node = xmlDoc.SelectSingleNode("/data");
                    XmlNodeList xn = node.ChildNodes;
                    foreach (XmlNode xn1 in xn)
                    {
                        // Each record is added before it is filled. A record missing elements
                        // keeps whatever DistrictInfo starts with, and one with no matching
                        // dis_level ends up in none of the three lists.
                        DistrictInfo disInfo = new DistrictInfo();
                        _allDistrictList.Add(disInfo);
                        XmlNodeList xnl = xn1.ChildNodes;
                        foreach (XmlNode xn2 in xnl)
                        {
                            if (xn2.Name == "dis_level")
                            {
                                disInfo.Level = xn2.InnerText;
                            }
                            else if (xn2.Name == "district_name")
                            {
                                disInfo.Name = xn2.InnerText;
                            }
                            else if (xn2.Name == "district_code")
                            {
                                disInfo.Id = xn2.InnerText;
                            }
                            else if (xn2.Name == "district_parent_id")
                            {
                                disInfo.PId = xn2.InnerText;
                            }
                            else if (xn2.Name == "is_leaf")
                            {
                                // Only the text "0" gives false; any other text, including an
                                // empty one, gives true.
                                disInfo.isLeaf = xn2.InnerText=="0"?false:true;
                            }
                        }
                    }
                }
                // Three passes split the records by level: "1" into provinces, "2" into cities and
                // "3" into districts. Any other level is dropped.
                foreach (var item in _allDistrictList)
                {
                    DistrictInfo info = item;
                    if (info.Level == "1")
                    {
                        _provinceList.Add(info);
                    }
                }
                foreach (var item in _allDistrictList)
                {
                    DistrictInfo info = item;
                    if (info.Level == "2")
                    {
                        _cityList.Add(info);
                    }
                }
                foreach (var item in _allDistrictList)
                {
                    DistrictInfo info = item;
                    if (info.Level == "3")
                    {
                        _districtList.Add(info);
                    }
                }

                BindCmb();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("设置省市信息失败" + ex.Message);
            }

        }

        /// <summary>
        /// DisplayMember and ValueMember are set before DataSource so the items show names as soon
        /// as they are bound. Binding a non-empty list selects the first province, which raises
        /// cmbProvince_SelectedIndexChanged and cascades into the city and district combos.
        /// </summary>
        public void BindCmb()
        {
            this.cmbProvince.DisplayMember = "Name";
            this.cmbProvince.ValueMember = "Id";
            this.cmbProvince.DataSource = _provinceList;
        }
        #endregion

        /// <summary>
        /// Sets the title from the tender number and name, then opens the contact tab; bulletinInfo
        /// must be set before the form loads.
        /// </summary>
        private void FrmRALVOBEXApply_Load(object sender, EventArgs e)
        {
            this.Text = "   [" + bulletinInfo.TenderNo + "]" + bulletinInfo.TenderName;
            // The tab handlers never read their arguments, so nulls are passed.
            lblSignUpInfo_Click(null, null);
        }

        /// <summary>
        /// The three tab handlers share one pattern. Each highlights its own tab and caption in
        /// RoyalBlue, resets the other two to white with black text, and brings its page to the
        /// front of pnlInfo, where all three pages are docked Fill on top of each other.
        /// </summary>
        private void lblSignUpInfo_Click(object sender, EventArgs e)
        {
            pnlSignUpBack.BackColor = Color.RoyalBlue;
            lblSignUpInfo.BackColor = Color.RoyalBlue;
            lblSignUpInfo.ForeColor = Color.White;

            pnlInvoiceBack.BackColor = Color.White;
            lblInvoiceInfo.BackColor = Color.White;

            pnlFeeBack.BackColor = Color.White;
            lblFeeInfoOfBid.BackColor = Color.White;

            lblInvoiceInfo.ForeColor = Color.Black;
            lblFeeInfoOfBid.ForeColor = Color.Black;

            pnlSignInfo.BringToFront();
        }

        /// <summary>
        /// CheckMustInput also calls this to show the page that holds a missing payment field.
        /// </summary>
        private void lblFeeInfoOfBid_Click(object sender, EventArgs e)
        {
            pnlSignUpBack.BackColor = Color.White;
            lblSignUpInfo.BackColor = Color.White;
            pnlInvoiceBack.BackColor = Color.White;
            lblInvoiceInfo.BackColor = Color.White;

            pnlFeeBack.BackColor = Color.RoyalBlue;
            lblFeeInfoOfBid.BackColor = Color.RoyalBlue;
            lblFeeInfoOfBid.ForeColor = Color.White;
            
            lblSignUpInfo.ForeColor = Color.Black;
            lblInvoiceInfo.ForeColor = Color.Black;

            pnlFeeOfBidInfo.BringToFront();
        }

        /// <summary>
        /// CheckMustInput also calls this to show the page that holds a missing invoice field.
        /// </summary>
        private void lblInvoiceInfo_Click(object sender, EventArgs e)
        {
            pnlSignUpBack.BackColor = Color.White;
            lblSignUpInfo.BackColor = Color.White;
            pnlInvoiceBack.BackColor = Color.RoyalBlue;
            lblInvoiceInfo.BackColor = Color.RoyalBlue;
            lblInvoiceInfo.ForeColor = Color.White;

            pnlFeeBack.BackColor = Color.White;
            lblFeeInfoOfBid.BackColor = Color.White;

            lblSignUpInfo.ForeColor = Color.Black;
            lblFeeInfoOfBid.ForeColor = Color.Black;

            pnlInvoiceInfo.BringToFront();
        }

        /// <summary>
        /// Copies every input into fields, blanks the fee and invoice values when bidFee is "0",
        /// validates, and then starts one worker thread without waiting for it. With an attachment
        /// chosen, the chain is attachment upload, then payment-proof upload, then submit; without
        /// one it starts at the payment-proof upload.
        /// </summary>
        private void btnConfirmSignUp_Click(object sender, EventArgs e)
        {
            contactName = txtContactName.Text;
            contactCardId = txtContactCardNo.Text;
            contactCellphone = txtContactCellPhone.Text;
            contactMail = txtContactMail.Text;
            contactTelephone = txtContactTelephone.Text;
            contactFax = txtContactFax.Text;

            // Uses the same 24-hour pattern as the picker's CustomFormat.
            payTime = dateTimePicker1.Value.ToString("yyyy-MM-dd HH:mm:ss");
            payMode = "00";
            payer = txtPayerName.Text;
            invoiceCompanyName = txtInvoiceCompany.Text;
            invoiceTitle = txtInvoiceTitle.Text;
            invoiceTax = txtTax.Text;
            invoiceBank = txtInvoiceOpeningBank.Text;
            invoiceBankAccount = txtInvoiceBankAccount.Text;
            invoiceAddr = txtInvoiceAddr.Text;
            invoiceTelephone = txtInvoiceTelephone.Text;
            invoiceContactName = txtInvoiceSendContact.Text;
            invoiceContactTelephone = txtInvoiceSendTelephone.Text;
            // The three combo texts are joined with no separator, so the result is empty only when
            // all three are empty.
            invoiceContactAddr = cmbProvince.Text + cmbCity.Text + cmbDistrict.Text;
            invoiceContactDetailAddr = txtInvoiceDetailAddr.Text;

            // A new id is made per click, so a retry after a failure uploads and submits under a
            // different id.
            _signUpRelationId = Guid.NewGuid().ToString("N");

            #region 标书费用信息

            // Only an exact "0" blanks the fee and invoice values; the contact values and
            // invoiceType are kept.
            if (!string.IsNullOrEmpty(bidFee) && bidFee == "0")
            {
                payTime = string.Empty;
                payMode = string.Empty;
                payer = string.Empty;
                invoiceCompanyName = string.Empty;
                invoiceTitle = string.Empty;
                invoiceTax = string.Empty;
                invoiceBank = string.Empty;
                invoiceBankAccount = string.Empty;
                invoiceAddr = string.Empty;
                invoiceTelephone = string.Empty;
                invoiceContactName = string.Empty;
                invoiceContactTelephone = string.Empty;
                invoiceContactAddr = string.Empty;
                invoiceContactDetailAddr = string.Empty;
            }
            #endregion

            // Validation failures show a message, switch tabs and set focus; a false result stops
            // here, before any thread is started.
            bool isSuccessCheckMustInput = CheckMustInput(bidFee);

            if (isSuccessCheckMustInput)
            {
                // The payment-proof step runs in both branches, even when certAttachmentList is
                // empty because the fee is zero.
                if (_attachementList.Count == 0)
                {
                    Thread threadGetTendered = new Thread(StartNewThreadUploadPayCertMethord);
                    threadGetTendered.Start();
                }
                else
                {
                    Thread threadGetTendered = new Thread(UploadSignUpAttchmentFile);
                    threadGetTendered.Start();
                }
            }
        }

        /// <summary>
        /// Checks the values in display order and stops at the first missing one. The pack and
        /// contact checks always apply, the attachment check depends on the bulletin flag, and the
        /// payment and invoice checks depend on bidFee. Values are only tested for being null or
        /// empty, so text made only of spaces passes.
        /// </summary>
        private bool CheckMustInput(string bidFee)
        {
            // Empty only if no pack radio was ever checked since the form was built.
            if (String.IsNullOrEmpty(currentPackCode))
            {
                MessageBox.Show("请选择包件信息！");
                flpPacks.Focus();
                return false;
            }

            if (String.IsNullOrEmpty(contactName))
            {
                MessageBox.Show("请填写联系人姓名！");
                lblSignUpInfo_Click(null, null);
                txtContactName.Focus();
                return false;
            }

            if (String.IsNullOrEmpty(contactCardId))
            {
                MessageBox.Show("请填写联系人身份证号！");
                lblSignUpInfo_Click(null, null);
                txtContactCardNo.Focus();
                return false;
            }

            if (String.IsNullOrEmpty(contactCellphone))
            {
                MessageBox.Show("请填写联系人电话！");
                lblSignUpInfo_Click(null, null);
                txtContactCellPhone.Focus();
                return false;
            }

            if (String.IsNullOrEmpty(contactMail))
            {
                MessageBox.Show("请填写联系人邮箱！");
                lblSignUpInfo_Click(null, null);
                txtContactMail.Focus();
                return false;
            }

            // An attachment is required when the flag is empty or equals needUploadApplyFile; any
            // other flag value skips this check.
            if (String.IsNullOrEmpty(bulletinInfo.IsNeedUploadApplyFile) || bulletinInfo.IsNeedUploadApplyFile == needUploadApplyFile)
            {
                if (_attachementList == null || _attachementList.Count == 0)
                {
                    MessageBox.Show("请上传报名附件！");
                    lblSignUpInfo_Click(null, null);
                    btnScanAttachmentFile.Focus();
                    return false;
                }
            }


            // The payment and invoice checks apply unless bidFee is exactly "0"; an empty bidFee
            // also requires them.
            if (String.IsNullOrEmpty(bidFee) || bidFee != "0")
            {


                if (String.IsNullOrEmpty(payer))
                {
                    MessageBox.Show("请填写标书费付款人姓名！");
                    lblFeeInfoOfBid_Click(null, null);
                    txtPayerName.Focus();
                    return false;
                }

                if (String.IsNullOrEmpty(payTime))
                {
                    MessageBox.Show("请选择付款时间！");
                    lblFeeInfoOfBid_Click(null, null);
                    dateTimePicker1.Focus();
                    return false;
                }

                // Only the list is tested; whether the file still exists is first noticed when it
                // is zipped.
                if (certAttachmentList == null || certAttachmentList.Count==0)
                {
                    MessageBox.Show("请上传缴费凭证附件！");
                    lblFeeInfoOfBid_Click(null, null);
                    lblCertFile.Focus();
                    return false;
                }

                if (String.IsNullOrEmpty(invoiceCompanyName))
                {
                    MessageBox.Show("请填写公司名称！");
                    lblInvoiceInfo_Click(null, null);
                    txtInvoiceCompany.Focus();
                    return false;
                }

                if (String.IsNullOrEmpty(invoiceTitle))
                {
                    MessageBox.Show("请填写发票抬头名称！");
                    lblInvoiceInfo_Click(null, null);
                    txtInvoiceTitle.Focus();
                    return false;
                }

                if (String.IsNullOrEmpty(invoiceTax))
                {
                    MessageBox.Show("请填写纳税人识别号！");
                    lblInvoiceInfo_Click(null, null);
                    txtTax.Focus();
                    return false;
                }

                if (String.IsNullOrEmpty(invoiceBank))
                {
                    MessageBox.Show("请填写开户银行！");
                    lblInvoiceInfo_Click(null, null);
                    txtInvoiceOpeningBank.Focus();
                    return false;
                }

                if (String.IsNullOrEmpty(invoiceBankAccount))
                {
                    MessageBox.Show("请填写银行账号！");
                    lblInvoiceInfo_Click(null, null);
                    txtInvoiceBankAccount.Focus();
                    return false;
                }

                if (String.IsNullOrEmpty(invoiceTelephone))
                {
                    MessageBox.Show("请填写电话！");
                    lblInvoiceInfo_Click(null, null);
                    txtInvoiceTelephone.Focus();
                    return false;
                }

                if (String.IsNullOrEmpty(invoiceAddr))
                {
                    MessageBox.Show("请填写地址！");
                    lblInvoiceInfo_Click(null, null);
                    txtInvoiceAddr.Focus();
                    return false;
                }

                if (String.IsNullOrEmpty(invoiceContactName))
                {
                    MessageBox.Show("请填写发票邮寄联系人！");
                    lblInvoiceInfo_Click(null, null);
                    txtInvoiceSendContact.Focus();
                    return false;
                }

                if (String.IsNullOrEmpty(invoiceContactTelephone))
                {
                    MessageBox.Show("请填写发票邮寄联系电话！");
                    lblInvoiceInfo_Click(null, null);
                    txtInvoiceSendTelephone.Focus();
                    return false;
                }

                // Because the three combo texts are joined, this fails only when all three are
                // empty.
                if (String.IsNullOrEmpty(invoiceContactAddr))
                {
                    MessageBox.Show("请填写邮寄地址！");
                    lblInvoiceInfo_Click(null, null);
                    cmbProvince.Focus();
                    return false;
                }

                if (String.IsNullOrEmpty(invoiceContactDetailAddr))
                {
                    MessageBox.Show("请填写详细地址！");
                    lblInvoiceInfo_Click(null, null);
                    txtInvoiceDetailAddr.Focus();
                    return false;
                }
            }

            return true;
        }
        #region 报名线程

        /// <summary>
        /// Worker-thread body for the attachment step. It shows the progress overlay, zips the
        /// chosen files into applyAttachmentFile.zip in the temp folder and uploads the zip with
        /// the pack code and relation id. Completion continues in FileUpload_FileTranOver. A
        /// transfer failure, or an exception while zipping or starting, goes to
        /// FileUpload_FileTransferException.
        /// </summary>
        private void UploadSignUpAttchmentFile()
        {
            // Invoke waits for the UI thread, so the overlay is visible before zipping begins.
            this.Invoke(new MethodInvoker(() =>
            {
                SetDoingOrDidUI(false);

                progressBarDownLoad.Value = 0;
                pnlUpload.Visible = true;
                pnlUpload.BringToFront();
            }));

            var tempPath = Path.GetTempPath();
            var tempZipFile = Path.Combine(tempPath, "applyAttachmentFile.zip");
            if (Directory.Exists(tempPath))
            {
                try
                {
                    // Any zip left by an earlier submission is deleted first, so the upload starts
                    // from a freshly written file.
                    if (File.Exists(tempZipFile))
                    {
                        File.Delete(tempZipFile);
                    }

                    var zipFile = new ZipFile();
                    zipFile.ZipFiles(_attachementList, tempZipFile);

                    uploadFile = frmMainControl.UploadApplyAttachmentFileRALVOBEX(tempZipFile, userInfo.LoginAccount, userInfo.AccessToken, userInfo.LoginAccountPassword,
                                                                             currentPackCode, _signUpRelationId, bulletinInfo.TenderNo, bulletinInfo.TenderNoNumber);
                    // The handlers must be attached before UploadFile starts the transfer.
                    uploadFile.FileTransferException += new FileTransferException(FileUpload_FileTransferException);
                    uploadFile.FileTranOver += new FileTranOver(FileUpload_FileTranOver);
                    uploadFile.ProgressChanged += new ProgressChangedEventHandler(uploadFile_ProgressChanged);
                    uploadFile.UploadFile();
                }
                catch (Exception ex)
                {
                    // The local abort flag only satisfies the handler's signature; its value is
                    // not read afterwards.
                    bool abort = false;
                    FileUpload_FileTransferException(this, ex, ref abort);
                }
            }
        }

        /// <summary>
        /// Worker-thread body for the payment-proof step, with the same shape as the attachment
        /// step but writing payCertFile.zip. It is started either by the confirm click or by
        /// FileUpload_FileTranOver. It runs whether or not certAttachmentList has entries, so a
        /// zero-fee sign-up still zips and uploads that list before submitting.
        /// </summary>
        private void StartNewThreadUploadPayCertMethord()
        {
            this.Invoke(new MethodInvoker(() =>
            {
                SetDoingOrDidUI(false);

                progressBarDownLoad.Value = 0;
                pnlUpload.Visible = true;
                pnlUpload.BringToFront();
            }));

            var tempPath = Path.GetTempPath();
            var tempZipFile = Path.Combine(tempPath, "payCertFile.zip");
            if (Directory.Exists(tempPath))
            {
                try
                {
                    if (File.Exists(tempZipFile))
                    {
                        File.Delete(tempZipFile);
                    }

                    var zipFile = new ZipFile();
                    zipFile.ZipFiles(certAttachmentList, tempZipFile);

                    // This local hides the uploadFile field, which keeps pointing at the
                    // attachment uploader.
                    IUploadFile uploadFile = null;
                    uploadFile = frmMainControl.UploadPayAttachmentFileRALVOBEX(tempZipFile, userInfo.LoginAccount, userInfo.AccessToken, userInfo.LoginAccountPassword,
                                                                           currentPackCode, _signUpRelationId, bulletinInfo.TenderNo, bulletinInfo.TenderNoNumber);
                    uploadFile.FileTransferException += new FileTransferException(PayCertFileUpload_FileTransferException);
                    uploadFile.FileTranOver += new FileTranOver(PayCertFileUpload_FileTranOver);
                    uploadFile.ProgressChanged += new ProgressChangedEventHandler(PayCertUploadFile_ProgressChanged);
                    uploadFile.UploadFile();
                }
                catch (Exception ex)
                {
                    bool abort = false;
                    PayCertFileUpload_FileTransferException(this, ex, ref abort);
                }
            }
        }

        #region 上传支付凭证事件方法

        /// <summary>
        /// Runs on the transfer thread. The percentage is converted with Convert.ToInt32, which
        /// rounds half to even, so 49.5 becomes 50 and 50.5 also becomes 50. A value outside the
        /// bar's 0–100 range makes Value throw, which is logged, and Invoke failures are logged
        /// too.
        /// </summary>
        private void PayCertUploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            MethodInvoker uI = new MethodInvoker(delegate
            {
                try
                {
                    progressBarDownLoad.Visible = true;
                    progressBarDownLoad.Value = Convert.ToInt32(progressPercentage);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            });
            try
            {
                Invoke(uI);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Runs when the payment-proof upload finishes and performs the submit on the thread that
        /// raised the event; only the message and the form reset go through Invoke.
        /// SubmitApplyAndPayInfo fills lInfo, which is logged when the call returns false.
        /// </summary>
        private void PayCertFileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            string lInfo = string.Empty;
            // Every argument comes from the fields captured at confirm time, and the same
            // _signUpRelationId was used for both uploads.
            var result = frmMainControl.SubmitApplyAndPayInfo(userInfo.LoginAccount, userInfo.AccessToken, userInfo.LoginAccountPassword, bulletinInfo.BulletinId, currentPackCode, contactName, contactCardId,
                                                              contactCellphone, contactMail, contactTelephone, contactFax, payTime, payMode, payer, invoiceType, invoiceCompanyName, invoiceTitle, invoiceTax,
                                                              invoiceBank, invoiceBankAccount, invoiceAddr, invoiceTelephone, invoiceReceiveMode, invoiceContactName, invoiceContactTelephone, invoiceContactAddr,
                                                              invoiceContactDetailAddr, _signUpRelationId, ref lInfo);

            if (result)
            {
                MethodInvoker lInvoker = new MethodInvoker(() =>
                {
                    MessageBox.Show("报名成功！");
                    pnlUpload.Visible = false;
                    certAttachmentList.Clear();

                    // Re-init reloads the server's sign-up records so the new record can mark its
                    // pack, and it checks the first pack again.
                    InitRALVOBEXApplyInfo();

                    _attachementList.Clear();

                    txtPayerName.Text = "";

                    // Runs after the re-init. The contact, payment and invoice fields it reads are
                    // not reset by InitRALVOBEXApplyInfo, so they still hold the submitted values.
                    CacheInfoToUserFile();
                });
                Invoke(lInvoker);
            }
            else
            {
                MethodInvoker uI = new MethodInvoker(() =>
                {
                    try
                    {
                        MessageBox.Show("报名失败！");
                        LogHelper.WriteLog("报名失败！" + lInfo);
                        pnlUpload.Visible = false;
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(ex.Message);
                    }
                });
                Invoke(uI);
            }
        }

        #region 投标信息缓存到本地
        /// <summary>
        /// Appends one record of the submitted contact, payer and invoice values through
        /// RALVOBEXApplyInfo.SaveApplyUser; rbPackInfo_CheckedChanged later prefills from the last
        /// record. A failure is logged and does not undo the completed sign-up.
        /// </summary>
        private void CacheInfoToUserFile()
        {
            try
            {
                // Locking on the form serialises cache writes made through this instance.
                lock (this)
                {
                    RALVOBEXApplyInfo info = new RALVOBEXApplyInfo();
                    info.Id = Guid.NewGuid().ToString("N");
                    info.PackCode = this.currentPackCode;
                    BidLinkerInfo bidLinkerInfo = new BidLinkerInfo();
                    bidLinkerInfo.LinkerName = this.contactName;
                    bidLinkerInfo.LinkerID = this.contactCardId;
                    bidLinkerInfo.CellPhone = this.contactCellphone;
                    bidLinkerInfo.MailBoxUrl = this.contactMail;
                    bidLinkerInfo.Telephone = this.contactTelephone;
                    bidLinkerInfo.Fax = this.contactFax;

                    info.BidLinkerInfo = bidLinkerInfo;

                    BiddingFileFeePayInfo payInfo = new BiddingFileFeePayInfo();
                    // For payment only PayType and PayMan are stored; the pay time and status are
                    // not part of the cached record.
                    payInfo.PayType = this.payMode;
                    payInfo.PayMan = this.payer;

                    info.BiddingFileFeePayInfo = payInfo;

                    DocFeeInvoiceInfo invoiceInfo = new DocFeeInvoiceInfo();
                    invoiceInfo.CompanyName = this.invoiceCompanyName;
                    invoiceInfo.InvoiceTitle = this.invoiceTitle;
                    invoiceInfo.TaxpayerId = this.invoiceTax;
                    invoiceInfo.OpeningBank = this.invoiceBank;
                    invoiceInfo.OpeningBankAccount = this.invoiceBankAccount;
                    invoiceInfo.CompanyTelephone = this.invoiceTelephone;
                    invoiceInfo.CompanyAddress = this.invoiceAddr;

                    info.DocFeeInvoiceInfo = invoiceInfo;

                    DocFeeInvoiceMailInfo invoiceMailInfo = new DocFeeInvoiceMailInfo();
                    invoiceMailInfo.MailInvoiceLinker = this.invoiceContactName;
                    invoiceMailInfo.MailInvoicePhone = this.invoiceContactTelephone;
                    invoiceMailInfo.MailAddress = this.invoiceContactAddr;
                    invoiceMailInfo.MailDetailAddress = this.invoiceContactDetailAddr;

                    info.DocFeeInvoiceMailInfo = invoiceMailInfo;

                    RALVOBEXApplyInfo.SaveApplyUser(info);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("缓存信息到本地失败！", ex);
            }
        }
        #endregion

        /// <summary>
        /// Logs the error, resets and hides the overlay, and shows the message on the UI thread.
        /// abort is set to true once Invoke has returned; no submit happens after this failure.
        /// </summary>
        private void PayCertFileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            LogHelper.WriteLog("上传缴费凭证文件失败：" + exception.Message);
            var lInvoker = new MethodInvoker(() =>
            {
                progressBarDownLoad.Value = 0;
                pnlUpload.Visible = false;
                SetDoingOrDidUI(true);
                MessageBox.Show("上传缴费凭证文件失败：" + exception.Message);
            });
            Invoke(lInvoker);
            abort = true;
        }

        #endregion

        /// <summary>
        /// The body is empty, so the calls that pass false before an upload and true after a
        /// failure change nothing.
        /// </summary>
        private void SetDoingOrDidUI(bool isDidSignUp)
        {
        }

        /// <summary>
        /// Attachment-upload failure. It resets the overlay and reports the error; the chain stops
        /// here, so neither the payment-proof upload nor the submit runs.
        /// </summary>
        private void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            var lInvoker = new MethodInvoker(() =>
            {
                progressBarDownLoad.Value = 0;
                pnlUpload.Visible = false;
                SetDoingOrDidUI(true);
                MessageBox.Show("上传报名附件失败：" + exception.Message);
                LogHelper.WriteLog("上传报名附件失败：" + exception.Message);
            });
            Invoke(lInvoker);
            abort = true;
        }

        /// <summary>
        /// Attachment upload finished. The overlay text is updated, then the payment-proof step
        /// starts on a new thread rather than on the transfer thread that raised this event.
        /// </summary>
        private void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            var lDownFinished = new MethodInvoker(() =>
            {
                try
                {
                    progressBarDownLoad.Visible = true;
                    label33.Text = "报名附件提交成功";
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            });

            Invoke(lDownFinished);

            System.Threading.Thread downLoadSignUpThread = new System.Threading.Thread(StartNewThreadUploadPayCertMethord);
            downLoadSignUpThread.Start();
        }

        /// <summary>
        /// Same rounding and error handling as PayCertUploadFile_ProgressChanged. Both steps share
        /// progressBarDownLoad, and the second step resets it to 0.
        /// </summary>
        private void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            MethodInvoker uI = new MethodInvoker(delegate
            {
                try
                {
                    progressBarDownLoad.Visible = true;
                    progressBarDownLoad.Value = Convert.ToInt32(progressPercentage);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            });
            try
            {
                Invoke(uI);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        #endregion

        private void pnlFeeOfBidBaseInfo_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnUploadAttachmentFile_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The caption picks the mode: 浏览 selects a local file and 下载 fetches the stored attachment
        /// of the current pack. An empty caption does nothing.
        /// </summary>
        private void btnScanAttachmentFile_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(btnScanAttachmentFile.Text))
            {
                return;
            }
            if (btnScanAttachmentFile.Text == "浏览")
            {
                // The previous selection is cleared before the dialog opens, so cancelling leaves
                // no attachment selected.
                label3.Text = string.Empty;
                label3.Tag = null;
                _attachementList.Clear();

                OpenFileDialog dialog = new OpenFileDialog();
                string fileTypeFilter = "Word (*.doc;*.docx)|*.doc;*.docx|Excel (*.xls;*.xlsx)|*.xls;*.xlsx|Pdf (*.pdf)|*.pdf|Jpg (*.jpg)|*.jpg|ZIP (*.zip)|*.zip|RAR (*.rar)|*.rar";
                dialog.Filter = fileTypeFilter;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = dialog.FileName;
                    FileInfo file = new FileInfo(fileName);

                    // The filter is split on | and ; into tokens such as "Word (*.doc", "*.docx)"
                    // and "*.doc". A file is accepted when "*" plus its extension equals one
                    // trimmed token, ignoring case, so "report.PDF" passes through "*.pdf".
                    if (!string.IsNullOrEmpty(fileTypeFilter))
                    {
                        //文件类型是否支持
                        if (!fileTypeFilter.Contains("*.*"))
                        {
                            //判断是否支持的格式
                            if (!Array.Exists(fileTypeFilter.Split('|', ';'), p => string.Equals(p.Trim(), "*" + file.Extension, StringComparison.OrdinalIgnoreCase)))
                            {
                                FrmMessage.ShowModal("报名附件格式不正确！");
                                return;
                            }
                        }
                    }

                    // A file with no extension is already refused by the filter test above.
                    string ext = file.Extension;
                    if (string.IsNullOrEmpty(ext))
                    {
                        FrmMessage.ShowModal("不支持添加没有格式的文件！");
                        return;
                    }

                    //允许选择上传的最大文件大小（M）
                    int AllowMaxFileSize = 50;
                    if (AllowMaxFileSize > 0)
                    {
                        // Bytes are rounded up to whole megabytes. One byte counts as 1 MB,
                        // exactly 52,428,800 bytes counts as 50 and is allowed, and one byte more
                        // counts as 51 and is refused.
                        long fileSize = file.Length;
                        //文件大小
                        fileSize = (fileSize + 1024 * 1024 - 1) / 1024 / 1024;

                        if (AllowMaxFileSize < fileSize)
                        {
                            FrmMessage.ShowModal("报名附件大小不能超过" + AllowMaxFileSize + "M");
                            return;
                        }
                    }

                    string strPath = file.FullName;

                    // Only the full path is kept; the file itself is read when it is zipped at
                    // confirm time.
                    _attachementList.Add(strPath);
                    label3.Text = Path.GetFileName(strPath);
                    label3.Tag = strPath;
                }
            }
            else if (btnScanAttachmentFile.Text == "下载")
            {
                try
                {
                    btnScanAttachmentFile.Enabled = false;
                    // The record comes from packSignUpList as loaded at init, and only its first
                    // attachment is fetched. An empty attachment list throws, and the outer catch
                    // logs it and re-enables the button.
                    var info = packSignUpList.Find(x => x.PackCode == currentPackCode);
                    if(info != null)
                    {
                        var url = info.ApplyAttachmentFileList[0].DownloadUrl;
                        fileName = Path.GetFileName(info.ApplyAttachmentFileList[0].FileName);
                        if (!string.IsNullOrEmpty(url))
                        {
                            try
                            {
                                picLoading.Visible = true;
                                label3.Enabled = false;
                                // The button stays disabled and the spinner visible until a
                                // completion or failure callback runs. With an empty URL no
                                // download starts and the button stays disabled.
                                var downFileLoader = GetDownloadFileInf(url, savePath + fileName);
                                downFileLoader.FileTranOver += new FileTranOver(downLoadReceipt_FileTranOver);
                                downFileLoader.FileTransferException += new FileTransferException(downLoadReceipt_FileTransferException);
                                downFileLoader.DownFile();
                            }
                            catch (Exception ex)
                            {
                                LogHelper.WriteLog("获取报名附件失败", ex);
                                btnScanAttachmentFile.Enabled = true;
                                picLoading.Visible = false;
                                label3.Enabled = true;
                                if (File.Exists(savePath + fileName))
                                {
                                    File.Delete(savePath + fileName);
                                }

                                return;
                            }
                        }
                    }
                }
                catch(Exception ex)
                {
                    LogHelper.WriteLog("获取报名附件失败", ex);
                    btnScanAttachmentFile.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Payment-proof version of btnScanAttachmentFile_Click. It uses a different filter and
        /// fills certAttachmentList and lblCertFile; the download branch reads
        /// PayDocFileAttachmentFileList and records certFileName.
        /// </summary>
        private void btnUploadPayCert_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(btnScanPayCert.Text))
            {
                return;
            }
            if (btnScanPayCert.Text == "浏览")
            {
                lblCertFile.Text = string.Empty;
                lblCertFile.Tag = null;
                certAttachmentList.Clear();

                OpenFileDialog dialog = new OpenFileDialog();
                // Accepts png, jpg, pdf, doc and docx; the token test below works as it does for
                // the attachment.
                string fileTypeFilter = "Image Files(*.png;*.jpg)|*.png;*.jpg|PDF (*.pdf)|*.pdf|Word (*.doc;*.docx)|*.doc;*.docx";
                dialog.Filter = fileTypeFilter;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = dialog.FileName;
                    FileInfo file = new FileInfo(fileName);

                    if (!string.IsNullOrEmpty(fileTypeFilter))
                    {
                        //文件类型是否支持
                        if (!fileTypeFilter.Contains("*.*"))
                        {
                            //判断是否支持的格式
                            if (!Array.Exists(fileTypeFilter.Split('|', ';'), p => string.Equals(p.Trim(), "*" + file.Extension, StringComparison.OrdinalIgnoreCase)))
                            {
                                FrmMessage.ShowModal("支付凭证附件格式不正确！");
                                return;
                            }
                        }
                    }

                    string ext = file.Extension;
                    if (string.IsNullOrEmpty(ext))
                    {
                        FrmMessage.ShowModal("不支持添加没有格式的文件！");
                        return;
                    }

                    //允许选择上传的最大文件大小（M）
                    int AllowMaxFileSize = 50;
                    if (AllowMaxFileSize > 0)
                    {
                        long fileSize = file.Length;
                        //文件大小
                        fileSize = (fileSize + 1024 * 1024 - 1) / 1024 / 1024;

                        // Same megabyte rounding as the attachment check, so anything over
                        // 52,428,800 bytes is refused.
                        if (AllowMaxFileSize < fileSize)
                        {
                            FrmMessage.ShowModal("支付凭证附件大小不能超过" + AllowMaxFileSize + "M");
                            return;
                        }
                    }

                    string strPath = file.FullName;

                    certAttachmentList.Add(strPath);
                    lblCertFile.Text = Path.GetFileName(strPath);
                    lblCertFile.Tag = strPath;
                }
            }
            else if (btnScanPayCert.Text == "下载")
            {
                try
                {
                    btnScanPayCert.Enabled = false;
                    var info = packSignUpList.Find(x => x.PackCode == currentPackCode);
                    if (info != null)
                    {
                        // Only the first payment document is fetched. An empty list throws, and
                        // the outer catch logs it and re-enables the button.
                        var url = info.BiddingFileFeePayInfo.PayDocFileAttachmentFileList[0].DownloadUrl;
                        certFileName = Path.GetFileName(info.BiddingFileFeePayInfo.PayDocFileAttachmentFileList[0].FileName);
                        if (!string.IsNullOrEmpty(url))
                        {
                            try
                            {
                                picLoading.Visible = true;
                                lblCertFile.Enabled = false;
                                // certFileName is set just before this call because both
                                // payment-proof callbacks rebuild the path from it.
                                var downFileLoader = GetDownloadFileInf(url, savePath + certFileName);
                                downFileLoader.FileTranOver += new FileTranOver(downLoadReceipt_FileTranOver1);
                                downFileLoader.FileTransferException += new FileTransferException(downLoadReceipt_FileTransferException1);
                                downFileLoader.DownFile();
                            }
                            catch (Exception ex)
                            {
                                LogHelper.WriteLog("获取缴费凭证附件失败", ex);
                                btnScanPayCert.Enabled = true;
                                picLoading.Visible = false;
                                lblCertFile.Enabled = true;
                                if (File.Exists(savePath + certFileName))
                                {
                                    File.Delete(savePath + certFileName);
                                }

                                return;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("获取缴费凭证附件失败", ex);
                    btnScanPayCert.Enabled = true;
                }
            }
        }

        private void panelEx2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panelEx3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pnlNavigate_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pnlSignUpBack_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pnlSignUpBack_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pnlSignUpBack_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pnlFeeBack_MouseEnter(object sender, EventArgs e)
        {

        }

        private void pnlFeeBack_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pnlInvoiceBack_MouseEnter(object sender, EventArgs e)
        {

        }

        private void pnlInvoiceBack_MouseLeave(object sender, EventArgs e)
        {

        }

        #region 发票相关


        private void txtTax_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Codes sent as invoiceType and compared with the stored DocFeeInvoiceInfo.InvoiceType. As
        /// field initializers they are set before the constructor body runs, so they hold their
        /// values before any radio handler fires.
        /// </summary>
        string normalTax = "01";
        string specialTax = "00";


        /// <summary>
        /// A switch raises both radio handlers, one for the button losing the check and one for the
        /// button gaining it. Each writes invoiceType only when its own button is checked.
        /// </summary>
        private void rbAddedValueTaxNormal_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddedValueTaxNormal.Checked)
            {
                invoiceType = normalTax;
            }
        }

        private void rbAddedValueTaxSpecial_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddedValueTaxSpecial.Checked)
            {
                invoiceType = specialTax;
            }
        }

        #endregion

        #region 发票相关 省市选择

        /// <summary>
        /// Rebinds cmbCity to the cities whose PId equals the chosen province's Id. For a province
        /// with Id "X" and two cities with PId "X", the city combo gets those two, and binding
        /// selects the first, which runs cmbCity_SelectedIndexChanged for districts. With no match,
        /// both lower combos are unbound.
        /// </summary>
        private void cmbProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            var districtInfo = cmbProvince.SelectedItem as DistrictInfo;
            if (districtInfo == null)
            {
                return;
            }

            //根据省再查询城市，当省数据无效，选择默认的数据
            this.cmbCity.DisplayMember = "Name";
            this.cmbCity.ValueMember = "Id";
            if (_cityList.FindAll(m => m.PId == districtInfo.Id).Count == 0)
            {
                this.cmbCity.DataSource = null;
                this.cmbDistrict.DataSource = null;
            }
            else
                this.cmbCity.DataSource = (_cityList.FindAll(m => m.PId == districtInfo.Id));
        }

        /// <summary>
        /// Same filter one level down: districts whose PId equals the chosen city's Id, or no
        /// district list when none match.
        /// </summary>
        private void cmbCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            var districtInfo = cmbCity.SelectedItem as DistrictInfo;
            if (districtInfo == null)
            {
                return;
            }

            //根据市再查询地区，当市数据无效，选择默认的数据
            this.cmbDistrict.DisplayMember = "Name";
            this.cmbDistrict.ValueMember = "Id";
            if (_districtList.FindAll(m => m.PId == districtInfo.Id).Count == 0)
                this.cmbDistrict.DataSource = null;
            else
                this.cmbDistrict.DataSource = (_districtList.FindAll(m => m.PId == districtInfo.Id));
        }
        #endregion

        private void pnlInvoiceInfo_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label25_Click(object sender, EventArgs e)
        {

        }

        private void label27_Click(object sender, EventArgs e)
        {

        }

        private void label29_Click(object sender, EventArgs e)
        {

        }

        private void label32_Click(object sender, EventArgs e)
        {

        }

        private void label35_Click(object sender, EventArgs e)
        {

        }

        private void label39_Click(object sender, EventArgs e)
        {

        }

        private void label40_Click(object sender, EventArgs e)
        {

        }

        private void label20_Click(object sender, EventArgs e)
        {

        }

        private void label12_Click(object sender, EventArgs e)
        {

        }

        private void label14_Click(object sender, EventArgs e)
        {

        }

        private void label17_Click(object sender, EventArgs e)
        {

        }

        private void label18_Click(object sender, EventArgs e)
        {

        }

        private void label13_Click(object sender, EventArgs e)
        {

        }

        private void label15_Click(object sender, EventArgs e)
        {

        }

        private void label16_Click(object sender, EventArgs e)
        {

        }

        private void pnlContactInfo_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lblContactTitle_Click(object sender, EventArgs e)
        {

        }

        private void pnlContactsTitle_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pnlConfirm_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panelEx1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label10_Click(object sender, EventArgs e)
        {

        }

        private void lblBidSaleEndTime_Click(object sender, EventArgs e)
        {

        }

        private void lblEndBidTime_Click(object sender, EventArgs e)
        {

        }

        private void panelEx10_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label51_Click(object sender, EventArgs e)
        {

        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        private void label58_Click(object sender, EventArgs e)
        {

        }

        private void lblBidSaleStartTime_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Tag holds the full path of the chosen or downloaded file and is passed to Process.Start;
        /// a label with no Tag ignores the click.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {
            if (label3.Tag != null)
            {
                System.Diagnostics.Process.Start(label3.Tag.ToString());
            }
        }

        /// <summary>
        /// Same as label3_Click for the payment-proof file.
        /// </summary>
        private void lblCertFile_Click(object sender, EventArgs e)
        {
            if (lblCertFile.Tag != null)
            {
                System.Diagnostics.Process.Start(lblCertFile.Tag.ToString());
            }
        }

        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it and returns Cancel to the
        /// caller; no upload or cache state is touched.
        /// </summary>
        private void btnCancelSignUp_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
