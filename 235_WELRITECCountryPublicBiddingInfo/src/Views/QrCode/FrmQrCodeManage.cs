/*
 * Hosts a management screen: four navigation labels switch between user-control panels shown
 * inside pnlMain, and a side box switches between a QR-code pane and an APK-download pane. Each
 * Open* method recolors the labels, hides every UserControl child of pnlMain, builds its own panel
 * on first use and docks it to the bottom, shows it, then moves the painted pnlArrow above the
 * chosen label. pnlMainSizeOld holds pnlMain's designer size, which every tab except payment
 * records restores. Buttons in the service-status panel and the guide labels only raise this
 * form's events, so the owner supplies that behavior.
 */
using Comm.Controls.VCL;
using DevControl;
using WELRITEC.CountryPublicBiddingInfo.Properties;
using WELRITEC.HttpWebRequestUtils;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WELRITEC.CountryPublicBiddingInfo.Views.QrCode
{
    public partial class FrmQrCodeManage : Form
    {
        /// <summary>
        /// Each panel field starts null, is created on its first open and is reused afterwards.
        /// </summary>
        CtrlMgServiceStatus _ctrlMgServiceStatus;
        CtrlMgUserCertificate _ctrlMgUserCertificate;
        CtrlMgSignatureManage _ctrlMgSignatureManage;
        CtrlMgPaymentRecords _ctrlMgPaymentRecords;
        Size pnlMainSizeOld;
        /// <summary>
        /// These events are raised with null sender and null args, and only when a handler is
        /// attached.
        /// </summary>
        public event EventHandler OpenQrCodeEvent;
        public event EventHandler ActivateApp;
        public event EventHandler ServiceIntroduction;
        public event EventHandler OperationGuide;
       
        public FrmQrCodeManage()
        {
            InitializeComponent();
            // The text must be set before rendering so the bitmap shows the encoded value.
            // DrawToBitmap copies the control at its current size. Save throws if the target
            // folder is missing, which aborts construction of the form.
            qRCodeControl.Text = Consts.AppDownloadUrlQrCode;
            Bitmap bitmap = new Bitmap(qRCodeControl.Width, qRCodeControl.Height);
            qRCodeControl.DrawToBitmap(bitmap, qRCodeControl.ClientRectangle);
            bitmap.Save(Application.StartupPath + @"\operationGuide\images\手机app激活\u663.png");
            bitmap.Dispose();
            // The size is captured before the first Open* call resizes pnlMain. Service status and
            // the QR pane are the defaults.
            pnlMainSizeOld = pnlMain.Size;
            OpenServiceStatus();
            OpenQrCodeDownload();
        }
        /// <summary>
        /// Adds each Location while walking up the Parent chain, including the top-level form's own
        /// Location. For example, a control at (10,5) inside a panel at (20,15) on a form at
        /// (100,100) gives (130,120).
        /// </summary>
        Point LocationOnClient(Control c)
        {
            Point p = new Point(0, 0);
            do
            {
                p.Offset(c.Location);
                c = c.Parent;
            } while (c != null);
            return p;
        }
        private void lblServiceStatus_Click(object sender, EventArgs e)
        {
            OpenServiceStatus();
        }
        private void lblUserCertificate_Click(object sender, EventArgs e)
        {
            OpenUserCertificate();
        }
        private void lblSignatureManage_Click(object sender, EventArgs e)
        {
            OpenSignatureManage();
        }
        private void lblPaymentRecords_Click(object sender, EventArgs e)
        {
            OpenPaymentRecords();
        }
        private void OpenServiceStatus()
        {
            SetNavigationStyle(lblServiceStatus);
            // Hiding happens before the lazy creation, so a freshly added control is the only one
            // visible.
            SetInvisible();
            pnlMain.Size = pnlMainSizeOld;
            if (_ctrlMgServiceStatus == null)
            {
                _ctrlMgServiceStatus = new CtrlMgServiceStatus();
                // Both handlers forward the click with null arguments; with no subscriber nothing
                // happens.
                _ctrlMgServiceStatus.BtnOpenQrCodeClickEvent += (sender, e) =>
                {
                    if (OpenQrCodeEvent != null)
                        OpenQrCodeEvent(null, null);
                };
                _ctrlMgServiceStatus.BtnActivateClickEvent += (sender, e) =>
                {
                    if (ActivateApp != null)
                    {
                        ActivateApp(null, null);
                    }
                };

                // Docking to the bottom fixes the control's Y, which SetArrowLocation reads to
                // place the arrow.
                _ctrlMgServiceStatus.Dock = DockStyle.Bottom;
                pnlMain.Controls.Add(_ctrlMgServiceStatus);
            }
            _ctrlMgServiceStatus.Visible = true;
            SetArrowLocation(lblServiceStatus);
        }

        public void RefreshServiceStatus()
        {
            // Dropping the reference makes OpenServiceStatus build and add a new control. The
            // earlier instance is removed from pnlMain.Controls and disposed.
            if (_ctrlMgServiceStatus != null)
            {
                pnlMain.Controls.Remove(_ctrlMgServiceStatus);
                _ctrlMgServiceStatus.Dispose();
            }
            _ctrlMgServiceStatus = null;
            OpenServiceStatus();
        }

        private void OpenUserCertificate()
        {
            SetNavigationStyle(lblUserCertificate);
            SetInvisible();

            pnlMain.Size = pnlMainSizeOld;
            if (_ctrlMgUserCertificate == null)
            {
                _ctrlMgUserCertificate = new CtrlMgUserCertificate(Consts.CertificateInfo);
                _ctrlMgUserCertificate.Dock = DockStyle.Bottom;
                pnlMain.Controls.Add(_ctrlMgUserCertificate);
            }
            _ctrlMgUserCertificate.Visible = true;
            SetArrowLocation(lblUserCertificate);
        }
        private void OpenSignatureManage()
        {
            SetNavigationStyle(lblSignatureManage);
            SetInvisible();

            pnlMain.Size = pnlMainSizeOld;
            if (_ctrlMgSignatureManage == null)
            {
                _ctrlMgSignatureManage = new CtrlMgSignatureManage();
                _ctrlMgSignatureManage.Dock = DockStyle.Bottom;
                pnlMain.Controls.Add(_ctrlMgSignatureManage);
            }
            _ctrlMgSignatureManage.Visible = true;
            SetArrowLocation(lblSignatureManage);
        }
        private void OpenPaymentRecords()
        {
            SetNavigationStyle(lblPaymentRecords);
            SetInvisible();
            if (_ctrlMgPaymentRecords == null)
            {
                _ctrlMgPaymentRecords = new CtrlMgPaymentRecords();
                _ctrlMgPaymentRecords.Dock = DockStyle.Bottom;
                pnlMain.Controls.Add(_ctrlMgPaymentRecords);
            }
            // This runs after creation because it needs the panel's pnlNavCon. If pnlMainSizeOld
            // is 670x400 and pnlNavCon is 40 high, pnlMain becomes 670x440.
            pnlMain.Size = new Size(pnlMain.Size.Width, pnlMainSizeOld.Height + _ctrlMgPaymentRecords.pnlNavCon.Height);
            _ctrlMgPaymentRecords.Visible = true;
            SetArrowLocation(lblPaymentRecords);
        }
        private void OpenQrCodeDownload()
        {
            // Each tab label fills a blue 85x22 panel. The active label is docked Top, so the zero
            // width is stretched to the parent, and its height of 20 leaves a 2px blue underline.
            // The inactive label takes the full 85x22 and covers the blue.
            lblQrCodeDownload.Size = new System.Drawing.Size(0, lblApkDownload.Parent.Size.Height - 2);
            lblApkDownload.Size = lblApkDownload.Parent.Size;
            pnlQrCode.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlQrCode.Visible = true;
            pnlApkDownload.Visible = false;
        }
        private void OpenApkDownload()
        {
            lblApkDownload.Size = new System.Drawing.Size(0, lblApkDownload.Parent.Size.Height - 2);
            lblQrCodeDownload.Size = lblQrCodeDownload.Parent.Size;
            pnlApkDownload.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlApkDownload.Visible = true;
            pnlQrCode.Visible = false;
        }
        /// <summary>
        /// Only UserControl children are hidden, so the labels, picImg and pnlArrow stay visible.
        /// </summary>
        private void SetInvisible()
        {
            foreach (Control control in pnlMain.Controls)
            {
                if (control is UserControl)
                {
                    control.Visible = false;
                }
            }
        }
        private void SetNavigationStyle(Control currnetLabel)
        {
            lblServiceStatus.ForeColor = System.Drawing.Color.Black;
            lblUserCertificate.ForeColor = System.Drawing.Color.Black;
            lblSignatureManage.ForeColor = System.Drawing.Color.Black;
            lblPaymentRecords.ForeColor = System.Drawing.Color.Black;
            currnetLabel.ForeColor = System.Drawing.Color.Blue;
        }

        /// <summary>
        /// Three zero-length segments become triangle corners once the path joins and closes them.
        /// For the 36x18 panel the corners are (0,18), (18,0)-(19,0) and (36,18), drawn as a
        /// light-gray outline.
        /// </summary>
        private void pnlArrow_Paint(object sender, PaintEventArgs e)
        {
            using (GraphicsPath gPath = new GraphicsPath())
            using (Pen pen = new Pen(Color.FromArgb(227, 227, 227), 1))
            {
                gPath.AddLine(0, pnlArrow.Height, 0, pnlArrow.Height);
                gPath.AddLine(pnlArrow.Width / 2, 0, pnlArrow.Width / 2 + 1, 0);
                gPath.AddLine(pnlArrow.Width, pnlArrow.Height, pnlArrow.Width, pnlArrow.Height);
                gPath.CloseFigure();
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.DrawPath(pen, gPath);
            }
        }

        private void SetArrowLocation(Label lable)
        {
            // This takes the first UserControl in collection order. With none present, the arrow
            // does not move.
            Control ctrlCurrent = null;
            foreach (Control c in pnlMain.Controls)
            {
                if (c is UserControl)
                {
                    ctrlCurrent = c;
                    break;
                }
            }
            if(ctrlCurrent!=null)
                pnlArrow.Location = new System.Drawing.Point(lable.Location.X + lable.Width / 2 - pnlArrow.Width / 2, ctrlCurrent.Location.Y - pnlArrow.Height+2);
        }

        private void lblQrCodeDownload_Click(object sender, EventArgs e)
        {
            OpenQrCodeDownload();
        }
        private void lblApkDownload_Click(object sender, EventArgs e)
        {
            OpenApkDownload();
        }
        private void btnDown_Click(object sender, EventArgs e)
        {
            // Opens the configured Android download address through the shell's default handler.
            System.Diagnostics.Process.Start(Consts.AppDownloadUrlAndroid);
        }
        private void lblServiceIntroduction_Click(object sender, EventArgs e)
        {
            // Raised only when a subscriber exists; the owner decides what an introduction shows.
            if (ServiceIntroduction != null)
            {
                ServiceIntroduction(null, null);
            }
        }

        private void lblOperationGuide_Click(object sender, EventArgs e)
        {
            if (OperationGuide != null)
            {
                OperationGuide(null, null);
            }
        }

        private void lblVideo_Click(object sender, EventArgs e)
        {
            // Opens a fixed training web page through the shell's default handler.
            System.Diagnostics.Process.Start("http://training.cebpubservice.com/LessonDetail.aspx?type=nomony&TeachCatalogID=680");
        }
    }
}
