/*
 * Converts a template document to a PDF saved beside it on a worker thread, then shows that PDF in
 * a viewer created at run time inside the form. Loading the form calls RefreshData, which starts
 * the asynchronous loader. The loader's thread method does the conversion, then runs three steps
 * on the UI thread in order: raise SetDoingOrDidUIHandle with false, create and configure the
 * viewer, and raise it with true. The resize handler also reads the viewer field: it keeps the
 * viewer at panel size, or centers the tip label when no viewer exists.
 */
using System;
using System.IO;
using System.Windows.Forms;

using WELRITEC.BaseLibrary;
using Comm.Library;
using PDF.Interface;
using PDF.Helper;

namespace WELRITEC.MaterialsManager
{
    public partial class FrmFile : SkinForm.FormUI.FrmSkin
    {
        #region EncRead

        /// <summary>
        /// 是否已经上传文件
        /// </summary>
        bool isUpload = false;

        string fileName = string.Empty;

        /// <summary>
        /// 处理最终文件在 pdf 中显示效果的 编辑器
        /// </summary>
        public IPdf PDFEditorForFinish = null;

        /// <summary>
        /// 合同文件在PDF签章的文件，用于显示PDF签章
        /// </summary>
        string _currentPDFFileName = string.Empty;

        /// <summary>
        /// Source document path from the constructor; the PDF is written to the same folder with
        /// the same base name.
        /// </summary>
        string _currentTemplateFile = string.Empty;

        /// <summary>
        /// Raised on the UI thread with false before viewer setup and with true after it; it is not
        /// raised at all when the template file is missing.
        /// </summary>
        public event SetDoingOrDidUI SetDoingOrDidUIHandle = null;
        public FrmFile(string currentTemplateFile)
        {
            InitializeComponent();

            _currentTemplateFile = currentTemplateFile;
        }
        private void FrmFile_Load(object sender, EventArgs e)
        {
            RefreshData();
        }
        public void RefreshData()
        {
            try
            {
                // Removing the handler before adding it keeps a single subscription, so calling
                // RefreshData again does not run the thread method twice for one Start.
                this.asynchLoaderCreateFile.OnThreadMethod -= new Comm.Controls.Asynchronous.AsynchLoader.DelegateThread(asynchLoaderCreateFile_OnThreadMethod);
                this.asynchLoaderCreateFile.OnThreadMethod += new Comm.Controls.Asynchronous.AsynchLoader.DelegateThread(asynchLoaderCreateFile_OnThreadMethod);
                this.asynchLoaderCreateFile.Start();
                this.asynchLoaderCreateFile.Visible = true;
                this.asynchLoaderCreateFile.BringToFront();
            }
            catch (Exception E)
            {
                LogHelper.WriteLog("异常", E);
            }
        }

        /// <summary>
        /// Runs on the loader's worker thread, so every control access below goes through Invoke.
        /// Example: a template "C:\docs\a.docx" gives "C:\docs\a.pdf". If the template does not
        /// exist, it returns before any UI step and leaves the viewer and label as they were.
        /// </summary>
        void asynchLoaderCreateFile_OnThreadMethod()
        {
            if (File.Exists(_currentTemplateFile))
            {
                string convertTempFileName = string.Empty;

                _currentPDFFileName = Path.Combine(Path.GetDirectoryName(_currentTemplateFile), Path.GetFileNameWithoutExtension(_currentTemplateFile) + ".pdf");
                if (File.Exists(_currentPDFFileName))
                {
                    // The old file is removed so that the file loaded below can only come from
                    // this conversion.
                    File.Delete(_currentPDFFileName);
                }
                AsposeWordEx.ToPdf(_currentTemplateFile,out convertTempFileName, _currentPDFFileName);

            }
            else
            {
                return;
            }

            this.Invoke(new MethodInvoker(delegate()
            {
                if (this.SetDoingOrDidUIHandle != null)
                {
                    this.SetDoingOrDidUIHandle(false);
                }
            }));

            this.Invoke(new MethodInvoker(delegate()
            {
                try
                {
                    // The viewer is created once and reused on later refreshes; the configured
                    // class name picks the implementation, and the control stays hidden until a
                    // file is loaded.
                    if (this.PDFEditorForFinish == null)
                    {
                        string pdfClassName = SettingConfig.SystemConfigManager().GetQRCodePDFType();
                        PDFEditorForFinish = PdfHelper.GetPDF(pdfClassName);
                        if (this.PDFEditorForFinish != null)
                        {
                            PDFEditorForFinish.Control.Visible = false;
                            // The Contains check stops the same control being added to the panel
                            // twice.
                            if (!pnlPDF.Controls.Contains(this.PDFEditorForFinish.Control))
                                pnlPDF.Controls.Add(this.PDFEditorForFinish.Control);
                        }
                    }

                    // If no viewer could be created, the else branch shows the tip label instead.
                    if (this.PDFEditorForFinish != null
                        && !string.IsNullOrEmpty(_currentPDFFileName)
                        )
                    {
                       
                        PDFEditorForFinish.Control.Visible = true;
                        PDFEditorForFinish.LoadFile(_currentPDFFileName);
                        PDFEditorForFinish.Control.Dock = DockStyle.Fill;
                        //关闭智能保密系统的自定义菜单
                        PDFEditorForFinish.ShowDefMenu = false;
                        // The toolbar is hidden when the auto-detection sign type setting is true
                        // and shown otherwise.
                        PDFEditorForFinish.ShowToolBar = !SettingConfig.SystemConfigManager().GetAppSettingsAutoDetectionSignType();
                        PDFEditorForFinish.ShowScrollBarButton = 1;
                        PDFEditorForFinish.ShowView = 1;

                        // The size comes from the panel before docking; Dock Fill then keeps the
                        // viewer matched to the panel.
                        System.Drawing.Size size = new System.Drawing.Size(pnlPDF.Size.Width, pnlPDF.Size.Height);
                        PDFEditorForFinish.Control.Location = new System.Drawing.Point(0, 0);
                        PDFEditorForFinish.Control.Size = size;
                        PDFEditorForFinish.Control.Dock = DockStyle.Fill;

                        this.lblPdfTip.Visible = false;
                    }
                    else
                    {
                        lblPdfTip.Text = "请安装PDF签章控件！";
                        this.lblPdfTip.Visible = true;
                    }
                }
                catch (Exception E)
                {
                    // Setup errors are only logged, and the final SetDoingOrDidUIHandle(true) step
                    // still runs because it is a separate Invoke.
                    LogHelper.WriteLog(E.Message);
                }
            }));

            this.Invoke(new MethodInvoker(delegate()
            {
                if (this.SetDoingOrDidUIHandle != null)
                {
                    this.SetDoingOrDidUIHandle(true);
                }
            }));
        }
        public delegate void SetDoingOrDidUI(bool b);

        delegate void DelSetControlVisible(Control control, bool value);

        #endregion

        #region PDF
        /// <summary>
        /// Example of the centering: with the panel at 1049x763 and the label at 220x28, Top =
        /// (763-28)/2 = 367 and Left = (1049-220)/2 = 414, using integer division.
        /// </summary>
        private void pnlPDF_SizeChanged(object sender, EventArgs e)
        {
            if (this.PDFEditorForFinish != null)
            {
                System.Drawing.Size size = new System.Drawing.Size(pnlPDF.Size.Width, pnlPDF.Size.Height);
                this.PDFEditorForFinish.Control.Size = size;
            }
            else
            {
                lblPdfTip.Top = (pnlPDF.Height - this.lblPdfTip.Height) / 2;
                lblPdfTip.Left = (pnlPDF.Width - this.lblPdfTip.Width) / 2;
            }
        }
        #endregion

        private void FrmFile_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (File.Exists(_currentPDFFileName))
            {
            }
        }

       
    }
}
