/*
 * Builds a receipt PDF from the key/value pairs on a background thread, then shows it in a
 * CtrlSignShowPdf viewer while a centred loading panel is visible. When the viewer raises Submit,
 * the PDF is copied under a GUID name into the temp folder and an index XML is written beside it.
 * A worker thread then registers the application with the server and, only if that returns a
 * relation id, zips both files and uploads the zip. Upload callbacks drive the progress panel;
 * when the transfer finishes, SentReceipt is called and the success or failure events are raised.
 */
using Aspose.Words;
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.AsposeHelper;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using Comm.Library.SystemUtils;
using Comm.Library.XML;
using Comm.Library.Zip;
using WELRITEC.AttachmentModels;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.PDFAndSign;
using WELRITEC.PDFSignModels;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectManagerCommonInfo.Model;
using WELRITEC.QueryClarifyForPM.Common;
using WELRITEC.QueryClarifyForPM.Controllers;
using WELRITEC.QueryClarifyForPM.Views.Controls.ClarifyControls;
using WELRITEC.QueryClarifyService.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using LogHelper = Comm.Library.Log.LogHelper;
using FormController = WELRITEC.FormBase.Controller.FormController;
using ProgressChangedEventHandler = Comm.Library.FileTransferV3.ProgressChangedEventHandler;

namespace WELRITEC.QueryClarifyForPM.Views.Controls.ClarifyControls
{
    public partial class CtrlSendClarifyReceipt : UserControl
    {
        /// <summary>
        /// 问题澄清补遗
        /// </summary>
        private ClarifyAddendum _clarifyAddendum;
        /// <summary>
        /// Key/value pairs written as a table into the receipt; the PDF thread is started only when
        /// this is non-null and has at least one entry.
        /// </summary>
        private Dictionary<string, string> _dcValue;
        /// <summary>
        /// Relation id returned by Apply in ApplySubmit; an empty value means the application
        /// failed, otherwise it is sent as FileRelationId with the zip and passed to SentReceipt.
        /// </summary>
        private string _relationId = "";
        /// <summary>
        /// Files to be zipped: the copied PDF, then the index XML entry; it is cleared at the start
        /// of each submit.
        /// </summary>
        private List<AttachmentFile> _attachmentFileList = new List<AttachmentFile>();
        /// <summary>
        /// Set only by CreatePdf after a successful save, and read both when the viewer is built
        /// and when the receipt is submitted.
        /// </summary>
        private string pdfFilePath;
        /// <summary>
        /// Read once in the constructor and passed unchanged to the viewer's Init.
        /// </summary>
        private NeedSignType needSign;
        /// <summary>
        /// Created only when the generated PDF exists on disk; ClosePDFFile disposes it.
        /// </summary>
        CtrlSignShowPdf ctrlSignShowPdf;

        public delegate void Delback();
        public delegate void RefreshData(string symbol);

        /// <summary>
        /// Raised after the back label is clicked and the viewer has been disposed.
        /// </summary>
        public event Delback DelbackEvent;
        /// <summary>
        /// Raised on the UI thread when Apply returns no relation id or SentReceipt returns false.
        /// </summary>
        public event Delback DelFailureEvent;
        /// <summary>
        /// Raised when SentReceipt succeeds, just before RefreshLookClarify.
        /// </summary>
        public event Delback DelSendSucessEvent;
        /// <summary>
        /// Raised on success with the literal "01", the same status code passed to Apply and
        /// SentReceipt.
        /// </summary>
        public event RefreshData RefreshLookClarify;
        public CtrlSendClarifyReceipt(Dictionary<string, string> dcValue, ClarifyAddendum clarifyAddendum)
        {
            InitializeComponent();
            _dcValue = dcValue;
            _clarifyAddendum = clarifyAddendum;
            needSign = ObjectionClarifyController.Instance.GetClarifyReceiptNeedSign();
        }

        /// <summary>
        /// The index XML is serialized while the list holds only the PDF entry, so the index lists
        /// just the PDF; the index file's own entry is appended afterwards only so it is zipped
        /// too. With a GUID such as g, the copy is named g.pdf, Id is g (32 hex digits from format
        /// "N") and Ext is "pdf".
        /// </summary>
        private void CtrlSignShowPdf_Submit()
        {
            try
            {
                // Clearing keeps copies from an earlier submit out of both the index and the zip.
                _attachmentFileList.Clear();
                var attTempPath = Path.GetTempPath();
                string strGuid = Guid.NewGuid().ToString("N");
                // Plain concatenation works because Path.GetTempPath returns a path ending in a
                // directory separator.
                string filePath = attTempPath + strGuid + Path.GetExtension(pdfFilePath);
                File.Copy(pdfFilePath, filePath, true);

                AttachmentFile aFile = new AttachmentFile();
                aFile.FileType = "00";
                aFile.Status= "01";
                aFile.Name = Path.GetFileName(filePath);
                aFile.Id = Path.GetFileNameWithoutExtension(filePath);
                aFile.Ext = Path.GetExtension(filePath).Replace(".", "");
                aFile.FullFileName = filePath;
                _attachmentFileList.Add(aFile);
                //在文件处理路径下做一个文件索引XML文件
                string attachmentFileIndexXml = Path.Combine(attTempPath, "AttachmentFileIndex.xml");
                XmlSerializerHelper.SerializerToFile(_attachmentFileList, "attachmentFileList", attachmentFileIndexXml);
                AttachmentFile aFile1 = new AttachmentFile();
                aFile1.FullFileName = attachmentFileIndexXml;
                _attachmentFileList.Add(aFile1);
                // Apply and the upload run off the UI thread; ApplySubmit marshals its UI work
                // back with Invoke.
                Thread thread = new Thread(ApplySubmit);
                thread.IsBackground = true;
                thread.Start();
            }
            catch (Exception ex)
            {
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("CtrlSendClarifyReceipt_msg4", "数据生成失败"), MessageBoxButtons.OK);
                LogHelper.WriteLog("提交问题失败", ex);
            }

        }

        /// <summary>
        /// The loading panel is shown first; PDF generation then runs on a background thread so the
        /// UI stays responsive.
        /// </summary>
        private void CtrlSendClarifyReceipt_Load(object sender, EventArgs e)
        {
            FormLoading();
            if (_dcValue != null && _dcValue.Count > 0)
            {
                Thread thread = new Thread(ProcessDataPDF);
                thread.IsBackground = true;
                thread.Start();
            }
        }
        /// <summary>
        /// 加载PDF文件
        /// </summary>
        private void ProcessDataPDF()
        {
            // Runs on a worker thread: CreatePdf runs here, and all viewer construction is
            // marshalled through FormController.Instance.ControlInvoke.
            try
            {
                var blCreate = CreatePdf();
                // On failure the message is shown and the method returns, but the finally block
                // still hides the loading panel.
                if (!blCreate)
                {
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("CtrlSendClarifyReceipt_msg1", "生成文件失败！"), MessageBoxButtons.OK);
                    }));
                    return;
                }
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    // A saved path can still be missing on disk; in that case only the loading
                    // panel is hidden and no viewer is created.
                    if (!System.IO.File.Exists(pdfFilePath))
                    {
                        pnlFormLoading.Visible = false;
                    }
                    else
                    {
                        ctrlSignShowPdf = new CtrlSignShowPdf();
                        ctrlSignShowPdf.Dock = DockStyle.Fill;
                        ctrlSignShowPdf.BringToFront();
                        // Init gets the file before Submit is wired up; the back label is then
                        // handed to the viewer's AddTitleContrl before the viewer is added to
                        // pnlMain.
                        ctrlSignShowPdf.Init(pdfFilePath, needSign);
                        /*******提交*************/
                        ctrlSignShowPdf.Submit += CtrlSignShowPdf_Submit;
                        ctrlSignShowPdf.AddTitleContrl(lblBack, 1);
                        pnlMain.Controls.Add(ctrlSignShowPdf);
                    }
                }));
            }
            catch (Exception)
            {
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("shengchenghuizhishibai", "生成回执失败！"), MessageBoxButtons.OK);
            }
            finally
            {
                // Runs on every path, including the early return after a generation failure.
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() => pnlFormLoading.Visible = false));
            }
        }

        /// <summary>
        /// 关闭文件流
        /// </summary>
        public void ClosePDFFile()
        {
            // Releases the viewer, which holds the displayed PDF; lblBack_Click calls this before
            // raising DelbackEvent.
            ctrlSignShowPdf.Dispose();
        }

        #region 加载中
        private void FormLoading()
        {
            // Before the handle exists Invoke cannot be used, so nothing is shown in that case.
            if (this.IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    pnlFormLoading.Visible = true;
                    pnlFormLoading.BringToFront();
                    // Centres the panel in pnlMain with integer division: with a 1050x690 pnlMain
                    // and a 205x48 panel, the location becomes (422, 321).
                    pnlFormLoading.Location = new Point((pnlMain.Width - pnlFormLoading.Width) / 2, (pnlMain.Height - pnlFormLoading.Height) / 2);
                }));
            }
        }
        #endregion

        /// <summary>
        /// Checks the Aspose licence first, then builds a document, adds the dictionary as a table
        /// when it has entries, and saves it. Because the target ends in ".pdf", Aspose.Words
        /// writes PDF format. The file name is fixed, so each call overwrites the previous receipt.
        /// Returns false on licence failure or any exception, and logs only in the exception case.
        /// </summary>
        public bool CreatePdf()
        {
            try
            {
                if (!AsposeHelper.AuthorizationLicense())
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("CtrlSendClarifyReceipt_msg2", "Asopse证书加载失败"), MessageBoxButtons.OK);
                    return false;
                }
                string error = "";
                var doc = AsposeHelper.CreateDocument(out error);
                DocumentBuilder builder = new DocumentBuilder(doc);
                if (_dcValue != null && _dcValue.Count>0)
                {
                    AsposeHelper.InsertTableToDoc(doc, builder, _dcValue);
                }

      
                //生成文件保存路径
                string filePath = GetFileSavePath() + "SendTheReceipt.pdf";
                doc.Save(filePath);
                this.pdfFilePath = filePath;
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("生成回执PDF失败", ex);
                return false;
            }
            
        }
        public string GetFileSavePath()
        {
            // Returns the configured path, creating the directory when it is missing; if creation
            // throws, the failure is logged and "" is returned.
            string uploadFilePath = Consts.Instance.GetFileSavePath();
            if (!Directory.Exists(uploadFilePath))
            {
                try
                {
                    Directory.CreateDirectory(uploadFilePath);
                    return uploadFilePath;
                }
                catch
                {
                    Comm.Library.Log.LogHelper.WriteLog("创建路径失败");
                    return "";
                }

            }
            else
                return uploadFilePath;

        }
        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblBack_Click(object sender, EventArgs e)
        {
            ClosePDFFile();
            DelbackEvent?.Invoke();
        }

        /// <summary>
        /// 提交回执
        /// </summary>
        private void ApplySubmit()
        {
            var errpr = "";
            var messageInfo = new MessageInfo();
            this._relationId = ObjectionClarifyController.Instance.Apply(Consts._tenderProjectPacks.TenderNoNumber, _clarifyAddendum.Id, "01", WELRITEC.QueryClarifyForPM.Common.Consts.ApplyType.ApplyReceipt, ref errpr, ref messageInfo);
            if (!string.IsNullOrEmpty(this._relationId))
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    panelBidLoading.Visible = true;
                    panelBidLoading.BringToFront();
                    // Centres only horizontally and keeps the designer Y: (1050 - 547) / 2 gives
                    // 251, with Y staying at 262.
                    panelBidLoading.Location = new Point((pnlMain.Width - panelBidLoading.Width) / 2, panelBidLoading.Location.Y);
                }));
                // Relies on _relationId having just been set, because UpAttachment sends it as
                // FileRelationId.
                this.UpAttachment();
            }
            else
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("CtrlSendClarifyReceipt_msg5", "申请提交问题失败!" + messageInfo.MessageDesc), MessageBoxButtons.OK);
                    CtrlNetWarn.NewInstance(this, messageInfo, false);
                    this.panelBidLoading.Visible = false;
                    if (this.DelFailureEvent != null)
                    {
                        this.DelFailureEvent();
                    }
                }));
                Comm.Library.Log.LogHelper.WriteLog("申请提交问题失败:" + errpr);
            }
        }
        /// <summary>
        /// 上传压缩文件
        /// </summary>
        private void UpAttachment()
        {
            // Zips every FullFileName in _attachmentFileList into a fixed temp zip, deleting any
            // old zip first so it is rebuilt from scratch. If zipping succeeds, an upload is
            // configured on the object taken from Consts._UploadFileInfo and started.
            var tempDic = System.IO.Path.GetTempPath();
            var zipFile = Path.Combine(tempDic, "clarificationSendReceiptFile.zip");
            if (Directory.Exists(tempDic))
            {
                //文件的压缩
                if (System.IO.File.Exists(zipFile))
                {
                    File.Delete(zipFile);
                }
                List<string> listFiles = new List<string>();
                foreach (var file in _attachmentFileList)
                {
                    listFiles.Add(file.FullFileName);
                }
                ZipFile zipf = new ZipFile();
                bool zipRes = zipf.ZipFiles(listFiles, zipFile);
                if (!zipRes)
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("shangchuanwenjianshibai", "上传文件失败！"), MessageBoxButtons.OK);
                    LogHelper.WriteLog("上传文件失败，文件压缩失败");
                    return;
                }
                else
                {
                    IUploadFile fileUpload = null;

                    UploadFileInfo sendFileInfo = new UploadFileInfo();
                    sendFileInfo = Consts._UploadFileInfo;
                    sendFileInfo.StageIds = this._clarifyAddendum.StageIds;
                    sendFileInfo.FileRelationId = this._relationId;
                    sendFileInfo.FileExt = Path.GetExtension(zipFile).Replace(".", "");
                    sendFileInfo.FullFileName = zipFile;
                    sendFileInfo.FileType = "clarificationReceiptFile";
                    fileUpload = UploadFileController.Instance.UploadClarifyFiles(sendFileInfo);

                    // All handlers are attached before UploadFile is called, so no transfer event
                    // can arrive unhandled.
                    fileUpload.FileTransferException += new FileTransferException(FileUpload_FileTransferException);
                    fileUpload.FileTranOver += new FileTranOver(this.FileUpload_FileTranOver);
                    fileUpload.OnTimeChanged += new OnTimeChangedEventHandler(this.FileUpload_OnTimeChanged);
                    fileUpload.ProgressChanged += new ProgressChangedEventHandler(this.uploadFile_ProgressChanged);
                    fileUpload.UploadFile();
                }
            }
        }
        private void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            MethodInvoker pdb = new MethodInvoker(() =>
            {
                // The bar only moves forward. With Value 40, a report of 37.5 is ignored, while
                // 41.6 becomes 42 because Convert.ToInt32 rounds to the nearest integer.
                if (progressPercentage > progressBar.Value)
                    progressBar.Value = Convert.ToInt32(progressPercentage);
            });
            this.Invoke(pdb);
        }

        /// <summary>
        /// Runs on the UI thread after the zip upload completes. It resets the progress panel, then
        /// calls SentReceipt with the addendum id, "01", the relation id and the stage ids to
        /// finish sending the receipt.
        /// </summary>
        private void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                progressBar.Value = 0;
                panelBidLoading.Visible = false;
                var exception = "";
                MessageInfo messageInfo = new MessageInfo();
                bool result = WELRITEC.QueryClarifyForPM.Controllers.ProjectController.Instance.SentReceipt(_clarifyAddendum.Id,"01", this._relationId,_clarifyAddendum.StageIds, ref exception, ref messageInfo);

                if (result)
                {
                    if (this.DelSendSucessEvent != null)
                    {
                        this.DelSendSucessEvent();
                    }
                    if (RefreshLookClarify != null)
                    {
                        this.RefreshLookClarify("01");
                    }
                }
                else
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("CtrlSendClarifyReceipt_msg6", "发送回执失败"), MessageBoxButtons.OK);
                    CtrlNetWarn.NewInstance(this, messageInfo, false);
                    this.panelBidLoading.Visible = false;
                    if (this.DelFailureEvent != null)
                    {
                        this.DelFailureEvent();
                    }
                    Comm.Library.Log.LogHelper.WriteLog("发送回执失败:" + exception);
                }
            }));
        }
        private void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker pdb = new MethodInvoker(() =>
            {
                progressBar.Value = 0;
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("CtrlSendClarifyReceipt_msg7", "上传提问附件失败"), MessageBoxButtons.OK);
                Comm.Library.Log.LogHelper.WriteLog("上传提问附件失败：" + exception.Message);
                panelBidLoading.Visible = false;
            });
            this.Invoke(pdb);
            abort = true;
        }

        private void FileUpload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            // Sizes are formatted on the calling thread; only the label updates are marshalled.
            string size = FileUtil.GetFileSizeString((long)totalBytes);
            string speedStr = FileUtil.GetFileSizeString((long)speed);
            this.Invoke(new MethodInvoker(() =>
            {
                string msg = Consts.GetLangHelperInstance().GetValueByKey("CtrlSendClarifyReceipt_lblFileSize", "文件大小：");
                this.lblFileSize.Text = msg + size;
                msg = Consts.GetLangHelperInstance().GetValueByKey("CtrlSendClarifyReceipt_lblSpeed", "上传速度：") + "{0}/S";
                this.lblSpeed.Text = string.Format(msg, speedStr);
                //剩余时间 = (总数据量-已上传的数据量）/ 平均速度
                if (speed > 0)
                {
                    double time = (totalBytes - transBytes) / speed;
                    if (time < 0)
                    {
                        time = 0;
                    }
                    msg = Consts.GetLangHelperInstance().GetValueByKey("CtrlSendClarifyReceipt_lblRemainingTime", "剩余时间：");
                    lblRemainingTime.Text = msg + ParseTimeSeconds(time);
                }
            }));
        }
        /// <summary>
        /// 将耗时秒数转换成 时，分，秒 格式的字符串
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public string ParseTimeSeconds(double t)
        {
            string result = "";
            if (t >= 24 * 3600)
            {
                var day = Convert.ToInt16(Math.Floor(t / (24 * 3600)));
                var hour = Convert.ToInt16(Math.Floor((t % (24 * 3600)) / 3600));
                var minute = Convert.ToInt16(Math.Floor((t % (24 * 3600) % 3600) / 60));
                var second = Convert.ToInt16(Math.Floor((t % (24 * 3600) % 3600) % 60));
                result = day.ToString() + Consts.GetLangHelperInstance().GetValueByKey("CtrlSendClarifyReceipt_day", "天 ") + hour.ToString() + Consts.GetLangHelperInstance().GetValueByKey("CtrlSendClarifyReceipt_hour", "小时 ") + minute.ToString() + Consts.GetLangHelperInstance().GetValueByKey("CtrlSendClarifyReceipt_minute", "分") + second.ToString() + Consts.GetLangHelperInstance().GetValueByKey("CtrlSendClarifyReceipt_second", "秒 ");
            }
            else if (t >= 3600)
            {
                var hour = Convert.ToInt16(Math.Floor(t / (3600)));
                var minute = Convert.ToInt16(Math.Floor((t % (3600)) / 60));
                var second = Convert.ToInt16(Math.Floor((t % (3600)) % 60));
                result = hour.ToString() + Consts.GetLangHelperInstance().GetValueByKey("CtrlSendClarifyReceipt_hour", "小时 ") + minute.ToString() + Consts.GetLangHelperInstance().GetValueByKey("CtrlSendClarifyReceipt_minute", "分 ") + second.ToString() + Consts.GetLangHelperInstance().GetValueByKey("CtrlSendClarifyReceipt_second", "秒 ");
            }
            else if (t >= 60)
            {
                var minute = Convert.ToInt16(Math.Floor(t / 60));
                var second = Convert.ToInt16(Math.Floor(t % 60));
                result = minute.ToString() + Consts.GetLangHelperInstance().GetValueByKey("CtrlSendClarifyReceipt_minute", "分 ") + second.ToString() + Consts.GetLangHelperInstance().GetValueByKey("CtrlSendClarifyReceipt_second", "秒 ");
            }
            else
            {
                var second = Convert.ToInt16(Math.Floor(t));
                result = second.ToString() + Consts.GetLangHelperInstance().GetValueByKey("CtrlSendClarifyReceipt_second", "秒 ");
            }
            return result;
        }
    }
}
