/*
 * Shows one PDF file read-only inside the form, using a viewer control picked by the preview id in
 * the service configuration. The constructor creates the viewer, docks it into panelEx1 and stores
 * it both in the static PDFShow and in the instance field _pdfShow; the Load, resize and closing
 * handlers work only through _pdfShow. Loading waits for the Load event, which reports a missing
 * viewer or file and closes the form. "Save as" copies the file on disk, not the viewer's
 * contents, and closing hands the document back to the viewer.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using SkinForm.FormUI;
using Comm.Library;
using Comm.Controls.VCL;
using PDF.Interface;
using PDF.Helper;
using WELRITEC.BaseModel.User;

namespace WELRITEC.BaseLibrary
{
    /// <summary>
    /// PDF预览窗口
    /// </summary>
    public partial class FrmShowPDF : FrmSkin
    {
        public Comm.Controls.VCL.PanelEx panelEx1;
        /// <summary>
        /// Full path given to the constructor; Load opens it and the save handler copies it, so it
        /// must stay the path of a real file.
        /// </summary>
        private string _pdfFile = "";
        private OpenFileDialog openFileDialog1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem ToolStripMenuItemSave;

        /// <summary>
        /// PDF文件
        /// </summary>
        /// <param name="pdfFullPathName"></param>
        public FrmShowPDF(string pdfFullPathName)
        {
            // Must run first, because panelEx1 has to exist before the viewer control is added to
            // it.
            InitializeComponent();

            // The caption comes from the file name only when the file exists now, e.g.
            // "D:\out\report.pdf" gives "report"; otherwise the designer title stays.
            if (File.Exists(pdfFullPathName))
            {
                this.Text = Path.GetFileNameWithoutExtension(pdfFullPathName);
            }

            _pdfFile = pdfFullPathName;
            // May give null when no viewer matches the id; every later step checks for that.
            PDFShow = PdfHelper.GetPDF(ServicesConfig.ServicesConfigManager().GetPreviewPdfId());
            // PDFShow is static and is replaced by the next form built, so this form keeps its own
            // viewer here for the handlers that run later.
            _pdfShow = PDFShow;

            if (PDFShow != null)
            {
                // Attaches and configures the viewer only once, even when the same control comes
                // back already hosted in this panel.
                if (!panelEx1.Controls.Contains(PDFShow.Control))
                {
                    panelEx1.Controls.Add(PDFShow.Control);
                    PDFShow.SetPreview();
                    // The control is undocked, placed at 0,0 with the panel's current size, and
                    // only then docked to Fill, so it starts out covering the whole panel.
                    PDFShow.Control.Dock = System.Windows.Forms.DockStyle.None;
                    PDFShow.ShowScrollBarButton = 1;
                    PDFShow.ShowView = 0;
                    PDFShow.ShowDefMenu = false;
                    PDFShow.ShowToolBar = false;

                    Size s = new Size(this.panelEx1.Size.Width, this.panelEx1.Size.Height);
                    PDFShow.Control.Location = new Point(0, 0);
                    PDFShow.Control.Size = s;
                    PDFShow.Control.Dock = System.Windows.Forms.DockStyle.Fill;
                }
            }
        }

        /// <summary>
        /// PDF文件
        /// </summary>
        /// <param name="pdfFullPathName"></param>
        public FrmShowPDF(string pdfFullPathName, string titleName)
        {
            // Same as the first constructor, except the caption comes from titleName when it is
            // not null or empty, and the file is not checked here.
            InitializeComponent();

            _pdfFile = pdfFullPathName;

            if (!string.IsNullOrEmpty(titleName))
            {
                this.Text = titleName;
            }
            
            PDFShow = PdfHelper.GetPDF(ServicesConfig.ServicesConfigManager().GetPreviewPdfId());
            _pdfShow = PDFShow;

            if (PDFShow != null)
            {
                if (!panelEx1.Controls.Contains(PDFShow.Control))
                {
                    panelEx1.Controls.Add(PDFShow.Control);
                    PDFShow.SetPreview();
                    PDFShow.Control.Dock = System.Windows.Forms.DockStyle.None;
                    PDFShow.ShowScrollBarButton = 1;
                    PDFShow.ShowView = 0;
                    PDFShow.ShowDefMenu = false;
                    PDFShow.ShowToolBar = false;

                    Size s = new Size(this.panelEx1.Size.Width, this.panelEx1.Size.Height);
                    PDFShow.Control.Location = new Point(0, 0);
                    PDFShow.Control.Size = s;
                    PDFShow.Control.Dock = System.Windows.Forms.DockStyle.Fill;
                }
            }
        }

        private void panelEx1_SizeChanged(object sender, EventArgs e)
        {
            // Null when no viewer was created, and then there is nothing to resize.
            if (_pdfShow != null)
            {
                Size s = new Size(this.panelEx1.Size.Width, this.panelEx1.Size.Height);
                _pdfShow.Control.Location = new Point(0, 0);
                _pdfShow.Control.Size = s;
                _pdfShow.Control.Dock = System.Windows.Forms.DockStyle.Fill;
            }
        }

        /// <summary>
        /// Shared by all instances of this form; it holds the viewer of the form constructed last.
        /// </summary>
        public static PDF.Interface.IPdf PDFShow = null;

        /// <summary>
        /// The viewer created for this form.
        /// </summary>
        private PDF.Interface.IPdf _pdfShow = null;

        private void FrmShowPDF_Load(object sender, EventArgs e)
        {
            ToolStripMenuItemSave.Text = ContLang.GetLangHelperInstance().GetValueByKey("FrmShowPDFAndSign_toolStripMenuItem1", "另存");
            // With no viewer, or with no file at the path, the user is told and the form closes
            // while still loading.
            if (_pdfShow == null)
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
                {
                    // LoadFile returns false when the viewer cannot open the file.
                    bool ret = _pdfShow.LoadFile(_pdfFile);
                    if (!ret)
                    {
                        // Setting DialogResult closes a modally shown form and lets the caller see
                        // that the file did not load.
                        this.DialogResult = System.Windows.Forms.DialogResult.No;
                    }
                }
            }
        }

        private void FrmShowPDF_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_pdfShow != null)
            {
                // Hands the document back to the viewer with argument 0; the signing form passes
                // 1.
                _pdfShow.CloseDoc(0);
            }
        }

        private void FrmShowPDF_ToolsClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies the source file to a place the user picks; the viewer is not asked to save.
        /// </summary>
        private void ToolStripMenuItemSave_Click(object sender, EventArgs e)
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

                    // The name is offered without its extension; the dialog adds ".pdf" from the
                    // filter.
                    saveDialog.FileName = Path.GetFileNameWithoutExtension(_pdfFile);
                    if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The copy overwrites an existing target file.
                        System.IO.File.Copy(_pdfFile, saveDialog.FileName, true);
                        MessageBox.Show(Path.GetFileNameWithoutExtension(_pdfFile) + ContLang.GetLangHelperInstance().GetValueByKey("FrmShowPDFAndSign_MS5", "文件另存成功。"), ContLang.GetLangHelperInstance().GetValueByKey("FrmShowPDFAndSign_MS7", "提示"));
                    }
                }
                else
                {
                    MessageBox.Show(ContLang.GetLangHelperInstance().GetValueByKey("FrmShowPDFAndSign_MS6", "源文件不存在。"), ContLang.GetLangHelperInstance().GetValueByKey("FrmShowPDFAndSign_MS7", "提示"));
                }
            }
            catch (Exception ex)
            {
                // Copy failures, such as a locked or read-only target, are caught and shown rather
                // than thrown.
                MessageBox.Show(ex.Message, ContLang.GetLangHelperInstance().GetValueByKey("FrmShowPDFAndSign_MS7", "提示"));
            }
        }
    }
}
