using Comm.Library;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using WELRITEC.DevLocalization;
using WELRITEC.BaseLibrary;
using PDF.Helper;
using PDF.Interface;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.ShowDoc
{
    /// <summary>
    /// 181 的完成页用到的部分：共用完成页的PDF控件、只读打开、签章（CA、扫码、连续签章）和监视外部编辑的Word文件
    /// </summary>
    public partial class FrmShowDoc
    {
        /// <summary>
        /// 签章结束（成功或失败）后触发，setBtnVisible 为签章按钮是否仍可用
        /// </summary>
        public event EventHandler OnAddSignBtnVisibleEvent;

        /// <summary>
        /// 连续签章开始或结束时触发，pnlContinueSignVisibleStatus 为是否在连续签章中
        /// </summary>
        public event EventHandler OnContinueSignPnlVisibleEvent;

        public bool setBtnVisible = true;

        public bool pnlContinueSignVisibleStatus = false;

        private FileSystemWatcher _tempFileWatcher = null;

        public FrmShowDoc(string docPath, DataItemList dataItemListInline, bool isReadOnly, IPdf pdfEditor)
        {
            InitializeComponent();
            Localizer.Active = new DateEditLocal();
            _dataItemListInline = dataItemListInline;
            _docPath = docPath;
            btnReloadFile.Enabled = false;
            pnlEditControl.Enabled = !isReadOnly;
            if (pdfEditor != null)
            {
                ChangePdfControl(pdfEditor);
            }
            else
            {
                InitPdfControl();
            }
        }

        /// <summary>
        /// 打开文件；isReload 为真时同一文件也重新读取（文件内容已变）
        /// </summary>
        public void OpenDocFile(string docPath, DataItemList dataItemListInline, bool isReadOnly, bool isReload)
        {
            pnlEditControl.Enabled = !isReadOnly;
            if (isReload && docPath.Equals(_docPath, StringComparison.CurrentCultureIgnoreCase))
            {
                _docPath = string.Empty;
            }
            OpenDocFile(docPath, dataItemListInline);
        }

        /// <summary>
        /// 换用另一个PDF控件（如签章要求的另一类型），载入当前的PDF
        /// </summary>
        public void ChangePdfControl(IPdf pdfEditor)
        {
            if (pdfEditor == null)
            {
                return;
            }
            if (PDFEditor != null && PDFEditor != pdfEditor && pnlPDF.Controls.Contains(PDFEditor.Control))
            {
                pnlPDF.Controls.Remove(PDFEditor.Control);
            }
            PDFEditor = pdfEditor;
            PDFEditor.Control.Visible = true;
            if (!pnlPDF.Controls.Contains(PDFEditor.Control))
            {
                pnlPDF.Controls.Add(PDFEditor.Control);
            }
            PDFEditor.Control.Dock = DockStyle.Fill;
            PDFEditor.ShowDefMenu = false;
            PDFEditor.ShowToolBar = false;
            PDFEditor.ShowScrollBarButton = 1;
            if (!string.IsNullOrEmpty(_pdfPath) && File.Exists(_pdfPath))
            {
                PDFEditor.LoadFile(_pdfPath);
            }
        }

        /// <summary>
        /// CA签章（pdfType：平台的签章控件类型）
        /// </summary>
        public void AddSealByCA(string pdfType)
        {
            PrepareSign(pdfType, 0);
            AddSeal();
        }

        /// <summary>
        /// 扫码签章
        /// </summary>
        public void AddSealByPhone(string pdfType, string caType, string userName, string password, string accessToken, string serviceUrl, int toolBarHeight)
        {
            PrepareSign(pdfType, toolBarHeight);
            IPdfQRCode qrCode = PDFEditor as IPdfQRCode;
            if (qrCode != null)
            {
                qrCode.SetServiceUrl(serviceUrl);
                qrCode.SetUserName(userName);
                qrCode.SetAccessToken(accessToken);
                qrCode.SetCAOrgType(caType);
            }
            IPdfContinuousSign continuousSign = PDFEditor as IPdfContinuousSign;
            if (continuousSign != null)
            {
                continuousSign.OnSetUpContinuousSign -= ContinuousSign_OnSetUp;
                continuousSign.OnSetUpContinuousSign += ContinuousSign_OnSetUp;
                continuousSign.OnCancleContinuousSign -= ContinuousSign_OnCancle;
                continuousSign.OnCancleContinuousSign += ContinuousSign_OnCancle;
            }
            AddSeal();
        }

        /// <summary>
        /// 退出连续签章，控件不支持连续签章时为false
        /// </summary>
        public bool ExitContinueSign()
        {
            IPdfContinuousSign continuousSign = PDFEditor as IPdfContinuousSign;
            if (continuousSign == null)
            {
                return false;
            }
            continuousSign.CancleConinuousSignModel();
            SetContinueSign(false);
            return true;
        }

        /// <summary>
        /// 监视在外部程序中编辑的Word文件，保存后重新生成PDF
        /// </summary>
        public void WatchTempFile()
        {
            if (string.IsNullOrEmpty(_docPath) || !File.Exists(_docPath))
            {
                return;
            }
            if (_tempFileWatcher != null)
            {
                _tempFileWatcher.Dispose();
            }
            _tempFileWatcher = new FileSystemWatcher(Path.GetDirectoryName(_docPath), Path.GetFileName(_docPath));
            _tempFileWatcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.Size;
            _tempFileWatcher.Changed += (s, e) =>
            {
                if (IsHandleCreated)
                {
                    BeginInvoke(new MethodInvoker(UpdateBookmarksAndPdf));
                }
            };
            _tempFileWatcher.EnableRaisingEvents = true;
        }

        private void PrepareSign(string pdfType, int toolBarHeight)
        {
            if (PDFEditor == null || PDFEditor.PdfType() != pdfType)
            {
                IPdf pdfEditor = PdfHelper.GetPDF(pdfType);
                if (pdfEditor != null)
                {
                    if (PDFEditor != null)
                    {
                        PDFEditor.CloseDoc(1);
                    }
                    ChangePdfControl(pdfEditor);
                    PDFEditor.Control.Location = new Point(1, toolBarHeight);
                }
            }
            if (PDFEditor != null)
            {
                PDFEditor.OnAddSignature -= PDFEditor_OnAddSignature;
                PDFEditor.OnAddSignature += PDFEditor_OnAddSignature;
                PDFEditor.SetSignView();
            }
        }

        private void AddSeal()
        {
            if (PDFEditor == null)
            {
                FrmMessage.Show("签章控件加载失败！");
                SetSignBtnVisible(true);
                return;
            }
            if (!PDFEditor.AddSeal())
            {
                LogHelper.WriteLog("签章未完成：" + PDFEditor.GetLastErrorMsg());
                SetSignBtnVisible(true);
            }
        }

        private void PDFEditor_OnAddSignature(object sender, ControlEventArgs e)
        {
            if (PDFEditor.IsHaveSigned && !string.IsNullOrEmpty(_pdfPath))
            {
                PDFEditor.SaveAs(_pdfPath);
            }
            SetSignBtnVisible(!PDFEditor.IsHaveSigned);
        }

        private void ContinuousSign_OnSetUp(object sender, ControlEventArgs e)
        {
            SetContinueSign(true);
        }

        private void ContinuousSign_OnCancle(object sender, ControlEventArgs e)
        {
            SetContinueSign(false);
        }

        private void SetSignBtnVisible(bool visible)
        {
            setBtnVisible = visible;
            OnAddSignBtnVisibleEvent?.Invoke(this, EventArgs.Empty);
        }

        private void SetContinueSign(bool isContinue)
        {
            pnlContinueSignVisibleStatus = isContinue;
            OnContinueSignPnlVisibleEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
