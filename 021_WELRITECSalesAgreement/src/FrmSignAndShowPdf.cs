/*
 * Shows one file at a time in a single reused form, with the viewer control docked to fill
 * pnlMain. ShowDownLoadPdf opens a file as FileIsPDF and records how many signatures it already
 * has; ShowLocalPdf opens a file as FileIsNotPDF with the title panel hidden. Both methods rebuild
 * the control through IniCtrl and hide the loading overlay. On closing, if the static ctrltype is
 * "00", the form compares the current signature count with the recorded one and raises
 * setCheckHandleHandle. It then closes the file, detaches the control and raises setCloseHandle.
 */
using WELRITEC.Internationalized;
using WELRITEC.PDFSignModels;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.SalesAgreement.Common;
using SkinForm.FormUI;
using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.PDFAndSign;
using WELRITEC.SalesAgreement.Properties;

namespace WELRITEC.SalesAgreement
{
    public partial class FrmSignAndShowPdf : FrmSkin
    {
        /// <summary>
        /// Read only in FormClosing: the signature result is reported only when this equals "00".
        /// Because it is static, every instance shares it.
        /// </summary>
        public static string ctrltype = "";
        public delegate void SetCheckHandle(string checkstr);
        /// <summary>
        /// Receives "true" when more signatures exist at close than when the file was loaded, and
        /// an empty string otherwise.
        /// </summary>
        public event SetCheckHandle setCheckHandleHandle;
        public delegate void SetCloseHandle();
        /// <summary>
        /// Raised after the file is closed and the control is removed from pnlMain.
        /// </summary>
        public event SetCloseHandle setCloseHandle;

        #region 单例


        /// <summary>
        /// Lock object used when the single instance is created.
        /// </summary>
        private static readonly object _obj = new object();
        private static FrmSignAndShowPdf instance = null;

        /// <summary>
        /// 初始化<see cref="FrmSignAndShowPdf"/>类的新实例。
        /// </summary>
        private FrmSignAndShowPdf()
        {
            InitializeComponent();
            // Both Show methods overwrite this before loading a file.
            NeedSignType = Consts.Instance.GetNeedSign();
        }
        /// <summary>
        /// 获取<see cref="FrmSignAndShowPdf"/>类的实例。
        /// </summary>
        public static FrmSignAndShowPdf Instance
        {
            get
            {
                // The instance is created on first access and then reused, so per-file state is
                // reset in IniCtrl and FormClosing rather than in the constructor.
                if (null == instance)
                {
                    lock (_obj)
                    {
                        instance = new FrmSignAndShowPdf();
                    }
                }
                return instance;
            }
        }
        #endregion

        #region 初始化
        /// <summary>
        /// Signature count recorded when a file is loaded, used as the baseline at close.
        /// ShowLocalPdf never sets it, so for local files it stays 0.
        /// </summary>
        private int PDFSignaturecount = 0;

        private NeedSignType NeedSignType;

        /// <summary>
        /// Tells Load whether to show the loading overlay. Either Show method sets it, and
        /// FormClosing clears it.
        /// </summary>
        public bool AlreadyLoadPdf = false;

        /// <summary>
        /// 展示控件
        /// </summary>
        private CtrlSignShowPdf ctrlpdf = null;

        /// <summary>
        /// 签名 还有提交
        /// </summary>
        /// <param name="needSignature"></param>
        /// <param name="needSubmit"></param>
        public void IniCtrl(bool needSignature, bool needSubmit)
        {

            // Reset so that a count from the previous file cannot carry over into the next
            // comparison.
            PDFSignaturecount = 0;

            // A hosted control is removed, disposed and replaced, so each file gets a new viewer
            // built with needSubmit.
            if (pnlMain.Controls.Contains(ctrlpdf))
            {
                pnlMain.Controls.Remove(ctrlpdf);
                ctrlpdf.Dispose();
                ctrlpdf = new CtrlSignShowPdf(needSubmit);
                pnlMain.Controls.Add(ctrlpdf);
                ctrlpdf.Dock = DockStyle.Fill;

            }
            else
            {
                // After FormClosing detaches the control, ctrlpdf still references it without
                // pnlMain holding it, so it is disposed here. On first use it is null.
                ctrlpdf?.Dispose();
                ctrlpdf = new CtrlSignShowPdf(needSubmit);
                pnlMain.Controls.Add(ctrlpdf);
                ctrlpdf.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// 不用提交
        /// </summary>
        /// <param name="needSignature"></param>
        public void IniCtrl(bool needSignature)
        {
            PDFSignaturecount = 0;

            if (pnlMain.Controls.Contains(ctrlpdf))
            {
                pnlMain.Controls.Remove(ctrlpdf);
                ctrlpdf.Dispose();
                ctrlpdf = new CtrlSignShowPdf(false);
                // Hides the title panel in the no-submit variant that ShowLocalPdf uses.
                ctrlpdf.SetPnlTitleVisible(false);
                pnlMain.Controls.Add(ctrlpdf);
                ctrlpdf.Dock = DockStyle.Fill;

            }
            else
            {
                ctrlpdf?.Dispose();
                ctrlpdf = new CtrlSignShowPdf(false);
                ctrlpdf.SetPnlTitleVisible(false);
                pnlMain.Controls.Add(ctrlpdf);
                ctrlpdf.Dock = DockStyle.Fill;
            }
        }
        #endregion


        /// <summary>
        /// 显示下载的文件
        /// </summary>
        /// <param name="pdffile"></param>
        /// <param name="title"></param>
        public void ShowDownLoadPdf(string pdffile, string title)
        {
            this.Text = title;
            // Passed to Init, and later read by FormClosing to choose PDFSignature instead of
            // PDFPreview.
            NeedSignType = NeedSignType.FileIsPDF;
            IniCtrl(true, false);
            ctrlpdf.Init(pdffile, NeedSignType);
            // For example, with 2 existing signatures and 3 at close, 3 > 2, so the event receives
            // "true".
            PDFSignaturecount = ctrlpdf.PDFSignature.GetSignatureCount();
            pnlFormLoading.Visible = false;
            AlreadyLoadPdf = true;
        }

        /// <summary>
        /// 显示本地文件
        /// </summary>
        /// <param name="pdffile"></param>
        /// <param name="title"></param>
        public void ShowLocalPdf(string pdffile,string title)
        {
            this.Text = title;
            // Makes FormClosing consult PDFPreview. The baseline stays 0 from IniCtrl, so any
            // signature present at close counts as new.
            NeedSignType = NeedSignType.FileIsNotPDF;
            IniCtrl(false);
            ctrlpdf.Init(pdffile, NeedSignType);
            pnlFormLoading.Visible = false;
            AlreadyLoadPdf = true;
        }

        #region 关闭事件
        private void FrmSignAndShowPdf_Load(object sender, EventArgs e)
        {
            // Raised above the docked viewer, and shown only if Load runs before any file has been
            // loaded.
            pnlFormLoading.BringToFront();
            if (!AlreadyLoadPdf)
            {
                pnlFormLoading.Visible = true;
            }
            else
            {
                pnlFormLoading.Visible = false;
            }
        }
        /// <summary>
        /// 关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSignAndShowPdf_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ctrlpdf != null)
            {

                if (NeedSignType == NeedSignType.FileIsNotPDF)
                {
                    if (ctrlpdf.PDFPreview != null)
                    {
                        // The result is reported only for ctrltype "00", but the file is closed in
                        // every case.
                        if (ctrltype == "00")
                        {
                            if (ctrlpdf.PDFPreview.GetSignatureCount() > PDFSignaturecount)
                            {
                                setCheckHandleHandle?.Invoke("true");
                            }
                            else
                            {
                                setCheckHandleHandle?.Invoke("");
                            }
                        }

                        ctrlpdf.PDFPreview.ClosePDFFile();
                    }
                }
                else
                {
                    if (ctrlpdf.PDFSignature != null)
                    {
                        if (ctrltype == "00")
                        {
                            if (ctrlpdf.PDFSignature.GetSignatureCount() > PDFSignaturecount)
                            {
                                setCheckHandleHandle?.Invoke("true");
                            }
                            else
                            {
                                setCheckHandleHandle?.Invoke("");
                            }
                        }
                        ctrlpdf.PDFSignature.ClosePDFFile();
                    }
                }
                // Detached here without being disposed; the next IniCtrl call finds it outside
                // pnlMain and disposes it.
                pnlMain.Controls.Remove(ctrlpdf);
                setCloseHandle();

            }
            // Cleared so the next Load shows the overlay until a new file arrives.
            AlreadyLoadPdf = false;
        }
        #endregion








        private void FrmSignAndShowPdf_SizeChanged(object sender, EventArgs e)
        {
            pnlFormLoading.BringToFront();
            // Centers the overlay in pnlMain. For example, a width of 1159 and an overlay of 205
            // give x = (1159 - 205) / 2 = 477.
            pnlFormLoading.Location = new Point((pnlMain.Width - pnlFormLoading.Width) / 2, (pnlMain.Height - pnlFormLoading.Height) / 2);
        }
    }
}
