/*
 * Lets the user import a PDF clarification reply and any number of attachments, optionally seal
 * the PDF, and submit them. Init builds the screen state, and a file passed to the constructor is
 * imported at that point. Submit first checks the main file and, for some sign types, the seal
 * count on the UI thread. A background thread then asks the server for a relation id, zips the
 * files together with an XML index and uploads the zip. Upload events come back on other threads
 * and are marshalled to the UI with Invoke or ControlInvoke, and the server completion call runs
 * once the transfer is over. State shared across these steps lives in _attachmentMainFile,
 * _attachmentFileList, _relationId and PDFShow.
 */
using Comm.Library.FileTransferV3;
using WELRITEC.AttachmentModels;
using WELRITEC.CommonMessage;
using WELRITEC.CountdownTime.Controller;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.PDFSignModels;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.QueryClarifyForPM.Common;
using WELRITEC.QueryClarifyForPM.Controllers;
using FormController = WELRITEC.FormBase.Controller.FormController;
using WELRITEC.QueryClarifyService.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.Log;
using Comm.Library.Zip;
using Comm.Library.XML;
using Comm.Library.SystemUtils;

namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.BidDocumentsClarify
{
    public partial class CtrlSubmitClarify : UserControl
    {
        /// <summary>
        /// Signing viewer, created anew by InitializePDF on every clarification import. It is null
        /// until the first import and again after Back, and both the submit and signing handlers
        /// test it for null.
        /// </summary>
        WELRITEC.PDFSignatureLibrary.CtrlPDFSignature PDFShow = null;
        /// <summary>
        /// Rebuilt on each submit: ApplySubmit clears it, and UpAttachment fills it with the
        /// attachments, then the main file, then the index file entry.
        /// </summary>
        private List<AttachmentFile> _attachmentFileList = new List<AttachmentFile>();
        /// <summary>
        /// Main clarification file. An empty FullFileName means nothing has been imported yet,
        /// which is how submit and QR signing detect a missing file; Back replaces it with a fresh
        /// empty instance.
        /// </summary>
        private AttachmentFile _attachmentMainFile = new AttachmentFile();
        private ClarifyLetter _clarifyLetter;
        /// <summary>
        /// Read once in the constructor. It decides which signing buttons show and whether submit
        /// demands at least one seal.
        /// </summary>
        private WELRITEC.PDFSignModels.NeedSignType NeedSignType;
        /// <summary>
        /// Relation id returned by the apply call; empty means the application failed. The upload
        /// uses it as FileRelationId, and the completion call passes it with the letter id.
        /// </summary>
        private string _relationId = "";
        /// <summary>
        /// Raised on the UI thread only after the server confirms completion.
        /// </summary>
        public Action<string> UploadOver = null;
        /// <summary>
        /// Raised after the back button has disposed the viewer and hidden this control.
        /// </summary>
        public EventHandler Back = null;
        /// <summary>
        /// Only stores the letter and reads the sign type; Init must be called afterwards to build
        /// the visible state.
        /// </summary>
        public CtrlSubmitClarify(ClarifyLetter clarifyLetter)
        {
            InitializeComponent();
            _clarifyLetter = clarifyLetter;
            NeedSignType = ObjectionClarifyController.Instance.GetBidDocumentClairfyNeedSign();
        }

        /// <summary>
        /// The reply letter made from the clarification template (FrmInformationFillIn) is the clarification file, and
        /// the answer alone (without the bidder's details) its attachment.
        /// </summary>
        public CtrlSubmitClarify(ClarifyLetter clarifyLetter, string pdfFile, string pdfAnswer = "") : this(clarifyLetter)
        {
            // The paths are only stored here; Init imports them, and the answer file is imported
            // only when pdfFile is non-empty.
            _pdfFile = pdfFile;
            _pdfAnswer = pdfAnswer;
        }

        private string _pdfFile = "";
        private string _pdfAnswer = "";

        /// <summary>
        /// Steps run in order: button visibility, translated texts, the deadline countdown, the
        /// no-data panel, preloaded files, and the tip banner.
        /// </summary>
        public void Init()
        {
            //UI初始化
            this.InitButtonStyle();

            //初始化登录框文字语言
            if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
            {
                this.InitializeLanguage();
            }

            //通过截止时间倒计时
            if (!string.IsNullOrEmpty(_clarifyLetter.ReplyEndTime))
            {
                // Convert.ToDateTime throws on a ReplyEndTime it cannot parse, and nothing in Init
                // catches it.
                this.StartCountDown(Convert.ToDateTime(_clarifyLetter.ReplyEndTime));
                // Substring drops the last three characters, so a value ending in ":ss" seconds is
                // shown to the minute. A string shorter than three characters makes Substring
                // throw.
                lblEndTime.Text = Consts.GetLangHelperInstance().GetValueByKey("kuohaojiezhi","( 截止：") + _clarifyLetter.ReplyEndTime.Substring(0, _clarifyLetter.ReplyEndTime.Length - 3) + " )";
            }

            //暂无澄清
            pnlNoData.Location = new Point(pnlAttachments.Width + (pnlShowMain.Width - pnlNoData.Width) /2 , pnlOperation.Height + panelEx5.Height + (pnlShowMain.Height - pnlNoData.Height)/2 );
            // The location set just above centres the panel over the viewer area. With the
            // designer sizes, x = 200 + (855 - 296) / 2 = 479 and y = 40 + 40 + (599 - 81) / 2 =
            // 339, using integer division. BringToFront keeps it above pnlShowMain.
            pnlNoData.Visible = true;
            pnlNoData.BringToFront();
            // An answer attachment is only imported together with a main file; a lone _pdfAnswer
            // is ignored.
            if (!string.IsNullOrEmpty(_pdfFile))
            {
                ImportClarifyFile(_pdfFile);
                if (!string.IsNullOrEmpty(_pdfAnswer))
                {
                    ImportAttachment(_pdfAnswer);
                }
            }

            //提示语
            if (!string.IsNullOrEmpty(Consts.Instance.SubmitTipFuction()))
            {
                // The tip text replaces the designer's default warning and shows only when the
                // configuration returns one.
                pnlMessage.Visible = true;
                lblMessage.Text = Consts.Instance.SubmitTipFuction();
            }
            else
            {
                pnlMessage.Visible = false;
            }
        }

        /// <summary>
        /// 设置界面按钮的显示/隐藏
        /// </summary>
        private void InitButtonStyle()
        {
            // The personal-manager and mark types hide both signing buttons. Contract and tender
            // decide each button from the configuration. Any other value leaves both as the
            // designer set them, which is visible.
            switch (NeedSignType)
            {
                case (WELRITEC.PDFSignModels.NeedSignType)NeedSignTypeEnum.NeedPersonManagerSign:
                case (WELRITEC.PDFSignModels.NeedSignType)NeedSignTypeEnum.NeedSignWithMark:
                    lblCASign.Visible = false;
                    lblSignature.Visible = false;
                    break;
                case (WELRITEC.PDFSignModels.NeedSignType)NeedSignTypeEnum.NeedSignWithContract:
                case (WELRITEC.PDFSignModels.NeedSignType)NeedSignTypeEnum.NeedSignWithTender:
                    //检查是否有服务后证书解密的包，如果有则继续判断配置
                    bool hasServiceCertDec = WELRITEC.ProjectManagerCommonInfo.Common.Consts.tenderProjectPacks.PackInfoList.Find(x => x.BidDocumentDecryptionMethod == "01") != null;
                    // Only the CA button is set through ControlInvoke; the QR button below is set
                    // directly on the calling thread.
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        //判断配置（当配置中不允许使用硬件CA且有服务端证书解密的包，则不显示硬件CA）
                        if (!WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsIsAllowUseCAOnServiceCertDec() && hasServiceCertDec)
                        {
                            lblCASign.Visible = false;
                        }
                        else
                        {
                            lblCASign.Visible = true;
                        }
                    }));

                    // Showing or hiding the QR button fires lblSignature_VisibleChanged, which
                    // moves the CA button.
                    if (WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetHasQRCodeSign())
                    {
                        lblSignature.Visible = true;
                    }
                    else
                    {
                        lblSignature.Visible = false;
                    }
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// 初始化页面语言
        /// </summary>
        private void InitializeLanguage()
        {
            // Each text is looked up by key with the Chinese text as fallback. The width and
            // location tweaks make room for the translated strings.
            lblBack.Text = Consts.GetLangHelperInstance().GetValueByKey("fanhui","返回");
            lblBack.Width = 70;
            lblSignature.Text = Consts.GetLangHelperInstance().GetValueByKey("saomaqianzhang", "扫码签章  ");
            lblSubmit.Text = Consts.GetLangHelperInstance().GetValueByKey("tijiao","提交");
            lblTextGet.Text = Consts.GetLangHelperInstance().GetValueByKey("chengqingjiezhishengyu", "澄清截止剩余：");
            lblTextGet.Width = 93;
            lblTextDate.Text = Consts.GetLangHelperInstance().GetValueByKey("tian","天");
            lblTextHour.Text = Consts.GetLangHelperInstance().GetValueByKey("shi","时");
            lblTextMinute.Text = Consts.GetLangHelperInstance().GetValueByKey("fen","分");
            lblMyFile.Text = Consts.GetLangHelperInstance().GetValueByKey("wodechengqingwenjian","我的澄清文件");
            lblFile.Text = Consts.GetLangHelperInstance().GetValueByKey("chengqingwenjian","澄清文件");
            lblAddClarifyFile.Location = new Point(125, lblAddClarifyFile.Location.Y);
            lblAddClarifyFile.Text = Consts.GetLangHelperInstance().GetValueByKey("daoru","导入");
            lblAttaFile.Text = Consts.GetLangHelperInstance().GetValueByKey("fujian","附件");
            lblAddAttachment.TextAlign = ContentAlignment.MiddleCenter;
            lblAddAttachment.Text = Consts.GetLangHelperInstance().GetValueByKey("tianjiafujian","添加附件");
            lblDes.Text = Consts.GetLangHelperInstance().GetValueByKey("zhengzaishangchuanwenjian","正在上传文件...");
            lblLodingData.Text = Consts.GetLangHelperInstance().GetValueByKey("jiazaishujuzhong","加载数据中...");
            lblNoFile.Text = Consts.GetLangHelperInstance().GetValueByKey("ninhaimeiyoudaoruchengqingwenjian","您还没有导入澄清文件");
            lblNoFile.Location = new Point(75, lblNoFile.Location.Y);
            lblImport.Text = Consts.GetLangHelperInstance().GetValueByKey("lijidaoru","立即导入");
            lblCASign.Text = Consts.GetLangHelperInstance().GetValueByKey("yingjiancagaizhang", "硬件CA盖章  ");
        }

        /// <summary>
        /// Ticks every 1000 ms, and each tick calls ShowCountdownTime with the remaining span.
        /// </summary>
        public void StartCountDown(DateTime deadlineTime)
        {
            var countdown = new CountdownTimeController();
            countdown.CountdownTime += new WELRITEC.CountdownTime.Controller.CountdownTimeController.CountdownTimeHandle(ShowCountdownTime);
            countdown.StartCountDown(deadlineTime, 1000);
            // The countdown ends with this control.
            Disposed += (s, e) => countdown.StopCountDown();
        }

        /// <summary>
        /// Components that go negative after the deadline show as "00". A span of 2 days 5 hours 3
        /// minutes shows "02", "05", "03". PadLeft never truncates, so 120 days shows "120", and
        /// seconds are not shown at all.
        /// </summary>
        private void ShowCountdownTime(TimeSpan ts)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                lblDate.Text = ts.Days < 0 ? "00" : ts.Days.ToString().PadLeft(2, '0');
                lblHour.Text = ts.Hours < 0 ? "00" : ts.Hours.ToString().PadLeft(2, '0');
                lblMinute.Text = ts.Minutes < 0 ? "00" : ts.Minutes.ToString().PadLeft(2, '0');
            }));

        }

        /// <summary>
        /// PDFShow then refers to the newest viewer, which fills pnlShowMain.
        /// </summary>
        private void InitializePDF()
        {
            PDFShow = new WELRITEC.PDFSignatureLibrary.CtrlPDFSignature();
            PDFShow.Dock = DockStyle.Fill;
            pnlShowMain.Controls.Add(PDFShow);
        }

        /// <summary>
        /// Multiselect is on, but only FileName, the first selected file, is imported.
        /// </summary>
        private void lblAddClarifyFile_Click(object sender, EventArgs e)
        {
            string filePath = "";
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            openFileDialog.Title = Consts.GetLangHelperInstance().GetValueByKey("qingxuanzefujian","请选择附件");
            openFileDialog.Filter = Consts.GetLangHelperInstance().GetValueByKey("pdfwenjianleixing","pdf文件|*.pdf");
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                filePath = openFileDialog.FileName;                
                ImportClarifyFile(filePath);
            }
        }

        /// <summary>
        /// Copies the chosen PDF into the save folder under a new GUID name, keeping the original
        /// extension. The GUID doubles as the file's Id, while Name keeps the original file name.
        /// pathSave is joined by plain concatenation, so it must end with a separator.
        /// </summary>
        private void ImportClarifyFile(string filePath)
        {
            {
                string pathSave = Consts.Instance.GetFileSavePath();
                string fileName = Guid.NewGuid().ToString("N");
                string fullFileName = pathSave +  fileName + Path.GetExtension(filePath);
                // The overwrite flag is set, but a fresh GUID name rarely collides. An IO failure
                // here propagates to the caller, since neither the click handler nor Init catches
                // it.
                File.Copy(filePath, fullFileName, true);
                _attachmentMainFile.FullFileName = fullFileName;
                _attachmentMainFile.Name = Path.GetFileName(filePath);
                _attachmentMainFile.Id = Path.GetFileNameWithoutExtension(fullFileName);
                _attachmentMainFile.Ext = Path.GetExtension(fullFileName);
                // Status and FileType are written into the XML index; FileType "00" marks the main
                // file and "01" marks attachments.
                _attachmentMainFile.Status = "01";
                _attachmentMainFile.FileType = "00";
                // The no-data panel is hidden before the viewer is added, so the viewer is not
                // drawn under it. The viewer then loads the copy, not the user's original file.
                pnlNoData.Visible = false;
                InitializePDF();
                PDFShow.LoadPDFFile(fullFileName);
            }
        }

        /// <summary>
        /// Delegates to the same dialog as the side-panel import link.
        /// </summary>
        private void lblImport_Click(object sender, EventArgs e)
        {
            lblAddClarifyFile_Click(lblAddClarifyFile, new EventArgs());
        }

        /// <summary>
        /// Same flow as the clarification import, except that any file type is accepted.
        /// </summary>
        private void lblAddAttachment_Click(object sender, EventArgs e)
        {
            string filePath = "";
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            openFileDialog.Title = Consts.GetLangHelperInstance().GetValueByKey("qingxuanzefujian","请选择附件");
            openFileDialog.Filter = Consts.GetLangHelperInstance().GetValueByKey("suoyouwenjianleixing","所有文件(*.*)|*.*");
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                filePath = openFileDialog.FileName;
                ImportAttachment(filePath);
            }
        }

        /// <summary>
        /// Uses the same GUID copy scheme as ImportClarifyFile. Each attachment becomes a
        /// CtrlAddAttachment inside pnlAttachment, and UpAttachment later reads them back through
        /// their _att field.
        /// </summary>
        private void ImportAttachment(string filePath)
        {
            {
                string pathSave = Consts.Instance.GetFileSavePath();
                string fileName = Guid.NewGuid().ToString("N");
                string fullFileName = pathSave + fileName + Path.GetExtension(filePath);
                File.Copy(filePath, fullFileName, true);

                WELRITEC.Attachment.CtrlAddAttachment ctrl = new WELRITEC.Attachment.CtrlAddAttachment();
                AttachmentFile att = new AttachmentFile();
                att.FullFileName = fullFileName;
                att.Name = Path.GetFileName(filePath);
                att.Id = Path.GetFileNameWithoutExtension(fullFileName);
                att.Ext = Path.GetExtension(fullFileName);
                att.Status = "01";
                att.FileType = "01";
                ctrl.Init(att, "00", "00");
                ctrl.Dock = DockStyle.Top;
                pnlAttachment.Controls.Add(ctrl);
            }
        }

        /// <summary>
        /// Checks run on the UI thread, and the server and upload work then moves to a background
        /// thread.
        /// </summary>
        private void lblSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                #region 检查澄清文件及签章
                // Checks that a file was imported and that its copy still exists on disk.
                if (string.IsNullOrEmpty(_attachmentMainFile.FullFileName))
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("qingdaoruchengqingwenjian","请导入澄清文件！"), MessageBoxButtons.OK);
                    return;
                }
                else
                {
                    if (!File.Exists(_attachmentMainFile.FullFileName))
                    {
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("daorudechengqingwuxiao","导入的澄清无效！"), MessageBoxButtons.OK);
                        return;
                    }
                }

                switch (NeedSignType)
                {
                    case (WELRITEC.PDFSignModels.NeedSignType)NeedSignTypeEnum.NeedSignWithTender:
                    case (WELRITEC.PDFSignModels.NeedSignType)NeedSignTypeEnum.NeedSignWithMark:
                        // Tender and mark types need at least one seal on the PDF. The check is
                        // skipped when PDFShow is null.
                        if (PDFShow != null && PDFShow.GetSignatureCount() == 0)
                        {
                            CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("qingxiangaizhangzaitijiao","请先签章再提交"), MessageBoxButtons.OK);
                            return;
                        }
                        break;
                    case (WELRITEC.PDFSignModels.NeedSignType)NeedSignTypeEnum.NeedSignWithContract:
                        break;
                    case (WELRITEC.PDFSignModels.NeedSignType)NeedSignTypeEnum.NeedPersonManagerSign:
                        break;
                    case (WELRITEC.PDFSignModels.NeedSignType)NeedSignTypeEnum.NoSign:
                        //签章类型为无需求，直接提交
                        break;
                    default:
                        break;
                }
                #endregion
                // The controls stay disabled until the worker ends: it enables them again on failure.
                SetEnabled(false);
                // Moves the loading panel from the root panel into the viewer area.
                pnlFormLoading.Parent = pnlShowMain;
                pnlShowMain.Controls.Add(pnlFormLoading);
                // A background thread keeps the UI responsive during the apply call and zipping,
                // and IsBackground keeps it from holding the process open.
                Thread th = new Thread(ApplySubmit);
                th.IsBackground = true;
                th.Start();
            }
            catch (System.Exception ex)
            {
                // Only failures in the synchronous part land here; exceptions inside ApplySubmit
                // are not caught by this handler.
                LogHelper.WriteLog(ex.Message, ex);
                SetEnabled(true);
            }
        }

        /// <summary>
        /// Visits only this control's direct children; in WinForms a disabled parent also disables
        /// every nested control. Each change goes through ControlInvoke, so worker threads can call
        /// it too.
        /// </summary>
        private void SetEnabled(bool enabled)
        {
            foreach (Control control in this.Controls)
            {
                if (control.Name == "panelBidLoading" || control.Name == "lblRemainingTime" || control.Name == "lblSpeed" || control.Name == "lblFileSize" || control.Name == "lblDes")
                    continue;
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    control.Enabled = enabled;
                }));
            }
        }

        /// <summary>
        /// Runs on the worker thread started by lblSubmit_Click. Clearing the list first keeps a
        /// repeated submit from carrying over earlier entries.
        /// </summary>
        private void ApplySubmit()
        {
            _attachmentFileList.Clear();
            string result = "";
            MessageInfo mReponse = new MessageInfo();
            
            // Returns the relation id and fills result and mReponse by ref with the server's
            // reply.
            _relationId = ObjectionClarifyController.Instance.Apply(Consts._tenderProjectPacks.TenderNoNumber, "", _clarifyLetter.Id,
                                                                    Consts.ApplyType.ApplyBidClarify, 
                                                                    ref result, 
                                                                    ref mReponse);
            if (!string.IsNullOrEmpty(_relationId))
            {
                //申请成功后不能关闭窗口，因为关闭窗口后就不容易跳转出去了
                this.Invoke(new MethodInvoker(()=> {
                    // Invoke blocks until the UI shows the progress panel, and UpAttachment then
                    // continues on the worker thread. Centring with the designer sizes gives ((855
                    // - 547) / 2, (599 - 126) / 2) = (154, 236).
                    panelBidLoading.Visible = true;
                    panelBidLoading.BringToFront();
                    panelBidLoading.Location = new Point((pnlShowMain.Width - panelBidLoading.Width) / 2, (pnlShowMain.Height - panelBidLoading.Height) / 2);
                }));
                UpAttachment();
            }
            else
            {
                // The server's own text is kept only for its own failure (Error). Every other code
                // shows the generic failure text.
                if (mReponse.MessageCode != MessageCodeStatus.Error)
                {
                    mReponse.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("shenqingtijiaotoubiaowenjianchengqingshibai","申请提交投标文件澄清失败");
                }
                // The failure path re-enables the controls, shows the server message, and logs the
                // raw result.
                SetEnabled(true);

                CtrlNetWarn.NewInstance(this, mReponse, false, null);
                panelBidLoading.Visible = false;
                LogHelper.WriteLog("申请提交投标文件澄清失败:" + result);
            }            
        }

        /// <summary>
        /// Collects the attachments and the main file, writes an XML index, zips everything to one
        /// temp file, and starts the upload. The outcome arrives later through the transfer events.
        /// </summary>
        private void UpAttachment()
        {
            string tempFileSavePath = Path.GetTempPath();
            // The zip has a fixed name in the temp folder, so each submit overwrites the previous
            // zip.
            string zipFileSavePath = Path.Combine(tempFileSavePath, "bidClarificationFileFile.zip");
            zipFP = zipFileSavePath;

            // If the temp folder is missing, the method returns without uploading anything.
            if (Directory.Exists(tempFileSavePath))
            {
                //获得附件列表
                foreach (Control ct in pnlAttachment.Controls)
                {
                    // The type is matched exactly, so only controls created by ImportAttachment
                    // are counted, and entries with a null _att are skipped.
                    if (ct.GetType() == typeof(WELRITEC.Attachment.CtrlAddAttachment))
                    {
                        var ca = (WELRITEC.Attachment.CtrlAddAttachment)ct;
                        if (ca._att != null)
                        {
                            _attachmentFileList.Add(ca._att);
                        }
                    }
                }
                //加入澄清主文件
                _attachmentFileList.Add(_attachmentMainFile);

                //生成索引文件                               
                string indexFile = Path.Combine(tempFileSavePath, "AttachmentFileIndex.xml");
                // The index is written before its own entry joins the list. It lists the
                // attachments in control order and then the main file, under the root name
                // "attachmentFileList".
                XmlSerializerHelper.SerializerToFile<List<AttachmentFile>>(_attachmentFileList, "attachmentFileList", indexFile);
                AttachmentFile attIndex = new AttachmentFile();
                attIndex.FullFileName = indexFile;
                // The index entry has only FullFileName set and is added after serialization, so
                // it goes into the zip but not into its own listing.
                _attachmentFileList.Add(attIndex);
                List<string> listFiles = new List<string>();
                foreach (AttachmentFile att in _attachmentFileList)
                {
                    listFiles.Add(att.FullFileName);
                }
                //压缩所有文件
                ZipFile zipFile = new ZipFile();
                // ZipFiles receives full paths. On failure the user sees the upload failure
                // message and the controls are re-enabled.
                bool isZiped = zipFile.ZipFiles(listFiles, zipFileSavePath);
                if (!isZiped)
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("shangchuanwenjianshibai","上传文件失败！"), MessageBoxButtons.OK);
                    LogHelper.WriteLog("上传文件失败，文件压缩失败");
                    SetEnabled(true);
                    return;
                }
                //上传压缩文件开始

                LogHelper.WriteLog("上传文件路径：" + zipFileSavePath);

                IUploadFile FileUpload = null;
                WELRITEC.ProjectManagerCommonInfo.Model.UploadFileInfo uploadFileInfo = new WELRITEC.ProjectManagerCommonInfo.Model.UploadFileInfo();
                // The fields below are set on the value taken from Consts._UploadFileInfo; the
                // instance created on the line above is discarded.
                uploadFileInfo = Consts._UploadFileInfo;
                uploadFileInfo.FileRelationId = _relationId;
                // Gives "zip" without the leading dot.
                uploadFileInfo.FileExt = Path.GetExtension(zipFileSavePath).Replace(".", "");
                uploadFileInfo.FileType = "bidClarificationReceiptFile";
                uploadFileInfo.StageIds = _clarifyLetter.StageId;
                uploadFileInfo.FullFileName = zipFileSavePath;
                // The four handlers are attached before UploadFile is called, so the transfer's
                // events reach this control.
                FileUpload = WELRITEC.ProjectManagerCommonInfo.Controller.UploadFileController.Instance.UploadClarifyFiles(uploadFileInfo);
                FileUpload.FileTransferException += new Comm.Library.FileTransferV3.FileTransferException(FileUpload_FileTransferException);
                FileUpload.FileTranOver += new Comm.Library.FileTransferV3.FileTranOver(FileUpload_FileTranOver);
                FileUpload.OnTimeChanged += new OnTimeChangedEventHandler(FileUpload_OnTimeChanged);
                FileUpload.ProgressChanged += new ProgressChangedEventHandler(uploadFile_ProgressChanged);
                FileUpload.UploadFile();
            }
        }

        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer with ties to even, so 99.5 gives 100 and
        /// 100.5 also gives 100. A value outside the bar's 0 to 100 range throws, and the catch
        /// re-enables the controls.
        /// </summary>
        private void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    progressBar.Visible = true;
                    progressBar.Value = Convert.ToInt32(progressPercentage);
                }
                catch (Exception ex)
                {
                    SetEnabled(true);
                    LogHelper.WriteLog(ex.Message);
                }
            }));

        }

        private string zipFP = "";
        /// <summary>
        /// Runs on the UI thread: it resets the progress bar and hides the panel, then asks the
        /// server to mark the clarification complete for this letter and relation id. On success it
        /// shows a message and raises UploadOver. Otherwise it only re-enables the controls, with
        /// no message.
        /// </summary>
        private void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            string message = "";
            try
            {
                this.Invoke(new MethodInvoker(() => {
                    progressBar.Value = 0;
                    panelBidLoading.Visible = false;
                    string ecn = "";
                    MessageInfo comp = new MessageInfo();
                    // The completion call is blocking and runs inside Invoke, so the UI waits for
                    // the server reply.
                    bool Complete = ProjectController.Instance.ClarificationSupplierComplete(_clarifyLetter.Id, _relationId, ref ecn, ref comp);
                    if (Complete)
                    {
                        WELRITEC.FrmMessageBox.FrmMessage.Show(Consts.GetLangHelperInstance().GetValueByKey("tijiaochenggong","提交成功"));
                        if (UploadOver != null)
                        {
                            // "01": the clarification is sent, and the window holding this panel closes.
                            UploadOver("01");
                        }
                    }
                    else
                    {
                        SetEnabled(true);
                    }
                }));
            }
            catch (Exception ex)
            {
                SetEnabled(true);
                LogHelper.WriteLog(message + ex);
                return;
            }
            
        }

        /// <summary>
        /// Restores the UI and warns the user on the UI thread. It sets abort only after Invoke
        /// returns, which tells the transfer to stop.
        /// </summary>
        private void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker mi = new MethodInvoker(() =>
            {
                SetEnabled(true);
                progressBar.Value = 0;
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("shangchuantiwenfujianshibai", "上传提问附件失败"), MessageBoxButtons.OK);
                LogHelper.WriteLog("上传提问附件失败：" + exception.Message);
                panelBidLoading.Visible = false;
            });
            this.Invoke(mi);
            abort = true;
        }

        /// <summary>
        /// The size texts are formatted before switching threads. Remaining time is computed only
        /// when speed &gt; 0, which avoids dividing by zero; a negative result is clamped to 0.
        /// Example: total 10,000,000, transferred 4,000,000 and speed 500,000 give 12 s, shown as
        /// "12秒".
        /// </summary>
        private void FileUpload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            string size = FileUtil.GetFileSizeString((long)totalBytes);
            string speedStr = FileUtil.GetFileSizeString((long)speed);
            this.Invoke(new MethodInvoker(() =>
            {
                lblFileSize.Text = Consts.GetLangHelperInstance().GetValueByKey("wenjiandaxiao","文件大小：") + size;
                lblSpeed.Text = string.Format(Consts.GetLangHelperInstance().GetValueByKey("shangchuansudumiao","上传速度：{0}/S"), speedStr);
                if (speed > 0)
                {
                    double remainingTime = (totalBytes - transBytes) / speed;
                    if (remainingTime < 0)
                    {
                        remainingTime = 0;
                    }
                    lblRemainingTime.Text = string.Format(Consts.GetLangHelperInstance().GetValueByKey("shengyushijian","剩余时间：") + ParseTimeSeconds(remainingTime));
                }
            }));
        }

        /// <summary>
        /// 秒转换成天、小时、分、秒的文字
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public string ParseTimeSeconds(double t)
        {
            string time = "";
            if (t >= 86400)
            {
                int day = (int)(t / 86400);
                int hour = (int)((t % 86400) / 3600);
                int minute = (int)((t % 86400) % 3600 / 60);
                int second = (int)((t % 86400) % 3600 % 60);
                time = day.ToString() + Consts.GetLangHelperInstance().GetValueByKey("tian","天") + hour.ToString() + Consts.GetLangHelperInstance().GetValueByKey("xiaoshi","小时")
                    + minute.ToString() + Consts.GetLangHelperInstance().GetValueByKey("fen","分") + second.ToString() + Consts.GetLangHelperInstance().GetValueByKey("miao","秒");
            }
            else if (t >= 3600)
            {
                int hour = (int)(t / 3600);
                int minute = (int)((t % 3600) / 60);
                int second = (int)((t % 3600) % 60);
                time = hour.ToString() + Consts.GetLangHelperInstance().GetValueByKey("xiaoshi","小时") + minute.ToString() + Consts.GetLangHelperInstance().GetValueByKey("fen","分") + second.ToString() + Consts.GetLangHelperInstance().GetValueByKey("miao","秒");
            }
            else if (t >= 60)
            {
                int minute = (int)(t / 60);
                int second = (int)(t % 60);
                time = minute.ToString() + Consts.GetLangHelperInstance().GetValueByKey("fen","分") + second.ToString() + Consts.GetLangHelperInstance().GetValueByKey("miao","秒");
            }
            else
            {
                int second = (int)t;
                time = second.ToString() + Consts.GetLangHelperInstance().GetValueByKey("miao","秒");
            }
            return time;
        }

        /// <summary>
        /// Controls are disabled for the duration, and the finally block re-enables them even on
        /// the early returns. The messages here are fixed Chinese text rather than language-helper
        /// lookups.
        /// </summary>
        private void lblSignature_Click(object sender, EventArgs e)
        {
            try
            {
                SetEnabled(false);
                #region 添加签名
                if (string.IsNullOrEmpty(_attachmentMainFile.FullFileName))
                {
                    FrmMessageBox.FrmMessage.ShowModal("请导入澄清文件！");
                    return;
                }
                else
                {
                    if (!File.Exists(_attachmentMainFile.FullFileName))
                    {
                        FrmMessageBox.FrmMessage.ShowModal("导入的澄清无效！");
                        return;
                    }
                }
                //在PDF上添加签章
                if (PDFShow != null)
                {
                    // Sealing is handled by the viewer. The seal count that lblSubmit_Click checks
                    // comes from the same viewer.
                    PDFShow.AddSealByQRCode();
                }
                else
                {
                    FrmMessageBox.FrmMessage.ShowModal("签章控件加载失败！");
                }
                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("签章时异常AddSeal：", ex);
            }
            finally
            {
                SetEnabled(true);
            }
        }        

        /// <summary>
        /// Drops the PDF and resets the main file, so a later import starts fresh. The attachment
        /// controls in pnlAttachment are kept.
        /// </summary>
        private void lblBack_Click(object sender, EventArgs e)
        {
            //先清空PDF
            ClosePdfCtrl();
            this.Visible = false;
            _attachmentMainFile = new AttachmentFile();
            PDFShow = null;
            if (Back != null)
            {
                Back(lblBack, new EventArgs());
            }
        }

        /// <summary>
        /// Unlike QR signing, this handler neither disables controls nor checks the main file.
        /// Failures are only logged.
        /// </summary>
        private void lblCASign_Click(object sender, EventArgs e)
        {
            if (PDFShow != null)
            {
                try
                {
                    PDFShow.AddSealByCA();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("签章时异常AddSeal：", ex);
                }
            }
            else
            {
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("qianzhangkongjianjiazaishibai","签章控件加载失败！"), MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Sets the CA button's X to the reference label's X minus 6 minus the CA button's width.
        /// The reference is the QR button when it is visible, otherwise the submit button.
        /// </summary>
        private void lblSignature_VisibleChanged(object sender, EventArgs e)
        {
            if (lblSignature.Visible)
            {
                lblCASign.Location = new Point(lblSignature.Location.X - 6 - lblCASign.Width, lblCASign.Location.Y);
            }
            else
            {
                lblCASign.Location = new Point(lblSubmit.Location.X - 6 - lblCASign.Width, lblCASign.Location.Y);
            }
        }

        /// <summary>
        /// Clears every control in pnlShowMain, including the loading panel if submit moved it
        /// there, and then disposes the viewer. PDFShow itself is not nulled here; lblBack_Click
        /// does that.
        /// </summary>
        public void ClosePdfCtrl()
        {
            if (PDFShow != null)
            {
                pnlShowMain.Controls.Clear();
                PDFShow.Dispose();
            }
        }
    }
}
