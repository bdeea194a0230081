/*
 * Hosts an embedded report viewer over the bill database in Consts.EditPath, and imports XML bill
 * files into it. When the form is shown, a template database is copied in if none exists, while
 * InitData opens an existing database and builds its reports once. The import button picks a file
 * and starts the loader, whose thread method parses the XML into the Access database, loads the
 * report navigation, batch-builds all reports and exports a PDF named after the bill's index
 * FileID. Field _hasInitData, shared by InitData and the import path, marks that reports have been
 * built.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;

using WELRITEC.BaseLibrary;
using WELRITEC.ReportByFR;
using Comm.Controls.VCL;
using Comm.Library;
using WELRITEC.BaseModel;
using WELRITEC.Bill.DBAdapter;
using WELRITEC.EngineeringBill.Common;

namespace WELRITEC.EngineeringBill
{
    [ComVisible(true)]
    public partial class FrmBill : Form
    {
        /// <summary>
        /// Set only after BatchBuildReport finishes, either in InitData or in the import thread,
        /// and never cleared here, so later InitData calls return at once.
        /// </summary>
        private bool _hasInitData = false;
        private FrmMain _frmReportByFRMain;

        /// <summary>
        /// The report form is built and embedded hidden, with the empty-state panel shown until
        /// data is found; COM failures are logged and rethrown, while other exceptions pass through
        /// unlogged.
        /// </summary>
        public FrmBill()
        {
            try
            {
                this.InitializeComponent();
                string xmlFileName = Path.Combine(Consts.EditPath, "bill.mdb");
                string xmlFileDirName = WELRITEC.BaseLibrary.Application.GetApplicationReportPath();
                this._frmReportByFRMain = new FrmMain(xmlFileName, xmlFileDirName);
                FrmMainControl.Manager.EmbedControl(this._frmReportByFRMain, pnlExContext);
                this._frmReportByFRMain.StartReport += new FrmMain.StartReportEventHandle(_frmReportByFRMain_StartReport);
                this._frmReportByFRMain.Visible = false;
                this.pnlEmpty.Visible = true;
                // Wires the import pipeline to the loader, so the Start call in the click handler
                // runs asynchLoader1_OnThreadMethod.
                this.asynchLoaderImportQD.OnThreadMethod += new Comm.Controls.Asynchronous.AsynchLoader.DelegateThread(asynchLoader1_OnThreadMethod);
            }
            catch (COMException ex)
            {
                LogHelper.WriteLog("异常", ex);
                throw;
            }
        }

        void _frmReportByFRMain_StartReport(ReportNaviInfo rni)
        {
            // BeginInvoke queues the caption change on the UI thread without waiting, so this
            // handler is safe to call while BatchBuildReport runs off the UI thread in the import
            // method.
            BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                this.asynchLoaderImportQD.LoadingInfo = string.Format("正在生成报表“{0}”", rni.Name);
            }));
        }

        private void OpenBill()
        {
        }

        private void FrmBill_Load(object sender, EventArgs e)
        {

        }

        public void InitData()
        {
            if (_hasInitData) return;
            string xmlFileName = Path.Combine(Consts.EditPath, "bill.mdb");
            // With no database file nothing changes, and the panels keep their current visibility.
            if (File.Exists(xmlFileName))
            {
                _frmReportByFRMain.OpenDataBase();
                // Dataset key "01" is the same key the import adapter writes, so reports are shown
                // only once an import has filled it; otherwise the database is closed again and
                // the empty panel shown.
                if (_frmReportByFRMain.HasDataBase("01"))
                {
                    pnlEmpty.Visible = false;
                    FrmMainControl.Manager.EmbedControl(this._frmReportByFRMain, pnlExContext);
                    this._frmReportByFRMain.LoadReportNaviView();

                    this.asynchLoaderImportQD.Visible = true;
                    // Centers the loader on the form, e.g. Width 968 and loader width 384 give
                    // Left (968 - 384) / 2 = 292.
                    this.asynchLoaderImportQD.Left = (Width - asynchLoaderImportQD.Width) / 2;
                    this.asynchLoaderImportQD.Top = (Height - asynchLoaderImportQD.Height) / 2;
                    // Runs synchronously here, so the loader is visible only for the duration of
                    // this call.
                    this._frmReportByFRMain.BatchBuildReport();
                    _hasInitData = true;
                    this.asynchLoaderImportQD.Visible = false;
                }
                else
                {
                    this.pnlEmpty.Visible = true;
                    this._frmReportByFRMain.CloseDataBase();
                }
            }
        }
        // 窗体激活事件
        private void FrmBill_Shown(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void RefreshData()
        {
            try
            {
                // Every later path is built from EditPath, so an empty value stops here with an
                // error.
                if (string.IsNullOrEmpty(Consts.EditPath))
                {
                    FrmMessage.Show("找不到编辑路径，", FrmMessageType.Error);
                    return;
                }

                string xmlFileName = Path.Combine(Consts.EditPath, "bill.mdb");
                if (!File.Exists(xmlFileName))
                {
                    // Seeds an empty database from the template; a missing template makes
                    // File.Copy throw, which the catch below reports.
                    string billTemplatePath = Path.Combine(Consts.BillDBPath, "bill.mdb");
                    File.Copy(billTemplatePath, xmlFileName);
                }
                InitializeSource();
            }
            catch (Exception ex)
            {
                FrmMessage.Show("刷新数据失败，原因：" + ex.Message, FrmMessageType.Error);
            }
        }

        private void InitializeSource()
        {
            try
            {
            }
            catch (Exception ex)
            {
                FrmMessage.Show("初始化清单失败，原因：" + ex.Message, FrmMessageType.Error);
            }
        }

        // 导入清单
        string qdXmlFileName;
        private void btnImportBill_Click(object sender, EventArgs e)
        {
            ((Control)sender).Parent.Focus();
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "选择清单文件";
            ofd.Filter = "清单文档|*.xml";
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Asks for confirmation only when an index item exists and its exported PDF
                // (FileID.pdf, written at the end of the import) is present.
                FileIndexItemInfo oldBillFileIndexItem = FrmMainControl.Manager.GetQingDanItem();
                if (oldBillFileIndexItem != null)
                {
                    string backupPdfPath = Path.Combine(Consts.EditPath, oldBillFileIndexItem.FileID + ".pdf");
                    if (File.Exists(backupPdfPath))
                    {
                        string info = "将要覆盖原清单文件，是否继续？";
                        if (MessageBox.Show(info, "确认", MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                }
                // Kept in a field because the loader's thread method takes no arguments.
                qdXmlFileName = ofd.FileName;

                this.asynchLoaderImportQD.Left = (Width - asynchLoaderImportQD.Width) / 2;
                this.asynchLoaderImportQD.Top = (Height - asynchLoaderImportQD.Height) / 2;
                this.asynchLoaderImportQD.Visible = true;
                this.asynchLoaderImportQD.BringToFront();

                asynchLoaderImportQD.Start();
            }
        }

        FileIndexItemInfo ImportQD()
        {
            // Reusing the stored index item keeps its FileID across re-imports, so the same PDF
            // name is overwritten; a new item gets a 32-hex-digit GUID without hyphens.
            FileIndexItemInfo qdItem = FrmMainControl.Manager.ReadQingDanIndex();
            if (qdItem == null)
            {
                qdItem = new FileIndexItemInfo();
            }
            qdItem.Name = Path.GetFileNameWithoutExtension(qdXmlFileName);
            qdItem.FileName = Path.GetFileName(qdXmlFileName);
            if (string.IsNullOrEmpty(qdItem.FileID))
            {
                qdItem.FileID = Guid.NewGuid().ToString("N");
            }
            qdItem.Type = "bill";

            // The document is copied under FileNameWithExt before the index is saved, and only
            // then is the XML parsed into the Access database under key "01".
            FrmMainControl.Manager.ImportDocument(qdXmlFileName, qdItem.FileNameWithExt);
            FrmMainControl.Manager.SaveQingDanIndex(qdItem);
            string xmlFileName = Path.Combine(Consts.EditPath, "bill.mdb");
            if (!File.Exists(xmlFileName))
            {
                string billTemplatePath = Path.Combine(Consts.BillDBPath, "bill.mdb");
                File.Copy(billTemplatePath, xmlFileName);
            }
            GlodonBJYJZXV001Adapter adapter = new GlodonBJYJZXV001Adapter(qdXmlFileName, xmlFileName, "01");
            adapter.ParseToAccessDB();
            return qdItem;
        }

        void asynchLoader1_OnThreadMethod()
        {
            FileIndexItemInfo fileItem = null;
            // Invoke blocks until the delegate finishes, so fileItem is assigned before it is read
            // below; ImportQD itself runs on the UI thread.
            this.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                this.pnlEmpty.Visible = false;
                this.asynchLoaderImportQD.LoadingInfo = "正在导入清单，请稍等...";
                this.asynchLoaderImportQD.Refresh();
                fileItem = ImportQD();
            }));
            this.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                this.asynchLoaderImportQD.LoadingInfo = "正在生成报表，请稍后...";
                this.asynchLoaderImportQD.Refresh();
                FrmMainControl.Manager.EmbedControl(this._frmReportByFRMain, pnlExContext);
                this._frmReportByFRMain.OpenDataBase();
                this._frmReportByFRMain.LoadReportNaviView();
            }));
            // Report building and PDF export run on the loader's thread, outside Invoke; progress
            // captions arrive through the StartReport handler.
            this._frmReportByFRMain.BatchBuildReport();
            _hasInitData = true;
            // 导出pdf
            string exportPdfFileName = Path.Combine(Consts.EditPath, "bill.pdf");
            // ImportQD always returns an item, so the PDF is named FileID.pdf whenever the first
            // Invoke completed.
            if (fileItem != null) exportPdfFileName = Path.Combine(Consts.EditPath, fileItem.FileID + ".pdf");
            this._frmReportByFRMain.ExportToPDF(exportPdfFileName);
            this.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                this.asynchLoaderImportQD.Visible = false;
            }));
        }
    }
}
