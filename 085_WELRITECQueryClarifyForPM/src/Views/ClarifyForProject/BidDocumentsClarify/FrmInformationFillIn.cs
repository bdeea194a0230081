/*
 * Collects a clarification reply and turns it into a PDF handed to a submit control. The form
 * shows the project and pack name and takes phone, email, an optional legal-representative name
 * and the reply text; the constructor flags decide which of those panels are shown and checked. On
 * submit, the input is checked, a loading panel is shown and a background thread runs
 * ProcessDataPDF. That method checks the Aspose licence, fills Word template bookmarks into
 * answer.pdf (and, in one case, OnlyAnswer.pdf), then replaces the main panels with a
 * CtrlSubmitClarify that fills the screen. That control's Back restores the original layout, and
 * its UploadOver("01") closes the form and notifies the caller. The output paths are held in
 * pdfFile and _pdfAnswer, and the submit control in ctrlSubmitClarify.
 */
using Comm.Library.Zip;
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.QueryClarifyForPM.Common;
using WELRITEC.QueryClarifyForPM.Controllers;
using FormController = WELRITEC.FormBase.Controller.FormController;
using WELRITEC.QueryClarifyService.Model;
using WELRITEC.ProjectService.Model;
using Comm.Library.Log;
using WELRITEC.FormBase.Controls;
using WELRITEC.ProjectManagerCommonInfo;
using RegexUtility = WELRITEC.ProjectManagerCommonInfo.RegexUtility;
using Aspose.Words;
using WELRITEC.PDFAndSign;
using System.Collections.Generic;
using WELRITEC.FormBase.Controller;
using Comm.Library.AsposeHelper;

namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.BidDocumentsClarify
{
    public partial class FrmInformationFillIn : Form
    {
        /// <summary>
        /// Supplies StageId for the pack lookup, and Id, ManagerName and ClarificationType for the
        /// template bookmarks and branch choice.
        /// </summary>
        private ClarifyLetter _clarifyLetter;
        /// <summary>
        /// Resolved in Init from the shared pack list by StageId; stays null when no pack matches,
        /// so pack labels and bookmarks then get empty names.
        /// </summary>
        private PackInfo _packInfo;

        /// <summary>
        /// Set by TransferDataToDoc to the template it opens, and read again by the
        /// download-complete handler to check the file exists.
        /// </summary>
        private string clarifyAnswerTemplateFile = "";
        CtrlSubmitClarify ctrlSubmitClarify = null;

        /// <summary>
        /// Path of the generated reply PDF; an empty string tells ProcessDataPDF that generation
        /// failed, so it stays on this form.
        /// </summary>
        private string pdfFile = "";
        /// <summary>
        /// Answer-only PDF path, set only in the template branch that also writes the second
        /// document.
        /// </summary>
        private string _pdfAnswer = "";
        /// <summary>
        /// Captured on Load so back_Click can return the form to where it was before it was
        /// maximised to the working area.
        /// </summary>
        Point startLocation;
        /// <summary>
        /// Raised with "01" after the form closes from CloseForm.
        /// </summary>
        public Action<String> UploadOver;
        /// <summary>
        /// Worker thread for ProcessDataPDF; checked before a new one is started so two generations
        /// never run at once.
        /// </summary>
        private Thread th1;

        private bool _isNeedPersonInfo = true;
        private bool _isNeedLegalRepresentative = false;
        /// <summary>
        /// Leaves the letter null and both flags at their defaults, so only the designer layout is
        /// set up.
        /// </summary>
        public FrmInformationFillIn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// LanguageInitialize runs after InitializeComponent so its language lookups replace the
        /// designer captions. The flags are stored before Load, where Init reads them.
        /// </summary>
        public FrmInformationFillIn(ClarifyLetter clarifyLetter, bool isNeedPersonInfo = true, bool isNeedLegalRepresentative = false)
        {
            InitializeComponent();
            LanguageInitialize();
            _clarifyLetter = clarifyLetter;
            _isNeedPersonInfo = isNeedPersonInfo;
            _isNeedLegalRepresentative = isNeedLegalRepresentative;
        }

        private void Init()
        {
            // The ?. means a null PackInfoList yields a null pack and a blank pack label rather
            // than an exception.
            _packInfo = Consts._tenderProjectPacks.PackInfoList?.Find(x => x.StageId == _clarifyLetter.StageId);
            lblProjectName.Text = Consts._tenderProjectPacks.TenderName;
            lblPackName.Text = _packInfo?.PackName;
            BringToFront();
            // Hidden panels stay in the layout, but CheckData also skips their fields, so the
            // flags control both display and validation.
            if (_isNeedPersonInfo)
            {
                pnlAnswerPersonInfo.Visible = true;
            }
            else
            {
                pnlAnswerPersonInfo.Visible = false;
            }

            if (_isNeedLegalRepresentative)
            {
                pnlLegalRepresentative.Visible = true;
            }
            else
            {
                pnlLegalRepresentative.Visible = false;
            }
        }

        private void tbxPhone_TextChanged(object sender, EventArgs e)
        {
            // MaxLength stops typing past the limit, so equal length means the box is full. For
            // example, 20 phone characters show "20/20" in red, and 19 show "19/20" in grey.
            labPhoneSize.Text = tbxPhone.Text.Length + "/" + tbxPhone.MaxLength;
            if (tbxPhone.Text.Length == tbxPhone.MaxLength)
            {
                labPhoneSize.ForeColor = Color.Red;
            }
            else
            {
                labPhoneSize.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }
        private void tbxEmail_TextChanged(object sender, EventArgs e)
        {
            // Same counter rule as the phone box, with a limit of 30.
            labEmailSize.Text = tbxEmail.Text.Length + "/" + tbxEmail.MaxLength;
            if (tbxEmail.Text.Length == tbxEmail.MaxLength)
            {
                labEmailSize.ForeColor = Color.Red;
            }
            else
            {
                labEmailSize.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void txtLegalRepresentative_TextChanged(object sender, EventArgs e)
        {
            // Same counter rule, with a limit of 30; the designer text "0/30" is its starting
            // value, since Load does not reset this counter.
            labLegalRepresentative.Text = txtLegalRepresentative.Text.Length + "/" + txtLegalRepresentative.MaxLength;
            if (txtLegalRepresentative.Text.Length == txtLegalRepresentative.MaxLength)
            {
                labLegalRepresentative.ForeColor = Color.Red;
            }
            else
            {
                labLegalRepresentative.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void tbxEmail_Leave(object sender, EventArgs e)
        {
        }

        private void tbxPhone_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by the phone and email boxes. Both are Multiline, so an unhandled Enter would
        /// insert a line break; instead it sends Tab to move focus to the next control and marks
        /// the key handled.
        /// </summary>
        private void Combox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Submit button handler. It disables the button first so repeated clicks are ignored while
        /// checking or generating, and re-enables it on every early exit except the running-thread
        /// case.
        /// </summary>
        private void lblToSignature_Click(object sender, EventArgs e)
        {

            try
            {
                lblSubmitObjection.Enabled = false;
                if (!CheckData())
                {
                    lblSubmitObjection.Enabled = true;
                    return;
                }
                StringBuilder sb = new StringBuilder();
                // The loading panel is shown before the thread check, so it is visible even when
                // the click is rejected because a generation is still running.
                FormLoading();
                if (sb != null && sb.ToString() != "")
                {
                    // 格式转换
                    sb = sb.Replace(",", "", sb.Length - 1, 1);
                }

                if (th1 != null && th1.IsAlive)
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("zhengzaihechengpdf", "正在合成PDF，请稍后尝试！"), MessageBoxButtons.OK);
                    return;
                }
                // Generation runs on a background thread so the UI thread stays free to show the
                // loading panel. IsBackground keeps the thread from holding the process open after
                // the forms close.
                th1 = new Thread(ProcessDataPDF);
                th1.IsBackground = true;
                th1.Start();
            }
            catch (Exception ex)
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    lblSubmitObjection.Enabled = true;
                    pnlFormLoading.Visible = false;
                });
                LogHelper.WriteLog(ex.Message, ex);
            }


        }

        /// <summary>
        /// Wired to CtrlSubmitClarify.Back. It undoes ProcessDataPDF's layout swap: it hides the
        /// submit control, shows the top and main panels again, and restores the 960x652 designer
        /// size, the Load-time position and the button position.
        /// </summary>
        private void back_Click(object sender, EventArgs e)
        {
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Visible = true;
            ctrlSubmitClarify.Visible = false;
            pnlMain.Visible = true;
            pnlMain.Dock = DockStyle.Fill;
            this.Size = new Size(960, 652);
            this.Location = startLocation;
            lblSubmitObjection.Location = new Point(850, 5);

        }

        /// <summary>
        /// 校验要保存的数据
        /// </summary>
        private bool CheckData()
        {
            // Checks run in a fixed order and stop at the first failure: phone empty, email empty,
            // phone format, email format, legal representative, then reply text. Each failure
            // shows a message and moves focus to the offending box. Text is trimmed before the
            // empty checks, so whitespace alone counts as empty.
            try
            {
                if (_isNeedPersonInfo)
                {
                    
                    if (string.IsNullOrEmpty(tbxPhone.Text.Trim()))
                    {
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("dianhuabunengweikong", "电话不能为空"), MessageBoxButtons.OK);
                        this.ActiveControl = tbxPhone;
                        return false;
                    }

                    if (string.IsNullOrEmpty(tbxEmail.Text.Trim()))
                    {
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("youxiangbunengweikong", "邮箱不能为空"), MessageBoxButtons.OK);
                        this.ActiveControl = tbxEmail;
                        return false;
                    }

                    if (!RegexUtility.RgxPhoneNumber.TelAndPhoneNumber(tbxPhone.Text.Trim()))
                    {
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("dianhuageshibuzhengque", "电话格式不正确"), MessageBoxButtons.OK);
                        tbxPhone.Focus();
                        return false;
                    }
                    // Unlike the phone check, the email format test receives the untrimmed text.
                    if (!RegexUtility.RgxEmail.IsMatchEmail(tbxEmail.Text))
                    {
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("youxianggeshibuzhengque", "邮箱格式不正确"), MessageBoxButtons.OK);
                        tbxEmail.Focus();
                        return false;
                    }
                }

                if (_isNeedLegalRepresentative)
                {
                    if (string.IsNullOrEmpty(txtLegalRepresentative.Text.Trim()))
                    {
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("fadingdaibiaorenweikong", "法定代表人（单位负责人）或其委托代理人不能为空"), MessageBoxButtons.OK);
                        txtLegalRepresentative.Focus();
                        return false;
                    }
                }

                if (string.IsNullOrEmpty(tbxAnswer.Text.Trim()))
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("huifuneirongbuweikong", "回复内容不能为空"), MessageBoxButtons.OK);
                    this.ActiveControl = tbxAnswer;
                    return false;
                }

            }
            catch (Exception ex)
            {
                this.lblSubmitObjection.Enabled = true;
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("yanzhengshuruneirongshibai", "验证输入内容失败！"), MessageBoxButtons.OK);
                LogHelper.WriteLog("澄清疑问——验证输入内容失败！" + ex);
            }
            return true;
        }

        private void DownLoadClarifyAnswerTemplate()
        {
        }

        /// <summary>
        /// 下载澄清回复模板完成
        /// </summary>
        private void ClarifyAnswerTemplateFileTranOver(object sender, string pdfFile,string url, ref object responseData)
        {
            // Receives a template-download completion, checks the template file exists, and only
            // then runs generation; the log entry is written after generation returns.
            FormController.Instance.ControlInvoke(this, () =>
            {
                if (!File.Exists(clarifyAnswerTemplateFile))
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("wenjianbucunzai", "下载澄清回复模板文件不存在，请重新下载！"), MessageBoxButtons.OK);
                }
                else
                {
                    ProcessDataPDF();
                    LogHelper.WriteLog("下载澄清回复模板成功，地址为：" + clarifyAnswerTemplateFile);
                }
            });

        }

        /// <summary>
        /// 下载澄清回复模板失败
        /// </summary>
        private void ClarifyAnswerTemplateTransferException(object sender, Exception exception, ref bool abort)
        {
            // The message box and loading panel must be touched on the form's thread, so the work
            // is wrapped in a delegate run through Invoke.
            MethodInvoker mi = delegate
            {
                this.pnlFormLoading.Visible = false;
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("xiazaishibai", "下载澄清回复模板失败，请重试！") + exception.Message, MessageBoxButtons.OK);
            };
            this.Invoke(mi);
            LogHelper.WriteLog("下载澄清回复模板失败", exception);
            // Setting abort tells the caller of this transfer callback to stop the transfer.
            abort = true;
        }

        /// <summary>
        /// 填充数据到Word
        /// </summary>
        public void TransferDataToDoc()
        {
            try
            {
                Document document;
                // The same two conditions are tested again in ProcessDataPDF to choose the submit
                // control's constructor, so both places must change together. The first branch
                // needs the controller flag to be "01" and the letter's pack to have
                // IsIncludeNotPublicBid "01".
                if (ObjectionClarifyController.Instance.HasDarkBidClarifyFuction() == "01" && Consts._tenderProjectPacks.PackInfoList.Find(x => x.StageId == _clarifyLetter.StageId && !string.IsNullOrEmpty(x.IsIncludeNotPublicBid) && x.IsIncludeNotPublicBid == "01") != null)
                {
                    // The template is read from the Template\ClarifyTemplate folder under the
                    // application start-up path.
                    clarifyAnswerTemplateFile = Path.Combine(Application.StartupPath + "\\Template\\ClarifyTemplate", "AnswerTemplate.docx");
                    if (string.IsNullOrEmpty(clarifyAnswerTemplateFile) || !File.Exists(clarifyAnswerTemplateFile))
                    {
                        pdfFile = "";
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("mobanwenjianbucunzai", "模板文件不存在"), MessageBoxButtons.OK);
                        return;
                    }
                    document = new Document(clarifyAnswerTemplateFile);
                    // Each bookmark is matched by name and its text replaced; a bookmark missing
                    // from the template is simply not filled.
                    foreach (Bookmark bk in document.Range.Bookmarks)
                    {
                        if (bk.Name == "tb_zbrmc1")
                        {
                            bk.Text = _clarifyLetter.ManagerName;
                        }
                        if (bk.Name == "tb_zbrmc2")
                        {
                            bk.Text = _clarifyLetter.ManagerName;
                        }
                        if (bk.Name == "tb_cqnr")
                        {
                            bk.Text = tbxAnswer.Text.Trim();
                        }
                        if (bk.Name == "tb_yx")
                        {
                            bk.Text = tbxEmail.Text.Trim();
                        }
                        if (bk.Name == "tb_tbrdh")
                        {
                            bk.Text = tbxPhone.Text.Trim();
                        }
                        if (bk.Name == "tb_bdbh")
                        {
                            // Builds "[number]name". For example, pack number B1 and name Lot A
                            // give "[B1]Lot A", and a null pack gives "[]".
                            bk.Text = "[" + _packInfo?.PackNo + "]" + _packInfo?.PackName;
                        }
                        if (bk.Name == "tb_tbr")
                        {
                            bk.Text = Consts.MeberShip.LoginAccount?.OrganizationName;
                        }
                        if (bk.Name == "tb_rq")
                        {
                            // Stamps the generation day as a four-digit year, month and day joined
                            // by hyphens.
                            bk.Text = DateTime.Now.ToString("yyyy-MM-dd");
                        }
                        if (bk.Name == "tb_xmmc")
                        {
                            bk.Text = "[" + Consts._tenderProjectPacks?.TenderNo + "]" + Consts._tenderProjectPacks?.TenderName;
                        }
                    }
                    pdfFile = Path.Combine(GetFileSavePath(), "answer.pdf");
                    _pdfAnswer = Path.Combine(GetFileSavePath(), "OnlyAnswer.pdf");
                    // Aspose.Words chooses the output format from the extension, so this writes a
                    // PDF, not a Word file.
                    document.Save(pdfFile);

                    // The second copy is loaded fresh from the template so none of the first
                    // copy's bookmark text carries over; only the reply-content bookmark is
                    // filled.
                    Document document2 = new Document(clarifyAnswerTemplateFile);
                    foreach (Bookmark bk in document2.Range.Bookmarks)
                    {
                        if (bk.Name == "tb_cqnr")
                        {
                            bk.Text = tbxAnswer.Text.Trim();
                        }
                    }
                    DocumentBuilder builder = new DocumentBuilder(document2);
                    builder.MoveToSection(0);
                    // 删除第一小节
                    document2.Sections.RemoveAt(0);
                    // With section 0 removed, this PDF holds only the sections after the first
                    // one, saved as the answer-only file.
                    document2.Save(_pdfAnswer);
                }
                else if (ObjectionClarifyController.Instance.BidClarifyTemplateFuction() == "01"&&_clarifyLetter.ClarificationType=="01")
                {
                    clarifyAnswerTemplateFile = Path.Combine(Application.StartupPath + "\\Template\\ClarifyTemplate", "ztAnswerTemplate.doc");
                    // This branch does not check that the template exists; a missing file throws
                    // and reaches the catch below.
                    document = new Document(clarifyAnswerTemplateFile);

                    foreach (Bookmark bk in document.Range.Bookmarks)
                    {
                        if (bk.Name == "tb_cqbh1")
                        {
                            bk.Text = _clarifyLetter.Id;
                        }
                        else if (bk.Name == "tb_cqbh2")
                        {
                            bk.Text = _clarifyLetter.Id;
                        }
                        else if (bk.Name == "tb_cqnr")
                        {
                            bk.Text = tbxAnswer.Text.Trim();
                        }
                        else if (bk.Name == "tb_tbdwmc")
                        {
                            // This bookmark reads OrganizationName without ?., so a null
                            // LoginAccount throws into the catch. The first branch uses ?. and
                            // writes null text instead.
                            bk.Text = Consts.MeberShip.LoginAccount.OrganizationName;
                        }
                        else if (bk.Name == "tb_fddbr")
                        {
                            bk.Text = txtLegalRepresentative.Text.Trim();

                        }
                        else if (bk.Name == "tb_rq")
                        {
                            bk.Text = DateTime.Now.ToString("yyyy-MM-dd");
                        }
                    }
                    pdfFile = Path.Combine(GetFileSavePath(), "answer.pdf");

                    document.Save(pdfFile);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown here and not rethrown. pdfFile is cleared so
                // ProcessDataPDF stays on this form after this returns.
                pdfFile = "";
                LogHelper.WriteLog("替换书签发生错误" + ex.Message);
                CtrlNetWarn.MessageShow(this, ex.Message, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Handler for CtrlSubmitClarify.UploadOver; any value other than "01" leaves the form open
        /// and raises nothing.
        /// </summary>
        private void CloseForm(String isCloseOrNot)
        {
            if (isCloseOrNot == "01")
            {
                this.Close();
                if (UploadOver != null)
                {
                    UploadOver("01");
                }
            }
        }

        /// <summary>
        /// Runs on th1 or from the download handler. Every control change, including the whole
        /// document build, goes through FormController.Instance.ControlInvoke with this form.
        /// </summary>
        private void ProcessDataPDF()
        {
            try
            {
                // Without a valid Aspose licence no document is built; the loading panel is hidden
                // and the button re-enabled before returning.
                if (!AsposeHelper.AuthorizationLicense())//校验aspose证书
                {
                    FormController.Instance.ControlInvoke(this, () =>
                     {
                         pnlFormLoading.Visible = false;
                         lblSubmitObjection.Enabled = true;
                         CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("jiaoyanzhengshushixiao", "校验asposeWord证书失效！"),
                             MessageBoxButtons.OK);
                     });

                    return;
                }
                FormController.Instance.ControlInvoke(this, () =>
                {
                    TransferDataToDoc();
                    if (string.IsNullOrEmpty(pdfFile))
                    {
                        pnlFormLoading.Visible = false;
                        lblSubmitObjection.Enabled = true;
                        return;
                    }

                    // Removes any submit control left from an earlier pass before a new one is
                    // created, so pnlBackground holds at most the newest one.
                    foreach (Control ctl in pnlBackground.Controls)
                    {
                        if (ctl.GetType() == typeof(CtrlSubmitClarify))
                        {
                            pnlBackground.Controls.Remove(ctl);
                            ctl.Dispose();
                        }
                    }
                    if (ObjectionClarifyController.Instance.HasDarkBidClarifyFuction() == "01" && Consts._tenderProjectPacks.PackInfoList.Find(x => x.StageId == _clarifyLetter.StageId && !string.IsNullOrEmpty(x.IsIncludeNotPublicBid) && x.IsIncludeNotPublicBid == "01") != null)
                    {
                        ctrlSubmitClarify = new CtrlSubmitClarify(_clarifyLetter, pdfFile, _pdfAnswer);
                    }
                    else if (ObjectionClarifyController.Instance.BidClarifyTemplateFuction() == "01" && _clarifyLetter.ClarificationType == "01")
                    {
                        ctrlSubmitClarify = new CtrlSubmitClarify(_clarifyLetter, pdfFile);
                    }
                    // Removing each handler before adding it keeps exactly one subscription of
                    // CloseForm and back_Click per control.
                    ctrlSubmitClarify.UploadOver -= CloseForm;
                    ctrlSubmitClarify.UploadOver += CloseForm;
                    ctrlSubmitClarify.Back -= back_Click;
                    ctrlSubmitClarify.Back += back_Click;
                    ctrlSubmitClarify.Dock = DockStyle.Fill;
                    ctrlSubmitClarify.BringToFront();
                    ctrlSubmitClarify.Visible = true;
                    ctrlSubmitClarify.Init();
                    pnlMain.Visible = false;
                    pnlTop.Visible = false;

                    // Contains guards against adding the same control to pnlBackground twice.
                    if (!pnlBackground.Controls.Contains(ctrlSubmitClarify))
                    {
                        pnlBackground.Controls.Add(ctrlSubmitClarify);
                    }

                    // Size comes from the working area of the screen showing this form. Together
                    // with the (0,0) location it makes the submit view fill that area, and
                    // back_Click reverses it.
                    this.Width = Screen.GetWorkingArea(this).Width;  // 窗口宽度
                    this.Height = Screen.GetWorkingArea(this).Height; // 窗口高度

                    this.Location = new Point(0, 0);
                    pnlFormLoading.Visible = false;
                    lblSubmitObjection.Enabled = true;

                });
            }
            catch (Exception ex)
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    lblSubmitObjection.Enabled = true;
                    pnlFormLoading.Visible = false;
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("shengchenghuifuhanshibai", "生成澄清回复函pdf发生错误！"), MessageBoxButtons.OK);
                });

                LogHelper.WriteLog("生成澄清回复函pdf发生错误" + ex.Message);
            }
        }


        /// <summary>
        /// 获取本地保存路径
        /// </summary>
        /// <returns></returns>
        public  string GetFileSavePath()
        {

            // Built as the local project path, then TenderNoNumber and StageType, each followed by
            // a separator. The folder is created when missing; creation failure is logged and
            // returns an empty string.
            string filePath = Consts.Instance.GetLocalProjectPath() + Consts._tenderProjectPacks.TenderNoNumber + Path.DirectorySeparatorChar + ProjectContext.StageType + Path.DirectorySeparatorChar;
            if (!Directory.Exists(filePath))
            {
                try
                {
                    Directory.CreateDirectory(filePath);
                    return filePath;
                }
                catch
                {
                    LogHelper.WriteLog("创建路径失败");
                    return "";
                }
            }
            else
            {
                return filePath;
            }
        }
        /// <summary>
        /// Hides the form before closing it so it disappears at once; FormClosed then disposes it.
        /// </summary>
        private void picClose_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            Close();
        }

        private void FormLoading()
        {
            // Centres the loading panel in pnlBackground. With the designer sizes 958x580 and
            // 205x48, integer division gives ((958-205)/2, (580-48)/2) = (376, 266).
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlFormLoading.Visible = true;
                pnlFormLoading.BringToFront();
                // 加载img在pnlBackground中居中
                pnlFormLoading.Location = new Point((pnlBackground.Width - pnlFormLoading.Width) / 2, (pnlBackground.Height - pnlFormLoading.Height) / 2);
            });

        }

        #region 拖动窗口
        /// <summary>
        /// Win32 values used to start a window move by sending a system-move command from a mouse
        /// press.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImportAttribute("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// The borderless form has no title bar, so a press on the top strip releases mouse capture
        /// and sends SC_MOVE + HTCAPTION. Windows then drags the form with the mouse as if the
        /// strip were the caption.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        #endregion

        /// <summary>
        /// Each caption is looked up by key with the Chinese text as fallback. The
        /// legal-representative caption and the message text are not included, so they keep their
        /// designer values.
        /// </summary>
        private void LanguageInitialize()
        {
            labClarifyAnswerTitle.Text                          = Consts.GetLangHelperInstance().GetValueByKey("chengqinghuifu", "澄清回复");
            lblSubmitObjection.Text                             = Consts.GetLangHelperInstance().GetValueByKey("qugaizhangtijiao", "去盖章提交");
            lblTenderName.Text                                  = Consts.GetLangHelperInstance().GetValueByKey("xiangmumingcheng", "项目名称：");
            labPack.Text                                        =  Consts.GetLangHelperInstance().GetValueByKey("biaoduanbao", "标段(包)：");
            labPhone.Text                                       = Consts.GetLangHelperInstance().GetValueByKey("dianhua", "电话：");
            labEmail.Text                                       = Consts.GetLangHelperInstance().GetValueByKey("youxiang", "邮箱：");
            lblAnswer.Text                                      = Consts.GetLangHelperInstance().GetValueByKey("huifuneirong", "回复内容：");
        }

        /// <summary>
        /// Init must run here, after the constructor has stored the letter and flags. The start
        /// position is captured after Init so back_Click can restore it.
        /// </summary>
        private void FrmInformationFillIn_Load(object sender, EventArgs e)
        {
            Init();
            startLocation = this.Location;
            labPhoneSize.Text = "0/" + tbxPhone.MaxLength;
            labEmailSize.Text = "0/" + tbxEmail.MaxLength;

        }

        /// <summary>
        /// Disposes the form explicitly once it has closed.
        /// </summary>
        private void FrmInformationFillIn_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Dispose();
        }
    }
}
