/*
 * Displays a PDF in a dialog whose acknowledge button stays disabled for a 30-second countdown.
 * The constructor resolves the PDF path under the platform resource folder, prepares a one-second
 * timer without starting it, and places the configured PDF viewer control inside panelEx1. Load
 * starts the timer and closes the form if the viewer is missing, the file is absent or loading
 * fails. Each tick runs off the UI thread, so it marshals button updates through Invoke, and the
 * final tick enables the button, whose click closes the form. Closing stops the timer and closes
 * the PDF document only once the countdown has reached zero.
 */
using System;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.User;
using PDF.Helper;
using PDF.Interface;
using Comm.Library;
using System.Timers;
using System.Drawing;
using System.IO;

namespace WELRITEC.BiddingInfo
{
    public partial class FrmBidEditTip : SkinForm.FormUI.FrmSkin
    {
        private string BidEditTip = "BidEditTip.pdf";
        /// <summary>
        /// Static, so every instance of this form shares one viewer; the constructor replaces it
        /// and the closing error path sets it to null.
        /// </summary>
        public static IPdf PDFShow;
        string _pdfFile = "";
        FrmMainControl _frmMainControl = new FrmMainControl();

        /// <summary>
        /// Seconds left before the button unlocks; the start value matches the designer's initial
        /// button text of 30s.
        /// </summary>
        private int _secondsLeft = 30;

        private System.Timers.Timer timerCountdown = new System.Timers.Timer();

        private UserInfo _userInfo = new UserInfo();
        private string _bulletinId;

        public FrmBidEditTip()
        {
            try
            {
                //pdf文件路径
                string pdfPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootResPlatformPath(), BidEditTip);               

                InitializeComponent();

                //设置定时器
                timerCountdown.Interval = 1000;
                // Removing the handler before adding it keeps it attached only once, so each tick
                // decrements _secondsLeft only once.
                timerCountdown.Elapsed -= new System.Timers.ElapsedEventHandler(timerCountdown_Elapsed);
                timerCountdown.Elapsed += new System.Timers.ElapsedEventHandler(timerCountdown_Elapsed);
                // Left off here because FrmShowPDF_Load starts it, so the countdown begins when
                // the form loads rather than when it is built.
                timerCountdown.Enabled = false;

                _pdfFile = pdfPath;

                // The viewer comes from the PDF id selected in the services configuration and may
                // be null, which Load reports.
                PDFShow = PdfHelper.GetPDF(WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedPDFId());
                if (PDFShow != null)
                {
                    // The viewer is added and configured only when it is not already a child of
                    // panelEx1, so it is never added twice.
                    if (!this.panelEx1.Controls.Contains(PDFShow.Control))
                    {
                        this.panelEx1.Controls.Add(PDFShow.Control);

                        PDFShow.SetPreview();
                        // Docking is cleared while an explicit origin and the panel's size are
                        // set, then Fill keeps the viewer tracking the panel.
                        PDFShow.Control.Dock = DockStyle.None;
                        PDFShow.ShowScrollBarButton = 1;
                        PDFShow.ShowView = 0;
                        PDFShow.ShowDefMenu = false;
                        PDFShow.ShowToolBar = false;
                        Size size = new Size(this.panelEx1.Size.Width, this.panelEx1.Size.Height);
                        PDFShow.Control.Location = new Point(0, 0);
                        PDFShow.Control.Size = size;
                        PDFShow.Control.Dock = DockStyle.Fill;
                    }
                }
            }catch(Exception ex)
            {
                LogHelper.WriteLog("FrmBidEditTip:", ex);
            }
            
        }
        public void InitializeData(UserInfo userInfo, string bulletinId)
        {
            _userInfo = userInfo;
            _bulletinId = bulletinId;
        }
        #region 定时器
        private void timerCountdown_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Invoke needs a live window handle, and the timer can fire before the handle
                // exists or after disposal, so the update is skipped then.
                if (!IsDisposed && IsHandleCreated)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        btnAgree.Text = "我已知晓(" + _secondsLeft.ToString() + "s)";
                    }));
                }
                // The label shows the value before it is decremented: the first tick shows 30s,
                // and the thirtieth shows 1s then reaches 0, unlocking the button about 30 seconds
                // after Load.
                _secondsLeft -= 1;
                if (_secondsLeft <= 0)
                {
                    if (!IsDisposed && IsHandleCreated)
                    {
                        Invoke(new MethodInvoker(() =>
                        {
                            btnAgree.Enabled = true;
                            btnAgree.BackColor = Color.FromArgb(14, 108, 201);
                            btnAgree.Text = "我已知晓";

                            timerCountdown.Enabled = false;
                        }));

                    }
                }
            }
            catch (Exception ex)
            {
                // On any error the button is unlocked anyway so the dialog can still be dismissed.
                if (!IsDisposed && IsHandleCreated)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        btnAgree.Enabled = true;
                        btnAgree.BackColor = Color.FromArgb(14, 108, 201);
                        btnAgree.Text = "我已知晓";

                        timerCountdown.Enabled = false;
                    }));
                }

                LogHelper.WriteLog("timerCountdown:", ex);
            }


        }
        #endregion

        private void panelEx1_SizeChanged(object sender, EventArgs e)
        {
            if (PDFShow != null)
            {
                Size size = new Size(this.panelEx1.Size.Width, this.panelEx1.Size.Height);
                PDFShow.Control.Location = new Point(0, 0);
                PDFShow.Control.Size = size;
                PDFShow.Control.Dock = DockStyle.Fill;
            }
        }

        private void FrmShowPDF_Load(object sender, EventArgs e)
        {
            timerCountdown.Enabled = true;

            if (PDFShow == null)
            {
                MessageBox.Show("PDF控件创建失败！");
                this.Close();
                return;
            }
            if (!System.IO.File.Exists(_pdfFile))
            {
                MessageBox.Show("PDF文件不存在！");
                this.Close();
                return;
            }
            if (!PDFShow.LoadFile(_pdfFile))
            {
                this.Close();
                return;
            }
        }

        private void FrmShowPDF_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                timerCountdown.Enabled = false;
                // Closing before the countdown ends, including the early closes from Load, skips
                // CloseDoc.
                if (_secondsLeft > 0)
                {
                    return;
                }
                if (PDFShow != null)
                {
                    PDFShow.CloseDoc(0);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("FrmShowPDF_FormClosing:", ex);
                PDFShow = null;
                this.Close();
            }           
        }


        #region 同意

        private void btnAgree_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion


    }
}
