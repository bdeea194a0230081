/*
 * Shows a PDF in a signing viewer picked by the selected PDF id, lets the user add seals, and
 * returns OK or Cancel to the caller. The constructor creates the viewer in the static PDFShow,
 * sets up QR-code signing from the user's data when the viewer type calls for it, and subscribes
 * to signature events. Each added or removed signature is saved straight back to the source file,
 * so the file on disk always follows the viewer. The confirm button allows closing unsigned only
 * when signing is optional and the user agrees; "save as" copies the already-signed source file.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using SkinForm.FormUI;
using Comm.Library;
using WELRITEC.BaseModel;
using System.Security.Cryptography.X509Certificates;
using Comm.Controls.VCL;
using PDF.Interface;
using PDF.Helper;
using WELRITEC.BaseModel.User;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.BaseLibrary
{
    public partial class FrmShowPDFAndSign : FrmSkin
    {
        public Comm.Controls.VCL.PanelEx panelEx1;
        private Panel panel1;
        private string _pdfFile = "";
        /// <summary>
        /// When true, the confirm button refuses to close until a signature is present; when false
        /// it asks the user first.
        /// </summary>
        private bool _isMustSign = true;
        private Button btnCancel;
        private Button btnSure;
        private Button btnSign;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;

        public FrmShowPDFAndSign(string pdfFullPathName, UserInfo userInfo, bool isMustSign, string titleName)
        {
            InitializeComponent();

            _pdfFile = pdfFullPathName;

            if (!string.IsNullOrEmpty(titleName))
            {
                this.Text = titleName;
            }

            _pdfFile = pdfFullPathName;
            _isMustSign = isMustSign;

            // Uses the selected PDF id, not the preview id, and keeps the viewer only in the
            // static field, which every handler below reads.
            PDFShow = PdfHelper.GetPDF(ServicesConfig.ServicesConfigManager().GetSelectedPDFId());

            if (PDFShow != null)
            {
                PDFShow.SetSignView();

                // Viewer types are matched case-insensitively; types starting with "qrcodepdf" are
                // set up with the bid-opening service address and the user's name and token.
                if (PDFShow.PdfType().ToLower().StartsWith("qrcodepdf"))
                {
                    IPdfQRCode pdfQrCodeObj = PDFShow as IPdfQRCode;
                    pdfQrCodeObj.SetServiceUrl(SettingConfig.SystemConfigManager().GetBidOpeningServiceUrl());
                    pdfQrCodeObj.SetUserName(userInfo.UserName);
                    pdfQrCodeObj.SetAccessToken(userInfo.AccessToken);

                    // Some types override those settings, e.g. type "QRCodePDF1" lowercases to
                    // "qrcodepdf1", passes both checks, and gets the app-service token and the app
                    // QR-code service address in place of the first token and address.
                    if (PDFShow.PdfType().ToLower().Contains("minetia") || PDFShow.PdfType().ToLower().Contains("union") || PDFShow.PdfType().ToLower().Contains("qrcodepdf1"))
                    {
                        pdfQrCodeObj.SetAccessToken(userInfo.AccessToken_AppService);
                        pdfQrCodeObj.SetCAOrgType(userInfo.CaOrgType);
                        pdfQrCodeObj.SetPlatformCode(ServicesConfig.ServicesConfigManager().GetSelectedPlatformCode());
                        pdfQrCodeObj.SetUnifiedTransactionCode(userInfo.UnifiedTransactionCode);
                        pdfQrCodeObj.SetServiceUrl(ServicesConfig.ServicesConfigManager().GetAppQRCodeServiceUrl());
                    }
                }

                // Both handlers save the document back to _pdfFile, so the caller and "save as"
                // see the current signatures on disk.
                PDFShow.OnAddSignature += PDFShow_OnAddSignature;
                PDFShow.OnDelSignature += PDFShow_OnDelSignature;

                // Attaches and sizes the control only when this panel does not already hold it.
                if (!panelEx1.Controls.Contains(PDFShow.Control))
                {
                    panelEx1.Controls.Add(PDFShow.Control);

                    PDFShow.Control.Dock = System.Windows.Forms.DockStyle.None;
                    PDFShow.ShowScrollBarButton = 1;
                    PDFShow.ShowView = 0;
                    PDFShow.ShowDefMenu = false;
                    // Unlike the preview form, the viewer's own toolbar stays visible here.
                    PDFShow.ShowToolBar = true;

                    Size s = new Size(this.panelEx1.Size.Width, this.panelEx1.Size.Height);
                    PDFShow.Control.Location = new Point(0, 0);
                    PDFShow.Control.Size = s;
                    PDFShow.Control.Dock = System.Windows.Forms.DockStyle.Fill;
                }
            }
        }

        /// <summary>
        /// 文件上的签章个数（254 的应答文件签章后读取）
        /// </summary>
        public int GetSignatureCount()
        {
            // Gives 0 when no viewer was created, otherwise the count the viewer reports for the
            // open document.
            return PDFShow == null ? 0 : PDFShow.SignatureCount();
        }

        private void PDFShow_OnDelSignature(object sender, ControlEventArgs e)
        {
            // Writes over the file that was loaded, so a removed signature is gone from disk at
            // once.
            PDFShow.SaveAs(_pdfFile);
        }

        private void PDFShow_OnAddSignature(object sender, ControlEventArgs e)
        {
            // Writes the new seal into the source file as soon as the viewer reports it.
            PDFShow.SaveAs(_pdfFile);
        }


        private void panelEx1_SizeChanged(object sender, EventArgs e)
        {
            // Reads the static viewer, which is null when creation failed.
            if (PDFShow != null)
            {
                Size s = new Size(this.panelEx1.Size.Width, this.panelEx1.Size.Height);
                PDFShow.Control.Location = new Point(0, 0);
                PDFShow.Control.Size = s;
                PDFShow.Control.Dock = System.Windows.Forms.DockStyle.Fill;
            }
        }

        public static PDF.Interface.IPdf PDFShow = null;

        private void FrmShowPDF_Load(object sender, EventArgs e)
        {
            toolStripMenuItem1.Text = ContLang.GetLangHelperInstance().GetValueByKey("FrmShowPDFAndSign_toolStripMenuItem1", "另存");
            // The designer texts serve as defaults when the language table has no entry for a key.
            btnSign.Text = ContLang.GetLangHelperInstance().GetValueByKey("FrmShowPDFAndSign_btnSign", this.btnSign.Text);
            btnSure.Text = ContLang.GetLangHelperInstance().GetValueByKey("FrmShowPDFAndSign_btnSure", this.btnSure.Text);
            btnCancel.Text = ContLang.GetLangHelperInstance().GetValueByKey("FrmShowPDFAndSign_btnCancel", this.btnCancel.Text);
            // With no viewer, or with no file at the path, the user is told and the form closes
            // while still loading.
            if (PDFShow == null)
            {
                MessageBox.Show(ContLang.GetLangHelperInstance().GetValueByKey("FrmShowPDFAndSign_MS1", "PDF控件创建失败！"));
                this.Close();
            }
            else
            {
                if (!File.Exists(_pdfFile))
                {
                    MessageBox.Show(ContLang.GetLangHelperInstance().GetValueByKey("FrmShowPDFAndSign_MS2", "PDF文件不存在！"));
                    this.Close();
                }
                else
                    PDFShow.LoadFile(_pdfFile);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            // An unsigned document is refused when signing is required; when optional, a "No"
            // answer keeps the form open.
            if (!PDFShow.IsHaveSigned)
            {
                if (_isMustSign)
                {
                    MessageBox.Show(ContLang.GetLangHelperInstance().GetValueByKey("FrmShowPDFAndSign_MS3", "没有检测到签章！"));
                    return;
                }
                else
                {
                    if (FrmMessage.Show(ContLang.GetLangHelperInstance().GetValueByKey("FrmShowPDFAndSign_MS4", "没有检测到电子签章，是否继续？"), FrmMessageType.YesNo) == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                }
            }
            // Setting DialogResult to OK closes a modally shown form and tells the caller the user
            // confirmed.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnSign_Click(object sender, EventArgs e)
        {
            // Asks the viewer to add a seal; when it raises OnAddSignature, the handler above
            // saves the file.
            bool ret = PDFShow.AddSeal();
        }

        private void FrmShowPDFAndSign_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (PDFShow != null)
            {
                // Hands the document back to the viewer with argument 1; the preview form passes
                // 0.
                PDFShow.CloseDoc(1);
            }
        }

        /// <summary>
        /// Copies the source file, which already holds any signatures saved by the event handlers,
        /// to a place the user picks.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.Filter = "PDF " + ContLang.GetLangHelperInstance().GetValueByKey("FrmShowPDFAndSign_file", "文件") + "|*.pdf";
                saveDialog.FilterIndex = 0;
                saveDialog.RestoreDirectory = true;
                saveDialog.CheckPathExists = true;

                if (System.IO.File.Exists(_pdfFile))
                {

                    saveDialog.FileName = Path.GetFileNameWithoutExtension(_pdfFile);
                    if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The copy overwrites an existing target file.
                        System.IO.File.Copy(_pdfFile, saveDialog.FileName, true);
                        MessageBox.Show(Path.GetFileNameWithoutExtension(_pdfFile) + ContLang.GetLangHelperInstance().GetValueByKey("FrmShowPDFAndSign_MS5", "文件另存成功。") , ContLang.GetLangHelperInstance().GetValueByKey("FrmShowPDFAndSign_MS7", "提示"));
                    }
                }
                else
                {
                    MessageBox.Show(ContLang.GetLangHelperInstance().GetValueByKey("FrmShowPDFAndSign_MS6", "源文件不存在。"), ContLang.GetLangHelperInstance().GetValueByKey("FrmShowPDFAndSign_MS7", "提示"));
                }
            }
            catch (Exception ex)
            {
                // Copy failures are caught and shown in a message rather than thrown.
                MessageBox.Show(ex.Message, ContLang.GetLangHelperInstance().GetValueByKey("FrmShowPDFAndSign_MS7", "提示"));
            }
        }
    }
}
