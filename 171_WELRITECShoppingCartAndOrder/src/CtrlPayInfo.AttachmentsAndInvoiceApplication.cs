/*
 * Handles the attachment and invoice-application part of a payment-information control. It checks
 * phone input when the field loses focus. It lets the user add files to the attachment list after
 * an optional upload notice, a blacklist check and limits on count, extension, total size and
 * duplicate names. It also builds an invoice application from a Word template by filling bookmarks
 * from the cart goods, invoice data and form fields, saves it as PDF and opens it for viewing or
 * signing. flplBottomAttachmentList is the shared state: pibAdd_Click appends CtrlVoucher controls
 * ahead of the trailing pnlAddAttachment panel, and the other methods read them back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Aspose.Words;
using Comm.Library.Log;
using Comm.Library.XML;
using Comm.Library.Zip;
using WELRITEC.AttachmentModels;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.FrmMessageBox;
using WELRITEC.InvoiceManager.View;
using WELRITEC.InvoiceService.Model;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ShoppingCartAndOrder.Controller;
using WELRITEC.ShoppingCartAndOrder.Controls;
using WELRITEC.ShoppingCartAndOrder.Views;
using RegexUtility = WELRITEC.ProjectManagerCommonInfo.RegexUtility;
using WELRITEC.QueryBlacklist;

namespace WELRITEC.ShoppingCartAndOrder
{
    public partial class CtrlPayInfo : UserControl
    {

        /// <summary>
        /// 返回
        /// </summary>
        private void lblBackCart_Click(object sender, EventArgs e)
        {
            // The null-conditional call means nothing happens when no handler is subscribed;
            // subscribers receive _backType to decide where to return.
            ReturnOrderOrShoppingCart?.Invoke(_backType);
        }

        private void panel4_SizeChanged(object sender, EventArgs e)
        {
            // Makes pnlMain4 fill what is left of panel4 below its own top edge, after the panel6
            // and panel3 heights; e.g. 600 - 50 - 40 - 10 gives a height of 500.
            pnlMain4.Height = panel4.Height - panel6.Height - panel3.Height - pnlMain4.Location.Y;
            // Keeps the loading panel centred in panel4; e.g. widths 800 and 200 give X = (800 -
            // 200) / 2 = 300.
            panelBidLoading.Location = new Point((panel4.Width - panelBidLoading.Width) / 2, (panel4.Height - panelBidLoading.Height) / 2);
        }

        private void lblMore_MouseEnter(object sender, EventArgs e)
        {
            // The invoice detail panel is visible only while the pointer is over lblMore;
            // MouseLeave hides it again.
            pnlInvoiceInfo.Visible = true;
        }

        private void lblMore_MouseLeave(object sender, EventArgs e)
        {
            pnlInvoiceInfo.Visible = false;
        }

        /// <summary>
        /// 失去焦点 验证
        /// </summary>        
        private void tbxTel_Leave(object sender, EventArgs e)
        { 
            // Empty text is not checked, so the user can leave the field blank without a prompt.
            if (sender != null)
            {
                TextBox txtBox = sender as TextBox;
                if (txtBox != null)
                {
                    if (txtBox.Text != "")
                    {

                        // Pay mode "10" accepts only a mobile number, tested on the trimmed text;
                        // any other mode, or no mode yet, accepts a landline or mobile number,
                        // tested on the text as typed.
                        if (_currentPayMode != null && _currentPayMode.PayMode == "10")
                        {
                            if (!RegexUtility.RgxPhoneNumber.PhoneNumber(txtBox.Text.Trim()))
                            {
                                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("FrmPayInfo_PhoneValid2"));
                                // Focus is sent back to the box so the user stays on the invalid
                                // entry.
                                txtBox.Focus();
                            }
                        }
                        else
                        {
                            if (!RegexUtility.RgxPhoneNumber.TelAndPhoneNumber(txtBox.Text))
                            {
                                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("FrmPayInfo_TelPhoneValid"));
                                txtBox.Focus();
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        ///点击添加附件
        /// </summary>
        private void pibAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The notice appears when the setting returns "01", but it does not stop the
                // upload; the flow continues after it is closed.
                if (Consts.Instance.NeedUpLoadAttachmentFileTip() == "01")
                {
                    FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("UploadAttachmentFileTip", "平台不得发布及上传违反法律、法规及各类规范性文件有关规定的信息；严格执行国家保密法规，杜绝发布和推送涉密涉军信息。"));
                }

                #region 上传附件需要查询黑名单

                // When the blacklist check is on, a result of "01" blocks the upload, an empty
                // result is only logged, and any other value lets the upload go ahead; messageInfo
                // is replaced on each click.
                if (SettingConfig.SystemConfigManager().GetHasQueryBlacklist())//查询黑名单
                {
                    messageInfo = new MessageInfo();
                    string isInblackList = BlacklistController.Instance.QueryBlacklist(ref messageInfo);

                    if (!string.IsNullOrEmpty(isInblackList) && isInblackList == "01")
                    {
                        FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("ninyibeilierujituanheimingdan", "您已被列入集团黑名单，禁止操作，如有问题请联系项目联系人"));
                        return;
                    }
                    else if (string.IsNullOrEmpty(isInblackList))
                    {
                        LogHelper.WriteLog("未查询到黑名单" + messageInfo.MessageDesc);
                    }
                }

                #endregion

                int uploadCount = Consts.Instance.GetAppSettingsFileCount();

                // One is subtracted because pnlAddAttachment always sits in the same panel, so
                // this counts only attachments; e.g. a limit of 5 with 6 controls means 5 files
                // are present and the new one is refused. A limit of 0 or less means no limit.
                int upLoadCount = flplBottomAttachmentList.Controls.Count - 1;
                if (uploadCount > 0 && upLoadCount >= uploadCount)
                {
                    string tip1 =Consts.GetLangHelperInstance().GetValueByKey("zuiduozhikeyishangchuan", "最多只可以上传");

                    string tip2 =Consts.GetLangHelperInstance().GetValueByKey("gefujian", "个附件！");
                    FrmMessage.ShowModal(tip1 + uploadCount.ToString()+ tip2);

                    return;
                }


                OpenFileDialog openFileDialog = new OpenFileDialog();
                string strFilter = "所有文件|*.jpg;*.bmp;*.png|JPG|*.jpg|BMP|*.bmp|PNG|*.png";
                // The configured filter drives the dialog and is also read below as plain text to
                // check the chosen file's extension.
                strFilter = Consts.Instance.GetAppSettingsFileType();
                openFileDialog.Filter = strFilter;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string strPath = openFileDialog.FileName;
                    FileInfo info = new FileInfo(strPath);//获取文件信息
                    if (!string.IsNullOrEmpty(strFilter))
                    {
                        // The check is a substring test on the filter text with the extension in
                        // lower case, so "Photo.PNG" passes when the filter holds "*.png"; a
                        // filter that contains "*.*", or an empty filter, lets any extension
                        // through.
                        if (!strFilter.Contains("*.*") && !(strFilter.Contains(info.Extension.ToLower())))
                        {
                            string tip = Consts.GetLangHelperInstance().GetValueByKey("fujiangeshibuzhengque", "附件格式不正确！");
                            FrmMessage.ShowModal(tip);
                            return;
                        }
                    }
                    var strFileType = info.Extension.ToLower();
                    // A file with no extension is refused even when the filter allowed it.
                    if(string.IsNullOrEmpty(strFileType))
                    { 
                        string tip = Consts.GetLangHelperInstance().GetValueByKey("buzhichitianjiameiyougeshidewenjian", "不支持添加没有格式的文件！");
                        FrmMessage.ShowModal(tip);
                        return;                    
                    }




                    // The limit is in megabytes and covers all attachments together: the new
                    // file's bytes are added to the on-disk size of every copy already listed.
                    decimal FileSizeLimit = Consts.Instance.GetAppSettingsFileSize();//附件总大小不能超过此大小
                    if (FileSizeLimit > 0)
                    {
                        decimal totalSize = info.Length;
                        foreach (Control control in flplBottomAttachmentList.Controls)
                        {
                            if (control is CtrlVoucher)
                            {
                                CtrlVoucher ctrlVoucher = control as CtrlVoucher;
                                // Sizes are read from the copied files, not from the user's
                                // originals; if a copy no longer exists, Length throws and the
                                // outer catch reports the add as failed.
                                System.IO.FileInfo info1 = new System.IO.FileInfo(ctrlVoucher._att.FullFileName);
                                string size = info1.Length.ToString();
                                decimal sizes;
                                decimal.TryParse(size, out sizes);
                                if (sizes > 0)
                                {
                                    totalSize += sizes;
                                }
                            }

                        }
                        // Bytes are converted to megabytes; e.g. 3 MB new plus 2.5 MB existing
                        // gives 5.5, which exceeds a limit of 5 and is refused.
                        totalSize = (totalSize / 1024) / 1024;
                        if (FileSizeLimit < totalSize)
                        {
                            string tip = Consts.GetLangHelperInstance().GetValueByKey("fujiandaxiaobunengchaoguo", "附件大小不能超过");
                            FrmMessage.ShowModal(tip + FileSizeLimit.ToString() + "M");
                            return;
                        }
                    }



                    var strFileName = info.Name;
                    // The list is rebuilt from the current vouchers each time, and duplicates are
                    // judged by the original file name only, so the same name from two different
                    // folders counts as the same attachment.
                    fileNames = new List<string>();

                    foreach (Control control in flplBottomAttachmentList.Controls)
                    {
                        if (control is Views.CtrlVoucher)
                        {
                            CtrlVoucher ctrlVoucher = control as CtrlVoucher;
                            fileNames.Add(ctrlVoucher._att.Name);
                        }

                    }
                    if (!fileNames.Contains(strFileName))
                    {
                        string filePath = Consts.TenderFeeVoucherFilePath;
                        string guid = Guid.NewGuid().ToString("N");
                        // The copy is stored under a fresh GUID plus the original extension, so
                        // files with the same name do not collide on disk; that GUID also becomes
                        // the attachment Id, while Name keeps the user's file name.
                        string fileFullPath = filePath + guid + System.IO.Path.GetExtension(strPath);
                        // Overwrite is enabled, so an existing file at that path would be replaced
                        // rather than raising an error.
                        System.IO.File.Copy(strPath, fileFullPath,true);

                        Views.CtrlVoucher ctrl = new CtrlVoucher();
                        AttachmentFile attachment = new AttachmentFile();
                        attachment.FullFileName = fileFullPath;
                        attachment.Name = System.IO.Path.GetFileName(strPath);
                        attachment.Ext = System.IO.Path.GetExtension(strPath);
                        attachment.Id = System.IO.Path.GetFileNameWithoutExtension(fileFullPath);
                        attachment.FileType = "01";
                        attachment.Status = "01";
                        ctrl.Init(attachment);

                        // The add panel is removed and added back after the new voucher so that it
                        // stays last; the count check above relies on this.
                        flplBottomAttachmentList.Controls.Remove(pnlAddAttachment);
                        flplBottomAttachmentList.Controls.Add(ctrl);
                        flplBottomAttachmentList.Controls.Add(pnlAddAttachment);
                        // Scrolls to the end of the list so the new attachment can be seen.
                        flplBottomAttachmentList.VerticalScroll.Maximum = 0;
                        flplBottomAttachmentList.AutoScrollPosition = new Point(flplBottomAttachmentList.HorizontalScroll.Maximum, flplBottomAttachmentList.VerticalScroll.Maximum);
                    }
                    else
                    {
                        string tip = Consts.GetLangHelperInstance().GetValueByKey("gaifujianyitianjia", "该附件已添加！");
                        FrmMessage.ShowModal(tip);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the steps above, such as a copy or file-read error, is logged and
                // shown together with the exception message.
                LogHelper.WriteLog(ex.Message, ex);
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("tianjiafujianshibai", "添加附件失败！")+ ex.Message);
            }
        }

        /// <summary>
        /// 获取是否有必传附件
        /// </summary>
        /// <returns> true代表有必传附件 </returns>
        private bool GetIsHasMustUploadFile()
        {
            // Returns true at the first voucher whose MustUploadFileType is "01"; controls that
            // are not vouchers, such as the add panel, fail the cast and are skipped.
            foreach (Control ctl in flplBottomAttachmentList.Controls)
            {
                CtrlVoucher voucher = ctl as CtrlVoucher;
                if (voucher!=null && voucher != null && voucher.MustUploadFileType == "01")//必传附件
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 生成发票
        /// </summary>
        /// <returns>bool</returns>
        private bool GenerateInvoiceApplicationBasedOnTemplate()
        {
            try
            {
                // Nothing is generated without a valid Aspose license; the warning is routed
                // through ControlInvoke on this control and the method returns false.
                if (!Comm.Library.AsposeHelper.AsposeHelper.AuthorizationLicense())
                {
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() => 
                    {
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("jiaoyanzhengshushixiao", "校验asposeWord证书失效！"), MessageBoxButtons.OK);
                    }));
                    return false;
                }
                // hasSignedPdf is cleared at the start of each generation.
                hasSignedPdf = false;
                string docFilePathXP = Consts.TenderFeeVoucherFilePath;
                string sourceFile = Path.Combine(docFilePathXP, "DocumentApplyInvoice.docx");
                string inviocePath = Path.Combine(WELRITEC.BaseLibrary.Application.StartupPath + "\\Template\\InvoiceApply", "InvoiceIssuanceDocumentFeesTemplate.docx");
                // The template is copied over the working document each time, so every run starts
                // from unfilled bookmarks.
                File.Copy(inviocePath, sourceFile,true);
                DocumentBuilder builder = new DocumentBuilder(new Document(sourceFile));
                // Each bookmark is filled according to its name; a name not listed here keeps its
                // template text.
                foreach (Bookmark mark in builder.Document.Range.Bookmarks)
                {
                    if (mark.Name == "tb_rq")
                    {
                        mark.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    }
                    else if (mark.Name == "tb_rq1")
                    {
                        mark.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    }
                    else if (mark.Name == "tb_dxje")
                    {
                        // The amount in Chinese words comes from lblPrice; text that is not
                        // numeric makes Convert.ToDecimal throw, and the catch below handles it.
                        mark.Text = ChargingController.Instance.NumtoChinese(Convert.ToDecimal(lblPrice.Text.Trim()));
                    }
                    else if (mark.Name == "tb_je")
                    {
                        mark.Text = lblPrice.Text.Trim() + lblUnit.Text.Trim();
                    }
                    else if (mark.Name == "tb_fyj")
                    {
                        #region 勾选
                        // Only attachments whose stored extension is exactly ".png", ".jpg" or
                        // ".bmp" are inserted as images; the comparison is case-sensitive, so a
                        // file stored as ".JPG" is not included.
                        List<string> imageList = new List<string>();

                        foreach (Control control in flplBottomAttachmentList.Controls)
                        {
                            CtrlVoucher ctrlVoucher = null;
                            if (control is CtrlVoucher)
                            {
                                ctrlVoucher = (CtrlVoucher)control;
                            }
                            if (ctrlVoucher != null)
                            {
                              string fileType = System.IO.Path.GetExtension(ctrlVoucher._att.FullFileName);
                                if (fileType == ".png" || fileType == ".jpg" || fileType == ".bmp")
                                {
                                    imageList.Add(ctrlVoucher._att.FullFileName);
                                }
                            }

                        }
                        Comm.Library.AsposeHelper.AsposeHelper.ReplaceMarkToImage(mark, builder, builder.Document, imageList);
                        #endregion
                    }
                    else if (mark.Name == "tb_xmbh")
                    {
                        // Project fields come from the first cart item only; a null list gives
                        // null text, but an empty list throws and ends in the catch.
                        mark.Text = _shoppingCartGoods?[0].TenderNo;
                    }
                    else if (mark.Name == "tb_xmmc")
                    {
                        mark.Text = _shoppingCartGoods?[0].TenderName;
                    }
                    else if (mark.Name == "tb_lxdh")
                    {
                        mark.Text = txtPhoneZT.Text.Trim();
                    }
                    else if (mark.Name == "tb_lxr")
                    {
                        mark.Text = txtContactZT.Text.Trim();
                    }
                    else if (mark.Name == "tb_qymc")
                    {
                        mark.Text = WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.OrganizationName;
                    }
                    else if (mark.Name == "tb_qymc1")
                    {
                        mark.Text = WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.OrganizationName;
                    }
                    else if (mark.Name == "tb_zbdljg")
                    {
                        mark.Text = _shoppingCartGoods?[0].SellingAgencyName;
                    }
                    else if (mark.Name == "tb_nsrsbh")
                    {
                        mark.Text = _invoice?.TaxNo;
                    }
                    else if (mark.Name == "tb_bdmc")
                    {
                        // The section name and number come from the first pack of the first cart
                        // item.
                        mark.Text = _shoppingCartGoods?[0].PackInfoList[0]?.PackName;
                    }
                    else if (mark.Name == "tb_bdbh")
                    {
                        mark.Text = _shoppingCartGoods?[0].PackInfoList[0]?.PackNo;
                    }
                    else if (mark.Name == "tb_tpwjf")//投标文件费
                    {
                        // DocumentFeeType picks which fee box is ticked: "02" bid document fee,
                        // "03" agency service fee, "01" tender document fee, "00" prequalification
                        // document fee; the other boxes keep their template state.
                        if (_shoppingCartGoods?[0].DocumentFeeType == "02")
                        {
                            ReplaceCheckboxToChecked(builder, mark);
                        }
                    }
                    else if (mark.Name == "tb_yjdz")
                    {
                        mark.Text = strAddress;
                    }
                    else if (mark.Name == "tb_yx")
                    {
                        mark.Text = txtMailZT.Text.Trim();
                    }
                    else if (mark.Name == "tb_zbdlfwf") //招标代理服务费
                    {
                        if (_shoppingCartGoods?[0].DocumentFeeType == "03")
                        {
                            ReplaceCheckboxToChecked(builder, mark);
                        }
                    }
                    else if (mark.Name == "tb_zbwjf") //招标文件费
                    {
                        if (_shoppingCartGoods?[0].DocumentFeeType == "01")
                        {
                            ReplaceCheckboxToChecked(builder, mark);
                        }
                    }
                    else if (mark.Name == "tb_zgyswjf") //资格预审文件费
                    {
                        if (_shoppingCartGoods?[0].DocumentFeeType == "00")
                        {
                            ReplaceCheckboxToChecked(builder, mark);
                        }
                    }
                    else if (mark.Name == "tb_zp") //专票
                    {
                        // InvoiceType "01" ticks the special invoice box and "00" ticks the
                        // ordinary one.
                        if (_invoice?.InvoiceType == "01")
                        {
                            ReplaceCheckboxToChecked(builder, mark);
                        }
                    }
                    else if (mark.Name == "tb_pp") //普票
                    {
                        if (_invoice?.InvoiceType == "00")
                        {
                            ReplaceCheckboxToChecked(builder, mark);
                        }
                    }

                }

                // Each run saves to a new GUID-named file, and the .pdf extension makes Aspose
                // save the document as PDF.
                applyInvoicePdf = Path.Combine(docFilePathXP, Guid.NewGuid().ToString("N") + ".pdf");

                builder.Document.Save(applyInvoicePdf);
                // _loadType is cleared so that only a value set during the dialog and attachment
                // step below can make the method return true.
                _loadType = "";
                // Signing is required only when the first pack's flag equals "01"; a null anywhere
                // in the chain yields false.
                bool isNeedSign = _shoppingCartGoods?[0].PackInfoList?[0].IsBidFeeInvoiceApplicationNeedSigned == "01";
                FrmShowPDFAndSign frmShow = new FrmShowPDFAndSign(applyInvoicePdf, Consts.MeberShip.LoginAccount, isNeedSign, "");
                // Closing the viewer with OK passes "01" to the attachment step; any other result
                // passes "00".
                AddApplyInvoiceFileInfoAttachmentsList(frmShow.ShowDialog(this) == DialogResult.OK ? "01" : "00");

                if (_loadType == "01")
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and logged, and the method returns false.
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("fapiaoshenqingdantianjiafujianfashengcuowu", "发票申请单添加到附件中发生错误！") + ex.Message);
                LogHelper.WriteLog("发票申请单添加到附件中发生错误", ex);
            }
            return false;
        }
        /// <summary>
        /// 替换勾选框状态
        /// </summary>
        /// <param name="builder"></param>
        /// <param name="bookmark"></param>
        private void ReplaceCheckboxToChecked(DocumentBuilder builder, Bookmark bookmark)
        {
            string oldFontName = builder.Font.Name;
            // Writes "R" in Wingdings 2 at the bookmark start, which is the glyph this code uses
            // for a ticked box, then empties the bookmark text so the template's original box
            // character is removed.
            builder.MoveTo(bookmark.BookmarkStart);
            builder.Font.Name = "Wingdings 2";
            string strChecked = "R";
            builder.Write(strChecked);
            bookmark.Text = "";
        }
    }
}
