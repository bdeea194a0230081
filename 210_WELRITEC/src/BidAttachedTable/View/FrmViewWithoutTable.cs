/*
 * Shows an imported PDF for a bid section that has no table, or a centred placeholder with an
 * import link when no file exists. Every instance shares one CtrlPDFPreview kept in
 * BidAttachedTableConsts.pdfEditor. Load, VisibleChanged and PdfPanelVisiableChanged move that
 * preview into this form's pnlPDF and reload the file, so whichever form shows last owns the
 * preview. AddPic imports a new PDF, updates the item and raises TableInfoChangeEvent.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library.AsposeHelper.View;
using Comm.Library.Log;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.BaseModel.BidFile;

namespace WELRITEC.BidAttachedTable.View
{
    public partial class FrmViewWithoutTable : Form,IBidAttachedTableForm
    {
        private bool isLoaded;
        private bool isLoading;
        public FrmViewWithoutTable()
        {
            InitializeComponent();
        }

        public FrmViewWithoutTable(BidFileIndexItem fileItem)
        {
            InitializeComponent();
            BidFileIndexItem = fileItem;

            // Only this constructor creates the shared preview, and only if no earlier form did.
            if (BidAttachedTableConsts.pdfEditor == null)
                BidAttachedTableConsts.pdfEditor = new CtrlPDFPreview();
        }

        public string Id { get; set; }

        public int FrmIndex { get; set; }

        /// <summary>
        /// The path is derived from FileId, for example FileId "abc" gives editPath\abc.pdf. It
        /// changes as soon as AddPic reassigns FileId.
        /// </summary>
        public string FileSavePath { get { return Path.Combine(BidAttachedTableConsts.editPath, BidFileIndexItem.FileId + ".pdf"); } }

        public BidFileIndexItem BidFileIndexItem { get; set; }

        public bool IsLoaded { get; set; }

        #region 初始化
        public void Init(SynchronizationContext mainThreadContext = null)
        {
            
        }
        
        #endregion

        #region 子类页面公共方法

        public void CallControl()
        {

        }

        //添加图片
        public void AddPic()
        {
            var dialog = FileOperateHelper.GetOpenFileSelectDialogWithCheck(this, out _, "导入文件", "*.pdf");
            if (dialog == null || string.IsNullOrEmpty(dialog.FileName))
                return;

            try
            {
                var filePath = dialog.FileName;

                var frmCheckFileCanUse = new FrmCheckFileCanUse(filePath, false, true, true);
                // Cancelling the check stops the import, except when the error type is
                // UseAsposeExportPro, which still proceeds.
                if (frmCheckFileCanUse.ShowBlankPageCheckDialog(ParentForm) == DialogResult.Cancel)
                {
                    if (frmCheckFileCanUse.fileCheckErrorType != FileCheckErrorType.UseAsposeExportPro)
                        return;
                }

                // Format "N" gives 32 hex digits with no hyphens, so each import gets a new file
                // name and File.Copy does not hit an existing target.
                var fileName = Guid.NewGuid().ToString("N");
                File.Copy(filePath, Path.Combine(BidAttachedTableConsts.editPath, fileName + ".pdf"));

                // FileSavePath still points at the previous FileId here, so this closes and
                // deletes the old file. Reassigning FileId before this step would delete the new
                // copy instead.
                if (File.Exists(FileSavePath))
                {
                    BidAttachedTableHelper.ClosePdfFile(this);
                    File.Delete(FileSavePath);
                }

                BidFileIndexItem.FileId = fileName;
                BidFileIndexItem.FileName = fileName + ".pdf";
                BidFileIndexItem.IsChangeData = true;
                BidFileIndexItem.IsCombine = true;
                BidFileIndexItem.IsFillSuccess = true;
                // FileSavePath now uses the new FileId, so this stores "<guid>.pdf".
                BidFileIndexItem.PdfFileName = Path.GetFileName(FileSavePath);

                this.ControlInvoke(() => LoadPdfFile());
                TableInfoChangeEvent?.Invoke(true, null);
            }
            catch (Exception ex)
            {
                // Any failure is logged and not rethrown, and TableInfoChangeEvent is not raised.
                LogHelper.WriteLog("加载附图异常：" + ex);
            }
        }

        public bool SaveData(out string msg)
        {
            msg = string.Empty;

            if (string.IsNullOrEmpty(FileSavePath) || !File.Exists(FileSavePath))
                return true;

            return true;
        }

        public int GetPageCount()
        {
            // Returns 0 if no shared preview exists; otherwise it reports whatever file the shared
            // preview currently holds.
            return BidAttachedTableConsts.pdfEditor == null ? 0 : BidAttachedTableConsts.pdfEditor.GetPageCount();
        }

        public event EventHandler TableInfoChangeEvent;

        #endregion

        public void PdfPanelVisiableChanged()
        {
            InitPdfControl();
            LoadPdfFile();
        }

        public Form MainControl
        {
            get { return this; }
        }

        public bool IsShowMainFrmAddButton { get { return true; } set { value = true; } }

        public void LoseFocus()
        {

        }

        //加载控件内容
        private void LoadView()
        {
            try
            {
                // The guard makes this initial load run once per form. Later reloads go through
                // VisibleChanged and PdfPanelVisiableChanged instead.
                if (isLoaded)
                    return;

                isLoaded = !isLoaded;

                //加载pdf
                LoadPdfFile();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("附图章节加载失败：" + ex);
            }
            finally
            {
                isLoading = false;
            }
        }

        private void InitPdfControl()
        {
            // A WinForms control has a single parent, so adding the shared preview here removes it
            // from any other form's panel.
            if (BidAttachedTableConsts.pdfEditor != null)
                if (!pnlPDF.Controls.Contains(BidAttachedTableConsts.pdfEditor))
                {
                    pnlPDF.Controls.Add(BidAttachedTableConsts.pdfEditor);
                    BidAttachedTableConsts.pdfEditor.Dock = DockStyle.Fill;
                }
        }

        //加载PDF
        private void LoadPdfFile()
        {
            if (File.Exists(FileSavePath))
            {
                BidAttachedTableConsts.pdfEditor.LoadPDFFile(FileSavePath);
                PdfControlVisibleSet(true);
                InitPdfControl();
                // Recentres the placeholder panel using the same calculation as the resize
                // handler.
                FrmViewWithoutTable_SizeChanged(null, new EventArgs());
            }
            else
            {
                PdfControlVisibleSet(false);
            }
        }

        private void PdfControlVisibleSet(bool isShowPdf)
        {
            panelCanNotOpen.Visible = !isShowPdf;
            pnlPDF.Visible = isShowPdf;
            // The preview itself is always visible; what the user sees is controlled only through
            // pnlPDF and the placeholder.
            BidAttachedTableConsts.pdfEditor.Visible = true;
        }

        private void FrmViewWithoutTable_Load(object sender, EventArgs e)
        {
            InitPdfControl();
            LoadView();
        }

        private void FrmViewWithoutTable_SizeChanged(object sender, EventArgs e)
        {
            // Integer centring, for example a 898×548 form and a 239×166 panel give location (329,
            // 191).
            panelCanNotOpen.Location = new Point((this.Size.Width - panelCanNotOpen.Width) / 2, (this.Size.Height - panelCanNotOpen.Height) / 2);
        }

        private void labImp_Click(object sender, EventArgs e)
        {
            AddPic();
        }

        private void FrmViewWithoutTable_VisibleChanged(object sender, EventArgs e)
        {
            // Reloading on every show makes the shared preview display this form's file again
            // after another form used it.
            if (this.Visible)
            {
                LoadPdfFile();
            }
        }
    }
}
