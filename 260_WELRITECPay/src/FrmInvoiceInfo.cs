/*
 * Shows the invoice details for one order and previews or downloads the invoice PDF for it. Load
 * creates the PDF viewer inside pnlMain and starts a worker thread that fetches the invoice data
 * and the isCreated flag through frmcontrol. If the invoice exists, the form shows the cached
 * local PDF or downloads it. Otherwise btnDo offers to generate it, which runs GetDownLoadUrl on a
 * new thread. Worker threads and download events touch controls only through Invoke, and
 * FormClosing closes and disposes the viewer.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using WELRITEC.Pay.Properties;
using Comm.Controls.VCL;

using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.User;
using WELRITEC.Res;

using Comm.Library.FileTransfer;
using Comm.Library;
using PDF.Interface;
using PDF.Helper;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.Pay
{
    public partial class FrmInvoiceInfo : Form
    {
        /// <summary>
        /// Win32 values: sending WM_SYSCOMMAND with SC_MOVE plus HTCAPTION makes Windows start a
        /// window move as if the caption bar were being dragged.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        /// <summary>
        /// Holds the downloader most recently built by GetDownloadFileInf; each new download
        /// replaces it.
        /// </summary>
        private IDownloadFile _fileDownload;
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// The order number is used both for the server queries and for the local cache file name,
        /// &lt;invoice folder&gt;//&lt;orderNo&gt;.pdf.
        /// </summary>
        string _orderNo = "";
        FrmPayDocControl frmcontrol = new FrmPayDocControl();
        string _userName = "", _accToken = "", _pwd = "";
        /// <summary>
        /// Set through an out parameter by GetBidPayInvoiceInfoByOrderId on the worker thread; only
        /// the value "01" is treated as an invoice that already exists.
        /// </summary>
        string isCreated = "";
        /// <summary>
        /// Stays null until InitializePdfControl runs, and is null again after FormClosing.
        /// </summary>
        public IPdf _pdfEditor = null;
        /// <summary>
        /// Only stores the credentials and the order; no server work happens until the Load event.
        /// </summary>
        public FrmInvoiceInfo(string userName, string accToken, string pwd, string orderNo)
        {
            InitializeComponent();
            _orderNo = orderNo;
            _userName = userName;
            _accToken = accToken;
            _pwd = pwd;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Releasing the mouse capture first lets the move command take over the drag, so the
        /// borderless form can be moved by its title label.
        /// </summary>
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        /// <summary>
        /// The form has no border style, so a gray frame is drawn by hand; subtracting one from the
        /// width and height keeps the right and bottom edges inside the form (928x738 gives a
        /// 927x737 rectangle).
        /// </summary>
        private void FrmPact_Paint(object sender, PaintEventArgs e)
        {
            Point point = this.PointToClient(this.Location);
            Rectangle rectangle = new Rectangle(point.X, point.Y, this.Width - 1, this.Height - 1);
            e.Graphics.DrawRectangle(Pens.Gray, rectangle);
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Keeps the viewer filling pnlMain after a resize, and does nothing before the viewer
        /// exists.
        /// </summary>
        private void pnlMain_SizeChanged(object sender, EventArgs e)
        {
            if (_pdfEditor != null)
            {
                Size controlSize = new Size(pnlMain.Size.Width, pnlMain.Size.Height);
                this._pdfEditor.Control.Location = new Point(0, 0);
                this._pdfEditor.Control.Size = controlSize;
                this._pdfEditor.Control.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// The button text acts as its mode. The designer's initial text means generate, which asks
        /// for confirmation because an issued invoice cannot be changed; any other text (set to
        /// re-download after a successful load) downloads at once. Both paths run on a new thread
        /// so the UI stays responsive.
        /// </summary>
        private void btnDo_Click(object sender, EventArgs e)
        {
            if (btnDo.Text == "生成发票")
            {
                if (FrmMessage.Show("请确认发票信息，发票开出后，不可修改。是否继续生成？", FrmMessageType.Confirm) == System.Windows.Forms.DialogResult.Yes)
                {
                    System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(GetDownLoadUrl));
                    th.Start();
                }
            }
            else
            {
                System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(GetDownLoadUrl));
                th.Start();
            }
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            // The same path expression appears in GetInvoiceInfo and GetDownLoadUrl, so all three
            // must stay in step.
            string pdfFile = WELRITEC.BaseLibrary.Application.GetInvoicePdfFilePath()+"//"+_orderNo + ".pdf";
            // If no local PDF exists, nothing happens and no message is shown.
            if (System.IO.File.Exists(pdfFile))
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "pdf files(*.pdf)|*.pdf";
                sfd.Title = "选择导出路径";
                sfd.FileName = _orderNo + ".pdf";
                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    var myFileName = sfd.FileName;
                    // Passing true overwrites any file already at the chosen path.
                    System.IO.File.Copy(pdfFile, myFileName, true);
                    MessageBox.Show("导出完成");
                }
            }
        }
        private void FrmInvoiceInfo_Load(object sender, EventArgs e)
        {
            // The viewer is created on the UI thread before the worker starts, so code the worker
            // later marshals back can find _pdfEditor.
            InitializePdfControl();
            System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(GetInvoiceInfo));
            th.Start();
        }
        /// <summary>
        /// 初始化PDF预览控件
        /// </summary>
        private void InitializePdfControl()
        {
            // The guard stops a second call from creating a second viewer.
            if (_pdfEditor == null)
            {
                // The viewer is chosen by the configured PDF id; a null result leaves the form
                // without a preview.
                _pdfEditor = PdfHelper.GetPDF(ServicesConfig.ServicesConfigManager().GetSelectedPDFId());
                if (_pdfEditor != null)
                {
                    // Kept hidden until a file loads, so the lblEmpty placeholder shows meanwhile.
                    _pdfEditor.Control.Visible = false;
                    if (!pnlMain.Controls.Contains(_pdfEditor.Control))
                    {
                        pnlMain.Controls.Add(this._pdfEditor.Control);
                        // The control is undocked, placed at 0,0 and sized to the panel, then set
                        // to Fill so later layout follows pnlMain.
                        _pdfEditor.Control.Dock = DockStyle.None;
                        _pdfEditor.ShowScrollBarButton = 2;
                        _pdfEditor.ShowView = 0;
                        _pdfEditor.ShowDefMenu = false;
                       
                        Size controlSize = new Size(pnlMain.Size.Width, pnlMain.Size.Height);
                        this._pdfEditor.Control.Location = new Point(0, 0);
                        this._pdfEditor.Control.Size = controlSize;
                        this._pdfEditor.Control.Dock = DockStyle.Fill;
                        this._pdfEditor.Control.AutoScroll = true;
                    }
                }
            }
        }
        //获取发票信息
        private void GetInvoiceInfo()
        {
            // Runs on a worker thread. Invoke blocks until the UI thread has run the delegate, so
            // the loading panel is visible before the server call starts.
            this.Invoke(new MethodInvoker(delegate
            {
                panelLoading.Visible = true;
                lblLoading.Text = "正在发票信息，请稍等...";
            }));
            string linfo = "";
            // Blocking server call made off the UI thread; a null result means failure, with the
            // reason in linfo.
            InvoiceInfo invoice = frmcontrol.GetBidPayInvoiceInfoByOrderId(_userName, _accToken, _pwd, _orderNo, out isCreated, ref linfo);
            this.Invoke(new MethodInvoker(delegate
            {
                if (invoice == null)
                {
                    panelLoading.Visible = false;
                    FrmMessage.ShowModal("发票信息获取失败：" + linfo);
                    // When the form is shown with ShowDialog, setting DialogResult closes it.
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
                else
                {
                    lblAddress.Text = "机构注册地址：" + invoice.OrgRegisterAddr;
                    lblBankName.Text = "机构开户行：" + invoice.BankName;
                    lblBankNo.Text = "机构银行账户：" + invoice.BankAccount;
                    lblTaxNo.Text = "税号：" + invoice.TaxNo;
                    lblInvoiceTitle.Text = "发票抬头：" + invoice.InvoiceTitle;
                    lblTel.Text = "机构电话：" + invoice.OrgTelphone;
                    lblType.Text = "发票类型：" + invoice.InvoiceTypeStr;

                    // The invoice already exists on the server: show the cached PDF if there is
                    // one, otherwise download it.
                    if (!string.IsNullOrEmpty(isCreated) && isCreated == "01")
                    {
                        string pdfFile = WELRITEC.BaseLibrary.Application.GetInvoicePdfFilePath() + "//" + _orderNo + ".pdf";
                        if (System.IO.File.Exists(pdfFile))
                        {
                            if (this.IsHandleCreated)
                            {
                                this.Invoke(new MethodInvoker(delegate
                                {
                                    if (_pdfEditor != null)
                                    {
                                        _pdfEditor.Control.Visible = true;
                                        _pdfEditor.LoadFile(pdfFile);
                                        _pdfEditor.ShowToolBar = false;
                                        panelLoading.Visible = false;
                                        lblEmpty.Visible = false;
                                        btnDo.Visible = true;
                                        btnDo.Text = "重新下载";
                                        btnDo.Enabled = true;
                                        btnSaveAs.Visible = true;
                                        btnDo.Enabled = true;
                                        btnSaveAs.Enabled = true;
                                        btnSaveAs.BackColor = Color.FromArgb(0, 153, 255);
                                        // The details panel is hidden so the preview gets the
                                        // space under the title bar.
                                        panelEx1.Visible = false;
                                    }
                                }));
                            }
                        }else
                        {
                            // The cached file is missing, so it is fetched on a new thread.
                            // Control then continues in the download event handlers.
                            System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(GetDownLoadUrl));
                            th.Start();
                        }
                    }
                    else
                    {
                        // No invoice exists yet: only generation is offered, and export stays
                        // disabled and grey because there is no file to copy.
                        btnDo.Enabled = true;
                        btnDo.Visible = true;
                        btnDo.Text = "生成发票";
                        btnSaveAs.Enabled = false;
                        btnSaveAs.Visible = true;
                        btnSaveAs.BackColor = Color.LightGray;
                        panelLoading.Visible = false;
                    }
                }
            }));
        }
        /// <summary>
        /// Worker thread used for first generation, re-download and the retry after a failed open;
        /// the server produces the download URL for the order.
        /// </summary>
        private void GetDownLoadUrl()
        {
            try
            {
                string pdfFile = WELRITEC.BaseLibrary.Application.GetInvoicePdfFilePath() + "//" + _orderNo + ".pdf";
                this.Invoke(new MethodInvoker(() =>
                {
                    this.btnDo.Enabled = false;
                    this.panelLoading.Visible = true;
                    this.lblLoading.Text = "正在下载发票，请稍等...";
                    if (File.Exists(pdfFile))
                    {
                        // Closes the open document so the viewer lets go of the file before the
                        // download overwrites it.
                        _pdfEditor.CloseDoc(0);
                    }
                }));

                string lInfo = "";
                string url = frmcontrol.GetDownloadElecInvoiceUrlByOrderId(_userName, _accToken, _pwd, _orderNo, ref lInfo);
                IDownloadFile downFile = GetDownloadFileInf(url, pdfFile);
                // Each handler is removed before it is added, so a downloader object that is
                // handed back again still has only one subscription per event.
                downFile.FileTranOver -= new FileTranOver(downLoadReceipt_FileTranOver);
                downFile.FileTransferException -= new FileTransferException(downLoadReceipt_FileTransferException);
                downFile.FileTranOver += new FileTranOver(downLoadReceipt_FileTranOver);
                downFile.FileTransferException += new FileTransferException(downLoadReceipt_FileTransferException);
                // The result comes back through FileTranOver or FileTransferException, not through
                // this call.
                downFile.DownFile();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
            }
        }
        /// <summary>
        /// Reads the thread count and retry count from settings on each call, so changes to the
        /// settings apply to the next download.
        /// </summary>
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath)
        {
            int maxThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int retryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, maxThreadCount, retryTimes);
            return _fileDownload;
        }
        /// <summary>
        /// Raised by the downloader, so UI work is marshalled with Invoke. If the file fails to
        /// open, the user may retry, which starts GetDownLoadUrl on a new thread. On success the
        /// form switches to re-download mode and enables export.
        /// </summary>
        private void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                if (_pdfEditor != null && File.Exists(fileName))
                {
                    _pdfEditor.Control.Visible = true;
                    bool isOpen = _pdfEditor.LoadFile(fileName);
                    _pdfEditor.ShowToolBar = false;
                    panelLoading.Visible = false;
                    if (!isOpen)
                    {
                        if (FrmMessage.Show("发票文件未能打开，是否重新下载？", FrmMessageType.Confirm) == DialogResult.Yes)
                        {
                            System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(GetDownLoadUrl));
                            th.Start();
                        }
                    }
                    else
                    {
                        btnDo.Enabled = true;
                        btnDo.Text = "重新下载";
                        btnDo.Visible = true;
                        btnSaveAs.Visible = true;
                        btnSaveAs.Enabled = true;
                        btnSaveAs.BackColor = Color.FromArgb(0, 153, 255);
                        panelEx1.Visible = false;
                        lblEmpty.Visible = false;
                    }
                }
            }));
        }
        /// <summary>
        /// Shows the full exception text, logs it, and re-enables btnDo so the user can retry. The
        /// abort flag is set only after the Invoke call returns.
        /// </summary>
        private void downLoadReceipt_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                lblEmpty.Visible = false;
                btnDo.Enabled = true;
                panelLoading.Visible = false;
                FrmMessage.Show(exception.ToString());
                LogHelper.WriteLog("下载发票异常：", exception);
            }));
            abort = true;
        }
        /// <summary>
        /// The document is closed before the viewer is disposed. Setting the field to null makes
        /// the null checks, such as the one in pnlMain_SizeChanged, skip the disposed viewer.
        /// </summary>
        private void FrmInvoiceInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_pdfEditor == null)
            {
                return;
            }
            _pdfEditor.CloseDoc(0);
            _pdfEditor.Dispose();
            _pdfEditor = null;
        }
    }
}
