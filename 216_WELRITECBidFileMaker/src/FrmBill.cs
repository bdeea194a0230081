/*
 * Shows bill reports for a bid by embedding a report main form in the content panel and running it
 * against bill.mdb under the bid edit path. InitData opens that database and, when it holds data
 * under "02", builds every report; otherwise it shows the empty-bill panel with an import link.
 * ImportBill stores an XML path and starts the loader. The loader's thread method copies the
 * template database if needed, parses the XML into Access under "02", rebuilds the reports and
 * exports them to a PDF named after _fileId. Clicking the import link raises ImportBillEvent for
 * the host to handle.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WELRITEC.ReportByFR;
using WELRITEC.BaseLibrary;
using WELRITEC.Bill;
using WELRITEC.BidFileMaker.Common;
using Comm.Library;
using Comm.Controls.VCL;
using Comm.Controls.Asynchronous;


namespace WELRITEC.BidFileMaker
{
    /// <summary>
    /// 清单预览窗口
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public partial class FrmBill : Form
    {
        /// <summary>
        /// 报表主窗体
        /// </summary>
        private WELRITEC.ReportByFR.FrmMain _frmReportByFRMain;   

        /// <summary>
        /// Set by ImportBill and read later by ImportQD inside the loader's thread method.
        /// </summary>
        private string qdXmlFileName;

        /// <summary>
        /// Base name of the exported PDF, so it should be set before ImportBill is called.
        /// </summary>
        public string _fileId;

        public FrmBill()
        {
            // Only COMException is caught here; any other failure during construction propagates
            // to the caller.
            try
            {
                InitializeComponent();

                string dbFileName = Path.Combine(Consts.BidEditPath, "bill.mdb");
                string completeTemplatePath = WELRITEC.BaseLibrary.Application.GetApplicationReportPath();

                // The report form is created once and reused by InitData and the import, each of
                // which opens and closes its database around its own work.
                _frmReportByFRMain = new WELRITEC.ReportByFR.FrmMain(dbFileName, completeTemplatePath);
                EmbedControl(_frmReportByFRMain, pnlExContext);
                _frmReportByFRMain.StartReport += _frmReportByFRMain_StartReport;
                _frmReportByFRMain.Visible = false;

                asynchLoaderImportQD.OnThreadMethod += asynchLoader1_OnThreadMethod;
            }
            catch (System.Runtime.InteropServices.COMException ce)
            {
                LogHelper.WriteLog(ce.Message, ce);
            }
        }

        public void EmbedControl(Control control, Control parentControl)
        {
            // A Form must have TopLevel set to false before it can be given a parent control,
            // otherwise assigning Parent throws.
            if (control is Form)
            {
                ((Form)control).TopLevel = false;
                ((Form)control).FormBorderStyle = FormBorderStyle.None;                
                control.Visible = false;
            }
            // Clearing swaps the content, so embedding the empty panel removes the report form and
            // embedding the report form removes the empty panel; cleared controls are not
            // disposed.
            parentControl.Controls.Clear();
            control.Parent = parentControl;
            control.Dock = DockStyle.Fill;
            control.Visible = true;
        }

        private void _frmReportByFRMain_StartReport(ReportNaviInfo rni)
        {
            // BeginInvoke posts the label update to the UI thread without waiting, so report
            // generation is not held up.
            BeginInvoke((MethodInvoker)delegate()
            {
                asynchLoaderImportQD.LoadingInfo = string.Format("正在生成报表“{0}”", rni.Name);
            });
        }

        private void OpenBill()
        {
        }

        private void FrmBill_Load(object sender, EventArgs e)
        {           

        }
        
        public void InitData()
        {
            string dbFileName = Path.Combine(Consts.BidEditPath, "bill.mdb");

            if (File.Exists(dbFileName))
            {
                // The database is closed after the try, so it is released whether the check
                // succeeds, fails or throws.
                _frmReportByFRMain.OpenDataBase();

                try
                {
                    // "02" is the same key the import adapter writes under, so a database without
                    // it is treated as having no imported bill.
                    if ( _frmReportByFRMain.HasDataBase("02") )
                    {
                        EmbedControl(_frmReportByFRMain, pnlExContext);
                        _frmReportByFRMain.LoadReportNaviView();
                        _frmReportByFRMain.BatchBuildReport();
                    }
                    else
                    {
                        pnlBillEmpty.Visible = true;
                        EmbedControl(pnlBillEmpty, pnlExContext);
                    }
                }
                catch (Exception dbe)
                {
                    LogHelper.WriteLog(dbe.Message, dbe);
                }

                _frmReportByFRMain.CloseDataBase();
            }
        }


        private void FrmBill_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 导入清单事件
        /// </summary>
        public event EventHandler ImportBillEvent;

        public void ImportBill(string xmlFile)
        {
            qdXmlFileName = xmlFile;
            // Centers the loader in the form; with a 968-wide form and a 384-wide loader, Left is
            // (968-384)/2 = 292.
            asynchLoaderImportQD.Left = (this.Width - asynchLoaderImportQD.Width) / 2;
            asynchLoaderImportQD.Top = (this.Height - asynchLoaderImportQD.Height) / 2;
            asynchLoaderImportQD.Visible = true;
            this.pnlBillEmpty.Visible = false;

            asynchLoaderImportQD.BringToFront();
            asynchLoaderImportQD.Start();
        }


        private void ImportQD()
        {
            string dbFileName = Path.Combine(Consts.BidEditPath, "bill.mdb");

            var demoFileName = string.Empty;
            // The template database is copied only when none exists; File.Copy without overwrite
            // would throw if the target were already present.
            if ( !File.Exists(dbFileName) )
            {
                demoFileName = Path.Combine(Consts.BillTemplateDBPath, "bill.mdb");
                File.Copy(demoFileName, dbFileName);
            }
            

            var adapter = new WELRITEC.Bill.DBAdapter.GlodonBJYJZXV001Adapter(this.qdXmlFileName, dbFileName, "02");
            adapter.ParseToAccessDB();
        }

        private void asynchLoader1_OnThreadMethod()
        {
            // Invoke blocks until the delegate finishes on the UI thread, so the import is
            // complete before report generation starts.
            this.Invoke((MethodInvoker)delegate()
            {
                this.asynchLoaderImportQD.LoadingInfo = "正在导入清单，请稍等...";
                this.asynchLoaderImportQD.Refresh();

                ImportQD();
            });

            try
            {
                this.Invoke((MethodInvoker)delegate()
                {
                    this.asynchLoaderImportQD.LoadingInfo = "正在生成报表，请稍后...";
                    this.asynchLoaderImportQD.Refresh();

                    EmbedControl(_frmReportByFRMain, pnlExContext);
                    _frmReportByFRMain.OpenDataBase();
                    _frmReportByFRMain.LoadReportNaviView();
                });

                // Building and exporting run outside Invoke, after the navigation view has been
                // loaded on the UI thread.
                _frmReportByFRMain.BatchBuildReport();

                var pdfFileName = Path.Combine(Consts.BidEditPath, this._fileId + ".pdf");
                _frmReportByFRMain.ExportToPDF( pdfFileName );
            }
            finally
            {
                // Runs even if building or export throws, so the database is closed and the loader
                // hidden.
                _frmReportByFRMain.CloseDataBase();     

                this.Invoke((MethodInvoker)delegate()
                {                
                    asynchLoaderImportQD.Visible = false;
                });
            }

        }

        private void FrmBill_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void lblImportBill_Click(object sender, EventArgs e)
        {
            // Raised with a null sender and null arguments.
            if ( ImportBillEvent != null )
                ImportBillEvent(null, null);
        }
    }
}
