/*
 * Runs a borderless four-step wizard: agreement, identity confirmation, certificate application,
 * then app download. Each step is a user control docked into pnlContent, and only one is shown at
 * a time. Each step method removes the previous control, stores the new step in _state and
 * refreshes the header. The header labels' Paint handlers then recolor themselves from _state and
 * swap the step and arrow icons. Steps advance only through the child controls' button events, and
 * the confirm step hands a CertificateInfo on to the certificate step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Comm.Controls.VCL;
using WELRITEC.CountryPublicBiddingInfo.Common.Enums;
using WELRITEC.QRCodeService.Model;

namespace WELRITEC.CountryPublicBiddingInfo.Views.QrCode
{
    public class FrmOpeningQrCodeProcess : Form
    {
        #region field
        private String _bulletinType;
        /// <summary>
        /// 变更类型
        /// </summary>
        public AlterNoticeType _alterNoticeType { get; set; }
        /// <summary>
        /// 公告类型
        /// </summary>
        public NoticeType _currentNoticeType { get; set; }
        /// <summary>
        /// The step now on screen. Only SetStepUI writes it, and every header Paint handler reads
        /// it to decide which label is highlighted.
        /// </summary>
        private BulletinPubishState _state;
        private String _fileType;
        private bool _isQRSignature = true; //是否二维码签章
        // Header images are read once and reused on every paint.
        private readonly Image _imgArrow1 = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.箭头1;
        private readonly Image _imgArrow2 = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.箭头2;
        private readonly Image _imgStep1 = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.步骤1;
        /// <summary>
        /// The suffixed images are the inactive forms. A Paint handler uses the plain image when
        /// its step is current and the suffixed one otherwise.
        /// </summary>
        private readonly Image _imgStep1_1 = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.步骤1_1;
        private readonly Image _imgStep2 = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.步骤2;
        private readonly Image _imgStep2_2 = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.步骤2_2;
        private readonly Image _imgStep3 = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.步骤3;
        private readonly Image _imgStep3_3 = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.步骤3_3;
        private readonly Image _imgStep4 = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.步骤4;
        private readonly Image _imgStep4_4 = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.步骤4_4;

        private IContainer components = null;
        private PanelEx panelExHeader;
        private Label lblThird;
        private Label lblSecond;
        private Label lblFirst;
        private PanelEx panelExBody;
        private PanelEx pnlContent;
        private Panel panelEmpty;
        private PictureBox picLoading;
        private Panel panelUpload;
        private Label lblUploadingFile;
        private ProgressBar progressBarDownLoad;
        private Label lblStep1;
        private Label lblStep2;
        private Label lblArrow1;
        private Label lblStep3;
        private Label lblArrow2;
        private Label lblFourth;
        private Label lblStep4;
        private Label lblArrow3;
        private PanelEx pnlMain;
        #endregion

        #region event
        public event LoadingModelEventHandler BasicInfoFormLoadingModel;
        public event LoadingModelEventHandler CandidateFromLoadingModel;
        public event LoadingModelEventHandler AddPackFormLoadingModel;
        public event LoadingModelEventHandler BulletPubishFormLoadingModel;
        public event LoadingModelEventHandler PDFEditFormLoadingModel;
        public event RefreshFromEvent CreateSuccess;
        ///标记：是否更新用户信息
        public event EventHandler UpdateUserInfolHanddle;
        public delegate bool LoadingModelEventHandler(object sender, EventArgs e);
        public delegate void RefreshFromEvent();
        public event RefreshForm RefreshFormInPanel;
        public delegate void RefreshForm(Object sender, String type, List<String> updateNodes);
        ///登陆页面事件关闭
        public event EventHandler CloseEvent;
        #endregion
        #region ctor
        /// <summary>
        /// The wizard opens on step one as soon as it is built, so the first thing shown is the
        /// agreement.
        /// </summary>
        public FrmOpeningQrCodeProcess()
        {
            InitializeComponent();
            // The agreement step does not call ClearContent, because pnlContent is still empty at
            // this point.
            OpenQrCodeAgreement();
        }
        #endregion

        #region default
        //1、开通协议
        private void OpenQrCodeAgreement()
        {
            SetStepUI(BulletinPubishState.First);
            CtrlQrCodeAgreement user = new CtrlQrCodeAgreement();

            // Closing from the agreement leaves DialogResult unset, so the caller can tell it
            // apart from a finished run.
            user.CloseEvent += (object sender, EventArgs e) => 
            {
                Close();
            };

            // Agreeing is the only way forward from step one, and there is no path back to an
            // earlier step.
            user.BtnAgreeClickEvent += (object sender, EventArgs e) =>
            {
                OpenConfirmIdentityInfo();
                
            };
            // Fill docking makes the step control take the whole content area.
            user.Dock = DockStyle.Fill;
            pnlContent.Controls.Add(user);
        }
        //2、身份确认
        private void OpenConfirmIdentityInfo()
        {
            // The old step must be removed before the new one is added. Otherwise two Fill-docked
            // controls would share pnlContent.
            ClearContent();
            SetStepUI(BulletinPubishState.Second);
            CtrlConfirmIdentityInfo user = new CtrlConfirmIdentityInfo();
            user.BtnOkClickEvent += (object sender, EventArgs e) =>
            {
                // The confirm control must raise this event with the certificate as sender. Any
                // other sender makes this cast throw InvalidCastException.
                OpenApplyCredential((CertificateInfo)sender);

            };
            user.BtnCancelClickEvent += (object sender, EventArgs e) =>
            {
                Close();
            };
            user.Dock = DockStyle.Fill;
            pnlContent.Controls.Add(user);
            
        }
        //3、申请证书
        private void OpenApplyCredential(CertificateInfo certificateInfo)
        {
            ClearContent();
            SetStepUI(BulletinPubishState.Third);
            // The certificate chosen in step two reaches step three only through this constructor
            // argument.
            CtrlApplyCredential user = new CtrlApplyCredential(certificateInfo);
            user.BtnActivateAppClickEvent += (object sender, EventArgs e) =>
            {
                OpenDownLoadApp();

            };
            user.Dock = DockStyle.Fill;
            pnlContent.Controls.Add(user);
           
        }

        /// <summary>
        /// This method is public, so outside code can jump straight to the last step. ClearContent
        /// removes whichever step is present.
        /// </summary>
        public void OpenDownLoadApp()
        {
            ClearContent();
            SetStepUI(BulletinPubishState.Fourth);
            CtrlDownloadApp user = new CtrlDownloadApp();
            user.BtnFinishClickEvent += (object sender, EventArgs e) =>
            {
                // DialogResult is set before Close, so a ShowDialog caller gets OK only when the
                // user finishes the last step.
                DialogResult = DialogResult.OK;
                Close();
            };
            user.Dock = DockStyle.Fill;
            pnlContent.Controls.Add(user);
        }

        /// <summary>
        /// The child controls are copied into an array before Clear. This lets them be disposed
        /// after they are detached from the panel.
        /// </summary>
        private void ClearContent()
        {
            Control[] oldSteps = new Control[pnlContent.Controls.Count];
            pnlContent.Controls.CopyTo(oldSteps, 0);
            pnlContent.Controls.Clear();
            Action disposeOld = () =>
            {
                foreach (Control oldStep in oldSteps)
                {
                    oldStep.Dispose();
                }
            };
            // ClearContent is usually reached from a click event raised by the very control being
            // removed. BeginInvoke defers disposal until that handler has returned, instead of
            // destroying the control while its own event is still running. Without a window handle
            // BeginInvoke cannot be used, so disposal happens at once.
            if (IsHandleCreated)
            {
                BeginInvoke(disposeOld);
            }
            else
            {
                disposeOld();
            }
        }

        /// <summary>
        /// Refresh invalidates the header and its child labels and repaints them immediately. The
        /// Paint handlers therefore see the new _state before the new step control is shown.
        /// </summary>
        private void SetStepUI(BulletinPubishState state)
        {
            _state = state;
            panelExHeader.Refresh();
        }
        /// <summary>
        /// The active label gets a blue background, white text and a blue dashed border. An
        /// inactive label gets gray with a slate-gray border. This handler also sets the lblStep1
        /// and lblArrow1 images, so those icons change only when lblFirst repaints.
        /// </summary>
        private void lblFirst_Paint(object sender, PaintEventArgs e)
        {
            Label label = (Label)sender;
            if (_state == BulletinPubishState.First)
            {
                label.BackColor = System.Drawing.Color.FromArgb(4, 111, 187);
                DrawBorder(e.Graphics, System.Drawing.Color.White, System.Drawing.Color.Blue, (Label)sender);
                lblArrow1.Image = _imgArrow1;
                lblStep1.Image = _imgStep1;
            }
            else
            {
                label.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                DrawBorder(e.Graphics, System.Drawing.Color.White, System.Drawing.Color.SlateGray, (Label)sender);
                lblArrow1.Image = _imgArrow2;
                lblStep1.Image = _imgStep1_1;
            }
        }
        private void lblSecond_Paint(object sender, PaintEventArgs e)
        {
            Label label = (Label)sender;
            if (_state == BulletinPubishState.Second)
            {
                label.BackColor = System.Drawing.Color.FromArgb(4, 111, 187);
                DrawBorder(e.Graphics, System.Drawing.Color.White, System.Drawing.Color.Blue, (Label)sender);
                // For ChangeNoticeInfo, the step icons shift back by one. For example, when step
                // two is active this label shows _imgStep1 rather than _imgStep2. The same shift
                // puts _imgStep2 on label three and _imgStep3 on label four.
                if (_currentNoticeType == NoticeType.ChangeNoticeInfo)
                {
                    lblStep2.Image = _imgStep1;
                }
                else
                {
                    lblStep2.Image = _imgStep2;
                }
                // The arrow after a label follows that label's state. It shows _imgArrow1 only
                // while this step is current.
                lblArrow2.Image = _imgArrow1; 
            }
            else
            {
                label.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                DrawBorder(e.Graphics, System.Drawing.Color.White, System.Drawing.Color.SlateGray, (Label)sender);
                if (_currentNoticeType == NoticeType.ChangeNoticeInfo)
                {
                    lblStep2.Image = _imgStep1_1;
                }
                else
                {
                    lblStep2.Image = _imgStep2_2;
                }
                lblArrow2.Image = _imgArrow2;
            }
        }
        /// <summary>
        /// This handler mirrors lblSecond_Paint one step later. It drives lblStep3 and lblArrow3.
        /// </summary>
        private void lblThird_Paint(object sender, PaintEventArgs e)
        {
            Label label = (Label)sender;
            if (_state == BulletinPubishState.Third)
            {
                label.BackColor = System.Drawing.Color.FromArgb(4, 111, 187);
                DrawBorder(e.Graphics, System.Drawing.Color.White, System.Drawing.Color.Blue, (Label)sender);
                if (_currentNoticeType == NoticeType.ChangeNoticeInfo)
                {
                    lblStep3.Image = _imgStep2;
                }
                else
                {
                    lblStep3.Image = _imgStep3;
                }
                lblArrow3.Image = _imgArrow1;
            }
            else
            {
                label.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                DrawBorder(e.Graphics, System.Drawing.Color.White, System.Drawing.Color.SlateGray, (Label)sender);
                if (_currentNoticeType == NoticeType.ChangeNoticeInfo)
                {
                    lblStep3.Image = _imgStep2_2;
                }
                else
                {
                    lblStep3.Image = _imgStep3_3;
                }
                lblArrow3.Image = _imgArrow2;
            }
        }

        /// <summary>
        /// The fourth step has no arrow after it, so only lblStep4's icon changes here.
        /// </summary>
        private void lblFourth_Paint(object sender, PaintEventArgs e)
        {
            Label label = (Label)sender;
            if (_state == BulletinPubishState.Fourth)
            {
                label.BackColor = System.Drawing.Color.FromArgb(4, 111, 187);
                DrawBorder(e.Graphics, System.Drawing.Color.White, System.Drawing.Color.Blue, (Label)sender);
                if (_currentNoticeType == NoticeType.ChangeNoticeInfo)
                {
                    lblStep4.Image = _imgStep3;
                }
                else
                {
                    lblStep4.Image = _imgStep4;
                }
            }
            else
            {
                label.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                DrawBorder(e.Graphics, System.Drawing.Color.White, System.Drawing.Color.SlateGray, (Label)sender);
                if (_currentNoticeType == NoticeType.ChangeNoticeInfo)
                {
                    lblStep4.Image = _imgStep3_3;
                }
                else
                { 
                    lblStep4.Image = _imgStep4_4;
                }
            }
        }
        /// <summary>
        /// ForeColor is set here as well, so text color and border change together. The dashed
        /// border covers the label's full client rectangle; for a 155x38 step label that is (0, 0,
        /// 155, 38), drawn with the Paint event's Graphics.
        /// </summary>
        private void DrawBorder(Graphics g, Color foreColor, Color borderColor, Label label)
        {
            label.ForeColor = foreColor;
            Rectangle rect = new Rectangle(0, 0, label.Width, label.Height);
            ControlPaint.DrawBorder(g, rect, borderColor, ButtonBorderStyle.Dashed);
        }

        /// <summary>
        /// CloseEvent fires on every close, whether the user finished, cancelled or closed the
        /// agreement. It is raised with a null sender and null args, so subscribers cannot tell
        /// which one happened from the arguments and should check DialogResult.
        /// </summary>
        private void FrmOpeningQrCodeProcess_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (CloseEvent != null)
            {
                CloseEvent(null,null);
            }
        }

        #endregion

        #region designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires the four step labels' Paint handlers and the FormClosed
        /// handler. The initial images and colors match step one: lblStep1 and lblArrow1 show the
        /// active icons, lblFirst is blue and the rest are gray. The header therefore looks correct
        /// even before its first repaint.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOpeningQrCodeProcess));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelExHeader = new Comm.Controls.VCL.PanelEx();
            this.lblFourth = new System.Windows.Forms.Label();
            this.lblStep4 = new System.Windows.Forms.Label();
            this.lblArrow3 = new System.Windows.Forms.Label();
            this.panelEmpty = new System.Windows.Forms.Panel();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblArrow2 = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblArrow1 = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblThird = new System.Windows.Forms.Label();
            this.lblSecond = new System.Windows.Forms.Label();
            this.lblFirst = new System.Windows.Forms.Label();
            this.panelExBody = new Comm.Controls.VCL.PanelEx();
            this.panelUpload = new System.Windows.Forms.Panel();
            this.lblUploadingFile = new System.Windows.Forms.Label();
            this.progressBarDownLoad = new System.Windows.Forms.ProgressBar();
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.panelExHeader.SuspendLayout();
            this.panelEmpty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.panelExBody.SuspendLayout();
            this.panelUpload.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelExHeader
            // 
            this.panelExHeader.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(227, 227, 227);
            tBorderRenderStyle1.LineWidth = 0F;
            tBorderRenderStyle1.ShowBottomLine = false;
            this.panelExHeader.BorderRenderStyle = tBorderRenderStyle1;
            this.panelExHeader.Controls.Add(this.lblFourth);
            this.panelExHeader.Controls.Add(this.lblStep4);
            this.panelExHeader.Controls.Add(this.lblArrow3);
            this.panelExHeader.Controls.Add(this.panelEmpty);
            this.panelExHeader.Controls.Add(this.lblStep3);
            this.panelExHeader.Controls.Add(this.lblArrow2);
            this.panelExHeader.Controls.Add(this.lblStep2);
            this.panelExHeader.Controls.Add(this.lblArrow1);
            this.panelExHeader.Controls.Add(this.lblStep1);
            this.panelExHeader.Controls.Add(this.lblThird);
            this.panelExHeader.Controls.Add(this.lblSecond);
            this.panelExHeader.Controls.Add(this.lblFirst);
            this.panelExHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExHeader.Location = new System.Drawing.Point(20, 15);
            this.panelExHeader.Name = "panelExHeader";
            this.panelExHeader.Size = new System.Drawing.Size(977, 76);
            this.panelExHeader.TabIndex = 5;
            // 
            // lblFourth
            // 
            this.lblFourth.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblFourth.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lblFourth.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFourth.ForeColor = System.Drawing.SystemColors.Window;
            this.lblFourth.Location = new System.Drawing.Point(778, 32);
            this.lblFourth.Name = "lblFourth";
            this.lblFourth.Size = new System.Drawing.Size(155, 38);
            this.lblFourth.TabIndex = 126;
            this.lblFourth.Text = "第四步：APP激活";
            this.lblFourth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFourth.Paint += new System.Windows.Forms.PaintEventHandler(this.lblFourth_Paint);
            // 
            // lblStep4
            // 
            this.lblStep4.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblStep4.BackColor = System.Drawing.Color.Transparent;
            this.lblStep4.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.步骤4_4;
            this.lblStep4.Location = new System.Drawing.Point(739, 32);
            this.lblStep4.Name = "lblStep4";
            this.lblStep4.Size = new System.Drawing.Size(35, 39);
            this.lblStep4.TabIndex = 125;
            // 
            // lblArrow3
            // 
            this.lblArrow3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblArrow3.ForeColor = System.Drawing.Color.Black;
            this.lblArrow3.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.箭头2;
            this.lblArrow3.Location = new System.Drawing.Point(704, 32);
            this.lblArrow3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblArrow3.Name = "lblArrow3";
            this.lblArrow3.Size = new System.Drawing.Size(29, 39);
            this.lblArrow3.TabIndex = 124;
            this.lblArrow3.Text = "     ";
            // 
            // panelEmpty
            // 
            this.panelEmpty.Controls.Add(this.picLoading);
            this.panelEmpty.Location = new System.Drawing.Point(729, 3);
            this.panelEmpty.Name = "panelEmpty";
            this.panelEmpty.Size = new System.Drawing.Size(150, 49);
            this.panelEmpty.TabIndex = 53;
            this.panelEmpty.Visible = false;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(60, 7);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.TabIndex = 84;
            this.picLoading.TabStop = false;
            // 
            // lblStep3
            // 
            this.lblStep3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblStep3.BackColor = System.Drawing.Color.Transparent;
            this.lblStep3.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.步骤3_3;
            this.lblStep3.Location = new System.Drawing.Point(505, 32);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(35, 39);
            this.lblStep3.TabIndex = 123;
            // 
            // lblArrow2
            // 
            this.lblArrow2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblArrow2.ForeColor = System.Drawing.Color.Black;
            this.lblArrow2.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.箭头2;
            this.lblArrow2.Location = new System.Drawing.Point(472, 32);
            this.lblArrow2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblArrow2.Name = "lblArrow2";
            this.lblArrow2.Size = new System.Drawing.Size(29, 39);
            this.lblArrow2.TabIndex = 122;
            this.lblArrow2.Text = "     ";
            // 
            // lblStep2
            // 
            this.lblStep2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblStep2.BackColor = System.Drawing.Color.Transparent;
            this.lblStep2.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.步骤2_2;
            this.lblStep2.Location = new System.Drawing.Point(274, 32);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(35, 39);
            this.lblStep2.TabIndex = 121;
            // 
            // lblArrow1
            // 
            this.lblArrow1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblArrow1.ForeColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lblArrow1.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.箭头1;
            this.lblArrow1.Location = new System.Drawing.Point(241, 32);
            this.lblArrow1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblArrow1.Name = "lblArrow1";
            this.lblArrow1.Size = new System.Drawing.Size(29, 39);
            this.lblArrow1.TabIndex = 120;
            this.lblArrow1.Text = "       ";
            // 
            // lblStep1
            // 
            this.lblStep1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblStep1.BackColor = System.Drawing.Color.Transparent;
            this.lblStep1.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.步骤1;
            this.lblStep1.Location = new System.Drawing.Point(43, 32);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(35, 39);
            this.lblStep1.TabIndex = 119;
            // 
            // lblThird
            // 
            this.lblThird.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblThird.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lblThird.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblThird.ForeColor = System.Drawing.SystemColors.Window;
            this.lblThird.Location = new System.Drawing.Point(544, 32);
            this.lblThird.Name = "lblThird";
            this.lblThird.Size = new System.Drawing.Size(155, 38);
            this.lblThird.TabIndex = 117;
            this.lblThird.Text = "第三步：申请证书";
            this.lblThird.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblThird.Paint += new System.Windows.Forms.PaintEventHandler(this.lblThird_Paint);
            // 
            // lblSecond
            // 
            this.lblSecond.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblSecond.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lblSecond.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSecond.ForeColor = System.Drawing.SystemColors.Window;
            this.lblSecond.Location = new System.Drawing.Point(313, 32);
            this.lblSecond.Name = "lblSecond";
            this.lblSecond.Size = new System.Drawing.Size(155, 38);
            this.lblSecond.TabIndex = 117;
            this.lblSecond.Text = "第二步：身份确认";
            this.lblSecond.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSecond.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSecond_Paint);
            // 
            // lblFirst
            // 
            this.lblFirst.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblFirst.BackColor = System.Drawing.Color.FromArgb(4, 111, 187);
            this.lblFirst.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFirst.ForeColor = System.Drawing.SystemColors.Window;
            this.lblFirst.Location = new System.Drawing.Point(82, 32);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.Size = new System.Drawing.Size(155, 38);
            this.lblFirst.TabIndex = 117;
            this.lblFirst.Text = "第一步：用户开通协议";
            this.lblFirst.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFirst.Paint += new System.Windows.Forms.PaintEventHandler(this.lblFirst_Paint);
            // 
            // panelExBody
            // 
            this.panelExBody.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(227, 227, 227);
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelExBody.BorderRenderStyle = tBorderRenderStyle2;
            this.panelExBody.Controls.Add(this.panelUpload);
            this.panelExBody.Controls.Add(this.pnlContent);
            this.panelExBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExBody.Location = new System.Drawing.Point(20, 91);
            this.panelExBody.Margin = new System.Windows.Forms.Padding(4);
            this.panelExBody.Name = "panelExBody";
            this.panelExBody.Padding = new System.Windows.Forms.Padding(22, 1, 22, 1);
            this.panelExBody.Size = new System.Drawing.Size(977, 437);
            this.panelExBody.TabIndex = 6;
            // 
            // panelUpload
            // 
            this.panelUpload.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.panelUpload.Controls.Add(this.lblUploadingFile);
            this.panelUpload.Controls.Add(this.progressBarDownLoad);
            this.panelUpload.Location = new System.Drawing.Point(61, 620);
            this.panelUpload.Name = "panelUpload";
            this.panelUpload.Size = new System.Drawing.Size(460, 111);
            this.panelUpload.TabIndex = 12;
            this.panelUpload.Visible = false;
            // 
            // lblUploadingFile
            // 
            this.lblUploadingFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUploadingFile.AutoEllipsis = true;
            this.lblUploadingFile.BackColor = System.Drawing.Color.Transparent;
            this.lblUploadingFile.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUploadingFile.ForeColor = System.Drawing.Color.White;
            this.lblUploadingFile.Location = new System.Drawing.Point(24, 33);
            this.lblUploadingFile.Name = "lblUploadingFile";
            this.lblUploadingFile.Size = new System.Drawing.Size(412, 21);
            this.lblUploadingFile.TabIndex = 23;
            this.lblUploadingFile.Text = "正在上传招标文件...";
            // 
            // progressBarDownLoad
            // 
            this.progressBarDownLoad.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBarDownLoad.Location = new System.Drawing.Point(27, 67);
            this.progressBarDownLoad.Name = "progressBarDownLoad";
            this.progressBarDownLoad.Size = new System.Drawing.Size(409, 10);
            this.progressBarDownLoad.TabIndex = 22;
            // 
            // pnlContent
            // 
            this.pnlContent.AutoScroll = true;
            this.pnlContent.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(240, 240, 240);
            tBorderRenderStyle3.LineWidth = 0.5F;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(22, 1);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(933, 435);
            this.pnlContent.TabIndex = 0;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(237, 246, 253);
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlMain.Controls.Add(this.panelExBody);
            this.pnlMain.Controls.Add(this.panelExHeader);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(20, 15, 20, 15);
            this.pnlMain.Size = new System.Drawing.Size(1017, 543);
            this.pnlMain.TabIndex = 13;
            // 
            // FrmOpeningQrCodeProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1017, 543);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmOpeningQrCodeProcess";
            this.Text = "FrmCreateCandidateProcess";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmOpeningQrCodeProcess_FormClosed);
            this.panelExHeader.ResumeLayout(false);
            this.panelEmpty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.panelExBody.ResumeLayout(false);
            this.panelUpload.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
