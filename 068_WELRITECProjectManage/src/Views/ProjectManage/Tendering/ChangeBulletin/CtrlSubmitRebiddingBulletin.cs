/*
 * Lets the user prepare and submit a stop-bidding bulletin: RefreshData opens a Word template in a
 * CtrlShowTemplate inside pnlContent, and the upload label copies chosen local files into a
 * staging folder and lists each one as a removable CtrlAttachmentUp. The submit button confirms,
 * then a background thread deletes files already stored on the server for the bulletin id, uploads
 * the template's PDF, and calls the submit service. Back on the UI thread it uploads the staged
 * attachments, removes the staging folder, calls the return callback and disposes the control.
 * RefreshData must run before submitting, because the submit path reads the PDF path from the
 * viewer it creates. SubmitBulletin is a second submit path that uses global Constants ids and a
 * FrmShowDoc, and the remaining helpers fill the shared Constants.DataItemList from server data.
 */
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.ProjectManage.BusinessLogic.FileHelper;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.Model;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManageService.Model;
using WELRITEC.ShowDoc;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.ChangeBulletin
{
    public partial class CtrlSubmitRebiddingBulletin : UserControl
    {
        /// <summary>
        /// Pdf文件签名类型
        /// </summary>
        private string CurrKeyPDFSignType;

        /// <summary>
        /// pdf生成目的路径
        /// </summary>
        private string _destPdfPath;

        string Bidding_FileSignType = "";

        /// <summary>
        /// 临时存放路径
        /// </summary>
        private string _tempPath = Path.Combine(Constants.tempPath, "BulletinAttachments");

        /// <summary>
        /// 本地附件列表
        /// </summary>
        private List<Attachments> _attachmentList = new List<Attachments>();

        /// <summary>
        /// 招标文件基本信息
        /// </summary>
        private Dictionary<string, string> _dicBulletinInfo = new Dictionary<string, string>();

        /// <summary>
        /// 在线编辑文件基本信息
        /// </summary>
        private Dictionary<string, string> _dicOrganizationInfo = new Dictionary<string, string>();

        /// <summary>
        /// 上传附件暂存路径
        /// </summary>
        private string _attachmentPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationResTempPath(), @"RebiddingBulletin\Attachments");

        /// <summary>
        /// Raised by SubmitBulletin after a successful submission with null sender and arguments;
        /// the doc form is disposed and the PDF and temp folder are deleted only when a handler is
        /// attached.
        /// </summary>
        public EventHandler OnRefreshBulletinMainForm;

        /// <summary>
        /// The bulletin id passed here is the bizId for every file query, deletion and upload in
        /// the submit-button path, and the callback is how that path hands control back after
        /// success.
        /// </summary>
        public CtrlSubmitRebiddingBulletin(string stopBiddingBulletinId, EventHandler ReturnStopBiddingBulletinFormEvent)
        {
            InitializeComponent();

            // Overrides the colour set in the designer with the shared blue from Constants.
            this.btnSubmit.BackColor = Constants.Const_Color_Blue;

            this._stopBiddingBulletinId = stopBiddingBulletinId;
            this._onReturnStopBiddingBulletinForm = ReturnStopBiddingBulletinFormEvent;
        }

        private BulletinBookmarkItemName _bulletinBookmarkItemName;
        private QueryAllBulletinInfoVo _queryAllBulletinInfoVo;

        //显示编辑ui
        private FrmShowDoc _frmShowDoc;
        //模板文档存储路径
        private string _templatePath;

        /// <summary>
        /// Business id of the bulletin; set only in the constructor.
        /// </summary>
        private string _stopBiddingBulletinId;
        /// <summary>
        /// Invoked with null arguments once a submission succeeds, just before this control
        /// disposes itself.
        /// </summary>
        private EventHandler _onReturnStopBiddingBulletinForm;
        /// <summary>
        /// Created lazily by RefreshData; null until then, so the submit button depends on
        /// RefreshData having run first.
        /// </summary>
        private CtrlShowTemplate _ctrlShowTemplate;
        /// <summary>
        /// Only hides the control; the staged attachment list and the template viewer stay in
        /// memory, so showing it again resumes where the user left off.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        private void btnSubmit_Click_Event(object sender, MouseEventArgs e)
        {
            // The spinner is shown before the confirmation prompt, so the cancel branch below must
            // hide it again.
            this.picLoading.Visible = true;
            string msg = string.Empty;
             // Only a Yes result continues; any other result hides the spinner and returns without
             // touching the server.
             var rst = FrmMessage.Show("是否确认提交？", FrmMessageType.OkCancel);
            if (rst != DialogResult.Yes)
            {
                picLoading.Visible = false;
                return;
            }
            // The server calls run on a background thread so the UI stays responsive; IsBackground
            // keeps the thread from holding the process open on exit.
            new System.Threading.Thread(() =>
            {
                // Removes every template PDF already stored for this bulletin, so the upload below
                // leaves exactly one on the server.
                var list = FrmMainControl.Manager.GetFileDetail(this._stopBiddingBulletinId, "stopbidding_bulletin_template_pdf_base", ref msg);

                foreach (var item in list)
                {
                    FrmMainControl.Manager.DelFile(item.FileId, "stopbidding_bulletin_template_pdf_base", ref msg);
                }

                // msg is shared across calls by ref, so it is cleared to keep errors from the
                // first deletion pass from carrying over.
                msg = string.Empty;

                // Same clean-out for the attachment category, which is re-filled from the staged
                // list after a successful submission.
                var list2 = FrmMainControl.Manager.GetFileDetail(this._stopBiddingBulletinId, "stopbidding_bulletin_file_base", ref msg);

                foreach (var item in list2)
                {
                    FrmMainControl.Manager.DelFile(item.FileId, "stopbidding_bulletin_file_base", ref msg);
                }

                //先上传
                string uploadResult = this.UploadFile(this._ctrlShowTemplate.PdfPath, "stopbidding_bulletin_template_pdf_base", this._stopBiddingBulletinId);

                // A non-empty string from UploadFile counts as a successful upload; only then is
                // the bulletin submitted.
                if (!string.IsNullOrEmpty(uploadResult))
                {
                    // The submit call runs on the worker thread, and its result and message are
                    // captured by the UI delegate below.
                    bool result = FrmMainControl.Manager.submitStopbiddingBulletin(this._stopBiddingBulletinId, ref msg);
                    // Invoke blocks the worker until the delegate finishes on the UI thread, where
                    // message boxes, disposal and the callback must run.
                    Invoke(new MethodInvoker(() =>
                    {
                        if (!result)
                        {
                            FrmMessage.Show("提交失败，" + msg);
                        }
                        else
                        {
                            // Attachments go up only after the server accepts the submission, into
                            // the category cleared earlier, keyed by the same bulletin id.
                            foreach (var item in this._attachmentList)
                            {
                                uploadResult = this.UploadFile(item.Path, "stopbidding_bulletin_file_base", this._stopBiddingBulletinId);
                            }

                            FrmMessage.Show("提交成功");

                            try
                            {
                                // Deletes the staging folder recursively; any exception is
                                // swallowed so a locked file cannot stop the return to the caller.
                                if (Directory.Exists(this._attachmentPath)) Directory.Delete(this._attachmentPath, true);
                            }
                            catch (Exception)
                            {
                            }

                            //调用主界面
                            this._onReturnStopBiddingBulletinForm?.Invoke(null, null);
                            // Disposal follows the callback, so the callback still sees a live
                            // control; nothing may use this instance afterwards.
                            this.Dispose();
                        }
                        // Runs on both the failure and success branches, hiding the spinner once
                        // the delegate completes.
                        picLoading.Visible = false;
                    }));
                }


            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// The first call creates the viewer, docks it to fill pnlContent and opens the template
        /// once; later calls only bring the existing viewer to the front, so the document is never
        /// reloaded for this instance.
        /// </summary>
        public void RefreshData()
        {
            if (this._ctrlShowTemplate == null)
            {
                this._ctrlShowTemplate = new CtrlShowTemplate();
                this._ctrlShowTemplate.Dock = DockStyle.Fill;
                this.pnlContent.Controls.Add(this._ctrlShowTemplate);
                this._ctrlShowTemplate.BringToFront();
                this._ctrlShowTemplate.Show();
                // Built by plain concatenation, so Constants.GeneralFileTemplatePath must end with
                // a path separator for the result to be a valid path.
                var filePath = Constants.GeneralFileTemplatePath + @"招标项目\终止公告\终止公告.doc";

                this._ctrlShowTemplate.OpenFile(filePath);
            }
            else
            {
                this._ctrlShowTemplate.BringToFront();
            }
        }

        /// <summary>
        /// Reloads the global item list from the server, then overlays values from the two
        /// dictionaries by matching DataItemId. Blank or whitespace-only values are skipped, so the
        /// server's defaults stay in place. Organization values are applied second, so when both
        /// dictionaries hold the same key the organization value wins; date formatting applies only
        /// to the bulletin values.
        /// </summary>
        private void InitializeDataItemList()
        {
            Constants.DataItemList = FrmMainControl.Manager.GetDataItemList();

            if (this._dicBulletinInfo != null && this._dicBulletinInfo.Keys.Count > 0)
            {
                foreach (string key in this._dicBulletinInfo.Keys)
                {
                    foreach (DataItem item in Constants.DataItemList.ItemList)
                    {
                        // Each key is checked against every item, so the cost is the number of
                        // keys times the number of items.
                        if (item.DataItemId == key && this._dicBulletinInfo[key] != null && !string.IsNullOrEmpty(this._dicBulletinInfo[key].Trim()))
                        {
                            item.DataItemValue = this._dicBulletinInfo[key];

                            //处理DateTime格式的值
                            if (!string.IsNullOrEmpty(this._dicBulletinInfo[key]))
                            {
                                //判断是日期类型的数据项
                                if (item.DataType.ToLower() == "datetime")
                                {
                                    try
                                    {
                                        // The raw text stored above is parsed and rewritten using
                                        // the item's FormatString; if parsing fails the raw text
                                        // remains as the value.
                                        item.DataItemValue = DateTime.Parse(item.DataItemValue).ToString(item.FormatString);
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed conversion is only logged, and processing moves
                                        // on to the next item.
                                        LogHelper.WriteLog("转换时间数据失败，原因：", ex);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (this._dicOrganizationInfo != null && this._dicOrganizationInfo.Keys.Count > 0)
            {
                foreach (string key in this._dicOrganizationInfo.Keys)
                {
                    foreach (DataItem item in Constants.DataItemList.ItemList)
                    {
                        if (item.DataItemId == key && this._dicOrganizationInfo[key] != null && !string.IsNullOrEmpty(this._dicOrganizationInfo[key].Trim()))
                        {
                            item.DataItemValue = this._dicOrganizationInfo[key];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces both dictionaries from the server; it must run before InitializeDataItemList
        /// for the overlays to have data, and it needs Constants.bulletinId and
        /// Constants.tenderProjectInfo to be set beforehand.
        /// </summary>
        private void GetBulletinBasicInfo()
        {
            string msg = string.Empty;
            this._dicBulletinInfo = FrmMainControl.Manager.QueryAllBulletinRuleInfo(Constants.bulletinId, ref msg);
            // The same msg is passed again, so an error text from the first query can be
            // overwritten by this one.
            this._dicOrganizationInfo = FrmMainControl.Manager.GetGeneralFileVarInfo(Constants.tenderProjectInfo.TenderNo, ref msg);
        }

        /// <summary>
        /// Builds a fixed list that maps each BulletinBookmarkItem id to the matching field of
        /// _bulletinBookmarkItemName, then replaces the global item list with it, discarding
        /// whatever InitializeDataItemList had filled in. The tender and buyers bookmarks both take
        /// the buyers value.
        /// </summary>
        private void InitializeBookmarkItems()
        {
            List<DataItem> itemList = new List<DataItem>()
            {
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.noticeName,
                    DataItemValue = _bulletinBookmarkItemName.noticeName,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.tenderNo,
                    DataItemValue = _bulletinBookmarkItemName.tenderCode,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.projectRegionName,
                    DataItemValue = _bulletinBookmarkItemName.projectRegionName,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.tenderName,
                    DataItemValue = _bulletinBookmarkItemName.tenderName,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.fundsSources,
                    DataItemValue = _bulletinBookmarkItemName.fundsSources,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.tender,
                    DataItemValue = _bulletinBookmarkItemName.buyers//业主单位名称
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.tenderMethod,
                    DataItemValue = _bulletinBookmarkItemName.tenderMethod,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.tenderProjectScale,
                    DataItemValue = _bulletinBookmarkItemName.tenderProjectScale,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.bidSectionNumber,
                    DataItemValue = _bulletinBookmarkItemName.bidSectionNumber,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.bidSectionNames,
                    DataItemValue = _bulletinBookmarkItemName.bidSectionNames,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.biddingRequirement,
                    DataItemValue = _bulletinBookmarkItemName.biddingRequirement,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.syndicatedFlag,
                    DataItemValue = _bulletinBookmarkItemName.syndicatedFlag,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.docGetTime,
                    DataItemValue = _bulletinBookmarkItemName.docGetTime,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.docGetAddr,
                    DataItemValue = _bulletinBookmarkItemName.docGetAddr,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.bidDocReferEndTime,
                    DataItemValue = _bulletinBookmarkItemName.bidDocReferEndTime,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.bidDocReferMethod,
                    DataItemValue = _bulletinBookmarkItemName.bidDocReferMethod,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.bidOpenTime,
                    DataItemValue = _bulletinBookmarkItemName.bidOpenTime,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.bidOpenPlace,
                    DataItemValue = _bulletinBookmarkItemName.bidOpenPlace,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.superviseDeptName,
                    DataItemValue = _bulletinBookmarkItemName.superviseDeptName,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.buyers,
                    DataItemValue = _bulletinBookmarkItemName.buyers,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.buyerAddr,
                    DataItemValue = _bulletinBookmarkItemName.buyerAddr,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.tenderContactor,
                    DataItemValue = _bulletinBookmarkItemName.tenderContactor,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.buyersLinkerTel,
                    DataItemValue = _bulletinBookmarkItemName.buyersLinkerTel,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.buyersLinkerEmail,
                    DataItemValue = _bulletinBookmarkItemName.buyersLinkerEmail,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.tenderAgencyName,
                    DataItemValue = _bulletinBookmarkItemName.tenderAgencyName,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.tenderAgencyAddress,
                    DataItemValue = _bulletinBookmarkItemName.tenderAgencyAddress,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.tenderAgencyContactor,
                    DataItemValue = _bulletinBookmarkItemName.tenderAgencyContactor,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.tenderAgencyPhoneNumber,
                    DataItemValue = _bulletinBookmarkItemName.tenderAgencyPhoneNumber,
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.tenderAgencyEmail,
                    DataItemValue = _bulletinBookmarkItemName.tenderAgencyEmail,
                }

            };
            // The whole list is replaced rather than merged, so any item not listed above is no
            // longer in Constants.DataItemList.
            Constants.DataItemList.ItemList = itemList;
        }

        /// <summary>
        /// 提交公告
        /// </summary>
        public void SubmitBulletin()
        {
            // Only an OK result starts the submission; anything else leaves the control unchanged.
            DialogResult result = FrmMessage.Show("确认提交？", FrmMessageType.No);

            if (result == DialogResult.OK)
            {
                string msg = string.Empty;
                this.picLoading.Visible = true;
                // Server work runs on a background thread; UI updates go through the delegate
                // invoked at the end.
                new System.Threading.Thread(() =>
                {
                    // Deletions here are keyed by Constants.invitationId and use the
                    // bulletin_template_pdf_base and attachment categories, while the uploads
                    // below use Constants.bulletinId and the stopbidding categories.
                    var list = FrmMainControl.Manager.GetFileDetail(Constants.invitationId, "bulletin_template_pdf_base", ref msg);

                    foreach (var item in list)
                    {
                        FrmMainControl.Manager.DelFile(item.FileId, "bulletin_template_pdf_base", ref msg);
                    }

                    msg = string.Empty;

                    var list2 = FrmMainControl.Manager.GetFileDetail(Constants.invitationId, "attachment", ref msg);

                    foreach (var item in list2)
                    {
                        FrmMainControl.Manager.DelFile(item.FileId, "attachment", ref msg);
                    }

                    // Cleared so that only the submit call's message is shown if the submission
                    // fails.
                    msg = string.Empty;

                    // The PDF path comes from _frmShowDoc, which must be assigned before this
                    // method is called.
                    this._destPdfPath = this._frmShowDoc.GetPdfPath();

                    //先上传
                    string uploadResult = this.UploadFile(this._destPdfPath, "stopbidding_bulletin_template_pdf_base", Constants.bulletinId);

                    // An empty result ends the thread here, before any attachment upload or
                    // submission takes place.
                    if (string.IsNullOrEmpty(uploadResult))
                    {
                        LogHelper.WriteLog("上传公告失败");
                        FrmMessage.Show("上传公告失败");
                        return;
                    }

                    // In this path attachments are uploaded on the worker thread and before the
                    // submit call, unlike in the submit-button path.
                    foreach (Attachments item in this._attachmentList)
                    {
                        uploadResult = this.UploadFile(item.Path,"stopbidding_bulletin_file_base", Constants.bulletinId);
                    }
                    bool submitResult = FrmMainControl.Manager.SubmitTenderBulletin(Constants.bulletinId, ref msg);
                    MethodInvoker d = new MethodInvoker(() =>
                    {
                        if (!submitResult)
                        {
                            LogHelper.WriteLog("提交公告失败，" + msg);
                            FrmMessage.Show("提交公告失败，" + msg);
                        }
                        else
                        {                       
                            FrmMessage.Show("提交成功");

                            // Cleanup is tied to the handler being attached: without a subscriber,
                            // the doc form, the PDF and the temp folder all remain.
                            if (this.OnRefreshBulletinMainForm != null)
                            {
                                this.OnRefreshBulletinMainForm.Invoke(null, null);
                                this._frmShowDoc.Dispose();
                                File.Delete(this._destPdfPath);
                                if (Directory.Exists(this._tempPath)) Directory.Delete(this._tempPath, true);
                            }
                        }

                        picLoading.Visible = false;
                    });
                    // Spins until the control's window handle exists, because Invoke needs a
                    // created handle to marshal the delegate to the UI thread.
                    while (!IsHandleCreated)
                    {
                        continue;
                    }
                    // Synchronous: the worker waits here until the UI delegate has run.
                    Invoke(d);
                })
                { IsBackground = true }.Start();

            }
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="fileName">文件路径</param>
        /// <param name="fileType">文件类型</param>
        /// <param name="bizId">业务ID</param>
        private string UploadFile(string fileName, string fileType, string bizId)
        {
            // Targets the configured attachment service URL with /upLoadFile appended; fileType
            // and bizId go as form fields, and the login access token is passed with the request.
            string webApiUrl = SettingConfig.SystemConfigManager().GetAttachmentUrl() + @"/upLoadFile";

            Dictionary<string, string> formParameters = new Dictionary<string, string>();
            formParameters.Add("fileType", fileType);
            formParameters.Add("bizId", bizId);

            // The returned string is used by callers only as a success test: null or empty means
            // the upload failed.
            return WebHelper.UploadFile(webApiUrl, fileName, formParameters, Constants.MembershipApp.LoginAccount.AccessToken);
        }

        /// <summary>
        /// 本地上传附件
        /// </summary>
        private void lblUploadAttachment_Click(object sender, EventArgs e)
        {
            // Copies the chosen file into the staging folder, rejects empty files and name
            // clashes, then records it in _attachmentList and shows a removable CtrlAttachmentUp
            // for it. Any exception along the way becomes a single message box.
            try
            {
                OpenFileDialog file = new OpenFileDialog();

                if (file.ShowDialog() == DialogResult.OK)
                {
                    string fileFullName = file.FileName;
                    FileInfo fileInfo = new FileInfo(fileFullName);
                    // Zero-length files are refused before anything is copied.
                    if (fileInfo.Length == 0)
                    {
                        FrmMessage.Show("该文件内容为空，请重新上传");
                        return;
                    }

                    if (!Directory.Exists(this._attachmentPath))
                    {
                        Directory.CreateDirectory(this._attachmentPath);
                    }

                    // Only the file name is kept, so two files with the same name from different
                    // folders map to the same staging path.
                    string destFileName = Path.Combine(this._attachmentPath, System.IO.Path.GetFileName(fileInfo.FullName));

                    // Overwrite is true, so an existing staged copy with that name is replaced by
                    // the new file.
                    File.Copy(fileInfo.FullName, destFileName, true);

                    if (File.Exists(destFileName))
                    {
                        foreach (var item in this._attachmentList)
                        {
                            // Rebuilds the display name from its parts; for example Title "report"
                            // and Extend "pdf" give "report.pdf", which is compared with the
                            // chosen file's name.
                            string fileName = string.Format("{0}.{1}", item.Title, item.Extend);

                            if (fileName == fileInfo.Name.ToString())
                            {
                                FrmMessage.Show("已存在相同名称的附件，取消上传");
                                return;
                            }
                        }

                        Attachments attachments = new Attachments();
                        attachments.Title = Path.GetFileNameWithoutExtension(fileInfo.FullName);
                        attachments.Extend = Path.GetExtension(fileInfo.FullName);
                        // Drops the leading dot that GetExtension returns, so ".pdf" becomes
                        // "pdf".
                        attachments.Extend = attachments.Extend.Substring(1, attachments.Extend.Length - 1);
                        // The staged copy, not the user's original file, is what the submit paths
                        // upload.
                        attachments.Path = destFileName;
                        this._attachmentList.Add(attachments);

                        CtrlAttachmentUp crtlAttachment = new CtrlAttachmentUp(destFileName);

                        this.pnlAttachmentsContainer.Controls.Add(crtlAttachment);
                        // The staged path is stored in Tag so RemoveLocalAttachmentEvent can
                        // delete that copy.
                        crtlAttachment.Tag = destFileName;

                        // The chip raises this event when the user removes it, which routes to
                        // RemoveLocalAttachmentEvent below.
                        crtlAttachment.delAttachmentEvent += this.RemoveLocalAttachmentEvent;
                    }
                    else
                    {
                        FrmMessage.Show("上传失败，请检查文件是否被占用中");
                    }

                }
            }
            catch (Exception ex)
            {
                FrmMessage.Show("上传附件异常，" + ex.Message);
            }
        }

        /// <summary>
        /// 移除附件
        /// </summary>
        private void RemoveLocalAttachmentEvent(object sender, EventArgs e)
        {
            // Expects the sender to be the CtrlAttachmentUp that raised the event; it removes that
            // chip from the panel and deletes the staged file named in its Tag. Any exception is
            // shown as a message.
            try
            {
                CtrlAttachmentUp currAttachment = sender as CtrlAttachmentUp;
                this.pnlAttachmentsContainer.Controls.Remove(currAttachment);
                string path = currAttachment.Tag as string;
                File.Delete(path);
            }
            catch (Exception ex)
            {
                FrmMessage.Show("附件删除异常，" + ex.Message);
            }
        }
    }
}
