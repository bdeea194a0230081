/*
 * Shows a PDF preview and lists a record's attachments in a strip along the bottom. The preview
 * control sits in one static field that every instance shares. Whichever runs first, Init or the
 * Load handler, creates it through InitPDF, docks it in pnlShowMain and loads pdfFilePath if that
 * file exists. Init also fills the attachment strip from the record's attachment list. Seal_Click
 * stamps a seal through the shared preview, taking a QR-code path or a CA path chosen from
 * configuration and pack settings.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using WELRITEC.ComplaintsObjection.Common;
using WELRITEC.AttachmentModels;
using WELRITEC.BaseLibrary;

using Comm.Controls.VCL;
using WELRITEC.ComplaintsObjectionModels;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectService.Model;

using Comm.Net;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.UserService;
using Comm.Library.FileTransferV3;
namespace WELRITEC.ComplaintsObjection.Views
{
    /// <summary>
    /// 投诉异议处理
    /// </summary>
    public partial class CtrlShowFileAndAttachment : UserControl
    {

        /// <summary>
        /// PDF文件路径
        /// </summary>
        public string pdfFilePath = "";

        /// <summary>
        /// PDF预览控件
        /// </summary>
        public static CtrlPDFSignature PDFShow = null;

        /// <summary>
        /// 投诉异议处理
        /// </summary>
        private ComplaintsObjectionInfo _complaintsObjectionInfo;

        /// <summary>
        /// 控制是否显示工具栏
        /// </summary>
        private bool _showToolBar;

        /// <summary>
        /// 投诉异议处理
        /// </summary>
        public CtrlShowFileAndAttachment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The path is stored before any loading happens because InitPDF and Showfile both check it
        /// with File.Exists.
        /// </summary>
        public CtrlShowFileAndAttachment(string filePath, bool showToolBar)
        {
            InitializeComponent();
            this._showToolBar = showToolBar;
            pdfFilePath = filePath;
        }

        internal void Init(ComplaintsObjectionInfo complaintsObjectionInfo)
        {
            // PDFShow is static, so once any instance has created it, this check skips InitPDF for
            // later instances and their pnlShowMain does not receive the preview here.
            if (PDFShow == null)
            {
                InitPDF();
            }
            #region 加载附件
            this._complaintsObjectionInfo = complaintsObjectionInfo;
            //加载附件
            if (complaintsObjectionInfo.AttachmentFileList != null)
            {
                if (complaintsObjectionInfo.AttachmentFileList.Count > 0)
                {
                    // With more than 9 attachments the title label widens from 80 to 90 pixels so
                    // a two-digit count fits.
                    if (complaintsObjectionInfo.AttachmentFileList.Count > 9)
                    {
                        lblAttachmentTitle.Size = new Size(90, lblAttachmentTitle.Height);
                    }
                    // This centres the label in the 100×48 title panel: an 80×17 label lands at
                    // (10, 15), and a 90-wide one at (5, 15).
                    lblAttachmentTitle.Location = new Point((this.pnlAttachmentTitle.Width - lblAttachmentTitle.Width) / 2,(this.pnlAttachmentTitle.Height - lblAttachmentTitle.Height) / 2);
                    lblAttachmentTitle.Text = Consts.GetLangHelperInstance().GetValueByKey("fujiankuohao", "附件(") + complaintsObjectionInfo.AttachmentFileList.Count + Consts.GetLangHelperInstance().GetValueByKey("gekuohao", "个)");

                    // Entries with FileType "00" are counted in the title but not added to the
                    // strip, and the strip only becomes visible once another entry is added.
                    foreach (AttachmentFile att in complaintsObjectionInfo.AttachmentFileList)
                        if (att.FileType != "00")
                        {
                            pnlAttachments.Visible = true;
                            Attachment.CtrlAttachmentItem ai = new Attachment.CtrlAttachmentItem();
                            ai.Init(att);
                            ai.BringToFront();
                            flpAttachments.Controls.Add(ai);
                            // Scrolling to the maximum offsets after each add keeps the newest
                            // item in view.
                            flpAttachments.AutoScrollPosition = new Point(flpAttachments.HorizontalScroll.Maximum, flpAttachments.VerticalScroll.Maximum);
                        }

                }

            }
            #endregion

        }

        /// <summary>
        /// 在标书文件结尾加盖授权签章
        /// </summary>
        public static void Seal_Click()
        {
            // Seal_Click uses the static PDFShow, so a preview must already have been created by
            // InitPDF.
            bool isApproveSignForUs = SettingConfig.SystemConfigManager().GetAppSettingsIsAllowUseCAOnServiceCertDec();

            //获取标书解密方式
            bool hasQRCodePack = WELRITEC.ComplaintsObjection.Common.Consts._tenderProjectPacks.PackInfoList.Find(x => x.BidDocumentDecryptionMethod == "01") != null;
            // The QR-code seal is used only when some pack has decryption method "01" and this
            // setting is off; every other combination uses the CA seal.
            if (hasQRCodePack && !isApproveSignForUs)
            {
                PDFShow.AddSealByQRCode();
            }
            else
            {
                PDFShow.AddSealByCA();
            }
        }

        private void CtrlShowFileAndAttachment_Load(object sender, EventArgs e)
        {
            if (PDFShow == null)
            {
                InitPDF();
            }
        }

        private void InitPDF()
        {
            PDFShow = new CtrlPDFSignature();

            if (PDFShow != null)
            {
                // The Contains check stops the preview from being added twice, and Fill docking
                // lets it cover the loading and no-data panels in the same container.
                if (!this.pnlShowMain.Controls.Contains(PDFShow))
                {
                    this.pnlShowMain.Controls.Add(PDFShow);
                    PDFShow.Dock = DockStyle.Fill;
                }
            }

            if (PDFShow == null)
            {
                this.pnlFormLoading.Visible = false;
                return;
            }
            // A missing file leaves the preview empty, and in every case the loading panel ends up
            // hidden.
            if (!File.Exists(pdfFilePath))
            {
                this.pnlFormLoading.Visible = false;
                return;
            }
            PDFShow.LoadPDFFile(pdfFilePath);
            this.pnlFormLoading.Visible = false;
        }

        /// <summary>
        /// 加载PDF文件
        /// </summary>
        internal void Showfile()
        {
            // Unlike InitPDF, this never creates the preview; it only reloads pdfFilePath into the
            // shared one, whichever instance created it.
            if (PDFShow == null)
            {
                this.pnlFormLoading.Visible = false;
                return;
            }
            if (!File.Exists(pdfFilePath))
            {
                this.pnlFormLoading.Visible = false;
                return;
            }
            PDFShow.LoadPDFFile(pdfFilePath);
            this.pnlFormLoading.Visible = false;
        }
    }
}
