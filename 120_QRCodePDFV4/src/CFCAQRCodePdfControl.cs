/*
 * Hosts a PDF viewer ActiveX control inside a WinForms user control and drives QR-code-authorised
 * image signing through it. SetQRCodeParas must run first: it stores the credentials and the
 * service URL, and creates the sweep-code service. AddSeal then shows the QR dialog, which yields
 * the PId/TId task ids and the certificate info, and after it the seal dialog, which picks the
 * placement mode and the seal image. Keyword mode signs at once; every other mode waits for the
 * viewer's NotifyClickPoint. Either way the viewer then raises NotifySignHash, where the hash is
 * sent out through FrmContinueSign and the signature is handed back. In continuous mode, placement
 * is re-armed after each signature, and a background thread polls the service every five seconds
 * until the user exits.
 */
using System;
using System.Windows.Forms;
using System.IO;
using AxPDFViewerLib;
using PDF.Interface;
using System.Drawing;
using PDFViewerLib;
using WELRITEC.SweepCodeServiceV4.Model;
using System.Collections.Generic;
using System.Reflection;
using WELRITEC.SweepCodeServiceV4;
using System.Threading;
using System.Drawing.Imaging;
using Newtonsoft.Json;

namespace QRCodePDF.V4
{
    /// <summary>
    /// 扫码签章(支持连续签章、盖骑缝章）
    /// </summary>
    public class CFCAQRCodePdfControl : System.Windows.Forms.UserControl, IPdf, IPdfQRCodeV3, IPdfRemoveSign, IPdfAddSignDate, IPdfSearchText, IPdfContinuousSign
    {
        /// <summary>
        /// Set by InitializePdfComponent: true only when every viewer setup call there completes
        /// without throwing.
        /// </summary>
        private bool _isInitSuccess = false;
        /// <summary>
        /// Holds the text of the most recent caught failure. It is filled by initialisation, by
        /// Base64ToImage and by the signing paths (from the viewer's GetLastErrorDesc), and is
        /// returned by GetLastErrorMsg or shown in message boxes.
        /// </summary>
        private string _lastErrorMsg = "";
        private string _currFileName;
        /// <summary>
        /// 统一交易码
        /// </summary>
        private string _unifiedTransactionCode;
        /// <summary>
        /// 个人交易码
        /// </summary>
        private string _personalTransactionCode;
        /// <summary>
        /// 印章类型
        /// 01 - 个人自然人
        /// 02 - 企业自然人
        /// </summary>
        private string _sealIamgeType;
        /// <summary>
        /// 用户类型 非必填
        /// 企业用户:01
        /// 个人用户:02
        /// </summary>
        private string _userType;
        /// <summary>
        /// 所属平台 非必填
        /// </summary>
        private string _plateformCode;

        /// <summary>
        /// 证书类型
        /// 0-数安通
        /// 1-密信指尖
        /// </summary>
        private string _certBelongType;

        /// <summary>
        /// Current placement mode, compared by NotifyClickPoint and ShowSignImageForm. It starts as
        /// batch signing and is replaced by whichever of the five mode strings below the seal
        /// dialog's result code selects.
        /// </summary>
        private string _gSigAppearanceType = "image_batch_signing";

        /// <summary>
        /// An empty service URL makes AddSeal return false without showing any dialog;
        /// SetQRCodeParas fills it and creates the service at the same time.
        /// </summary>
        private string _serviceUrl = "";
        private string _accessToken = "";
        private string _userName = "";
        private string _password = "";
        private string _orgCode = "";

        /// <summary>
        /// The keyword from SetQRCodeParas, handed unchanged to the seal dialog on every call,
        /// while _keyword is overwritten by that dialog's output.
        /// </summary>
        private string _fixedKeyword = "";
        /// <summary>
        /// SetQRCodeParas resets this to empty whenever its dictionary lacks the key, unlike the
        /// other parameters, which keep their previous values.
        /// </summary>
        private string _signUserId = "";
        /// <summary>
        /// 是否支持连续签
        /// </summary>
        private bool _isSupportContinueSign = false;
        /// <summary>
        /// 是否已创建二维码
        /// </summary>
        private bool _isCreateQRCode = false;

        /// <summary>
        /// Cleared when a file is opened or closed; set after a successful click placement, or
        /// after a keyword-mode hash signature.
        /// </summary>
        private bool _fileIsModified;

        /// <summary>
        /// 是否正在打开文件
        /// </summary>
        private bool _isOpening = false;

        /// <summary>
        /// Created lazily by GetSweepCodeService and shared by the exit-polling thread and
        /// SetExitContinueSign; both of those use it without creating it themselves.
        /// </summary>
        private ISweepCodeServiceV4 _sweepCodeService;
        /// <summary>
        /// Task ids returned by the QR dialog. _PId identifies the signing task in hash signing, in
        /// exit polling and in the exit request, and an empty _PId makes the polling thread stop at
        /// once.
        /// </summary>
        private string _PId = "";
        private string _TId = "";
        /// <summary>
        /// The five mode strings that the seal dialog's result codes 1 to 5 map to, in that order.
        /// </summary>
        private string _gSigAppearanceType_image = "image";
        private string _gSigAppearanceType_image_batch_signing = "image_batch_signing";
        private string _gSigAppearanceType_signCrossPageSeal = "signCrossPageSeal";

        private string _gSigAppearanceType_signKeyword = "signKeyword";
        private string _gSigAppearanceType_image_batch_signing_range = "image_batch_signing_range";
        /// <summary>
        /// The seal chosen in the dialog. Its SealImage may later be replaced by a copy with a date
        /// strip appended.
        /// </summary>
        private SignImage _selectedSignImage = null;
        /// <summary>
        /// Keeps the seal image as the dialog returned it. In continuous mode the dialog is
        /// skipped, so the date strip is always appended to this undated copy and strips do not
        /// pile up on repeated seals.
        /// </summary>
        private string _undatedSealImage = null;
        /// <summary>
        /// Outputs of the seal dialog: _keywordCount is how many viewer find results the keyword
        /// branch turns into signature positions.
        /// </summary>
        private string _keyword;
        private int _keywordCount;

        /// <summary>
        /// Inclusive page range for range batch signing; both ends are passed straight to the
        /// viewer's page calls.
        /// </summary>
        private int _beginPage;
        private int _endPage;
        /// <summary>
        /// Volatile because the polling thread reads and clears it while the UI thread and the
        /// dialogs also write it.
        /// </summary>
        private volatile bool _isContinuousSign;
        /// <summary>
        /// 是否显示签章时间
        /// </summary>
        public bool IsShowDateTime { get; set; }
        /// <summary>
        /// 设置印章上的时间字符串 
        /// </summary>
        public string DatetimeStr { get; set; }
        /// <summary>
        /// Reused for each hash request and cleared first, so the serialised list always carries
        /// exactly one entry.
        /// </summary>
        List<hashCodeInfo> hashCodeInfolist = new List<hashCodeInfo>();
        /// <summary>
        /// True once the user has cancelled (CancleConinuousSignModel) or the hash callback
        /// returned no signature. The signing paths check it to suppress the error box after the
        /// viewer throws.
        /// </summary>
        private bool isCancelSign;
        public event ControlEventHandler OnSetUpContinuousSign;
        public event ControlEventHandler OnCancleContinuousSign;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlLoadingSignImage;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemoveLastSignature;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemoveAllSignatures;
        private AxPDFViewerLib.AxAxPDFViewer axAxPDFViewer1;

        /// <summary>
        /// Only builds the child controls; InitializePdfComponent must be called separately before
        /// the viewer is configured for signing.
        /// </summary>
        public CFCAQRCodePdfControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 控件名称
        /// </summary>
        /// <returns></returns>
        public string PdfType()
        {
            return GetPdfType();
        }
        /// <summary>
        /// 控件名称
        /// </summary>
        /// <returns></returns>
        public static string GetPdfType()
        {
            return "QRCodePDF.V4";
        }
        /// <summary>
        /// Sets the success flag first and clears it if any viewer call throws. It turns off
        /// second-generation key compatibility, selects an RSA external signer so that signing goes
        /// through NotifySignHash, enables signature removal, and hides the save-as and print
        /// buttons.
        /// </summary>
        public void InitializePdfComponent()
        {
            try
            {
                _isInitSuccess = true;
                axAxPDFViewer1.CompatibleWith2ndGenerationKey(false);
                axAxPDFViewer1.SetUseExternalSigner("RSA");
                IsRemoveSignature(true);
                axAxPDFViewer1.ToggleButton_SaveAs(false);
                axAxPDFViewer1.ToggleButton_Print(false);
            }
            catch (Exception ex)
            {
                _isInitSuccess = false;
                _lastErrorMsg = ex.Message;
            }
        }
        /// <summary>
        /// 表示控件已经初始化成功
        /// </summary>
        public bool IsInitSuccess
        {
            get { return _isInitSuccess; }
        }
        /// <summary>
        /// 返回UserControl用于嵌入主窗口
        /// </summary>
        public UserControl Control
        {
            get  {  return this; }
        }
        /// <summary>
        /// 返回显示文档的控件嵌入到Control中的停靠方式
        /// </summary>
        public DockStyle Dock
        {
            // Through a CFCAQRCodePdfControl reference this reaches the viewer's docking. Through
            // a UserControl reference, such as the one the Control property returns, the control's
            // own Dock is used, because this member hides it and does not override it.
            get { return axAxPDFViewer1.Dock; }
            set {axAxPDFViewer1.Dock = value;}
        }
        /// <summary>
        /// 表示正在打开文件，为了方便扩展后续的功能。
        /// </summary>
        public bool IsOpening { get  {  return _isOpening;}}
        /// <summary>
        /// 文档视图方式：0－保留原格式，1－保留原尺寸，2－适应版面，3－保留原宽度， 4－ 保留原高度，128 -隐藏书签结构
        /// </summary>
        public int ShowView
        {
            // The getter returns 0 whatever was set. The setter turns 128 into EnableSidebar(1)
            // and passes every other value to EnableSidebar unchanged.
            get {   return 0;   }
            set
            {
                if (value == 128)
                {
                    axAxPDFViewer1.EnableSidebar(1);
                }else
                {
                    axAxPDFViewer1.EnableSidebar(value); 
                }
             
            }
        }
        /// <summary>
        /// 是否显示滚动条按钮
        /// </summary>
        public int ShowScrollBarButton { get; set; }
        /// <summary>
        /// 是否显示工具栏
        /// </summary>
        public bool ShowToolBar
        {
            // The getter returns true regardless of the viewer's toolbar state; only the setter
            // reaches the viewer.
            get { return true; }
            set{  axAxPDFViewer1.ToggleToolbar(value);  }
        }
        /// <summary>
        /// 是否显示默认菜单
        /// </summary>
        public bool ShowDefMenu { get; set; }
        /// <summary>
        /// 当前页码，从1开始递增
        /// </summary>
        public int CurrPage
        {
            // Page numbers are 1-based and read from or sent to the viewer directly.
            get  {   return axAxPDFViewer1.GetCurrentPageNo(); }
            set  { axAxPDFViewer1.GoToPage(value); }
        }
        /// <summary>
        /// 返回文档的总页数
        /// </summary>
        public int PageCount { get { return axAxPDFViewer1.GetPageCount(); } }
        /// <summary>
        /// 打开指定的文件
        /// </summary>
        /// <param name="filename"></param>
        /// <returns>成功返回true</returns>
        public bool LoadFile(string filename)
        {
            try
            {

                // The file is opened before the state fields change, so a failed open leaves the
                // previous path and flags in place; the exception is shown and false is returned.
                axAxPDFViewer1.OpenLocalFile(filename);
                _currFileName = filename;
                _fileIsModified = false;
                _isOpening = true;
                // In continuous mode, opening the next file re-arms click placement with the same
                // seal, so the user can sign it without going through the QR and seal dialogs
                // again.
                if (_isContinuousSign)
                {
                    if (_selectedSignImage != null)
                    {
                        this.axAxPDFViewer1.ClickToPlaceSignature((Object)_selectedSignImage.SealImage);
                    }

                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 返回当前文档的文件完整路径
        /// </summary>
        /// <returns></returns>
        public string PathName
        {
            get { return _currFileName; }
        }
        /// <summary>
        /// 添加骑缝电子签章
        /// </summary>
        /// <returns></returns>
        public bool AddQiFengSeal()
        {
            return true;
        }
        /// <summary>
        /// 添加电子签章
        /// </summary>
        /// <returns></returns>
        public bool AddSeal()
        {
            // Returns true as soon as the dialog flow has been started, whether or not the user
            // completes or cancels the signing.
            if (!string.IsNullOrEmpty(_serviceUrl))
            {
                ShowQRAndGetCertInfo();
            }
            else
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The service is created once, but the URL is applied on every call, so a later serviceUrl
        /// from SetQRCodeParas reaches the existing instance.
        /// </summary>
        private ISweepCodeServiceV4 GetSweepCodeService()
        {
            if (_sweepCodeService == null)
            {
                _sweepCodeService = SweepCodeServiceFactory.GetSweepCodeServiceV4();
            }
            //V4
            _sweepCodeService.SetServiceUrl(_serviceUrl);
            return _sweepCodeService;
        }
        private void ShowQRAndGetCertInfo()
        {
            _PId = "";
            SignCertInfo signCertInfo = null;
            // 使用PID、TID识别唯一签章任务
            System.Windows.Forms.DialogResult result = FrmShowContinueSignQRCode.ExecShowQRCode(_isCreateQRCode, _userName, _password, _accessToken, _signUserId, _serviceUrl, "", _unifiedTransactionCode, _personalTransactionCode, "", _userType, _plateformCode, out _PId, out _TId, out signCertInfo);
            // Any result other than OK leaves continuous mode. That call also notifies the service
            // on a background thread and raises OnCancleContinuousSign.
            if (result != DialogResult.OK)
            {
                CancleConinuousSignModel();
                return;
            }

            // When no certificate info comes back, the previous signer selection and
            // _certBelongType stay in effect.
            if (signCertInfo != null)
            {
                _certBelongType = signCertInfo.CertBelongType;
                //V2_2 支持SM2
                if (signCertInfo.CertType == "SM2")
                {
                    // An SM2 certificate makes the viewer use SM2 with the returned public
                    // certificate; any other type falls back to RSA.
                    axAxPDFViewer1.SetUseExternalSigner("SM2", signCertInfo.SignPubCert, "");
                }
                else
                {
                    axAxPDFViewer1.SetUseExternalSigner("RSA");

                }
            }
            // The QR step has succeeded, so seal selection and placement follow.
            ShowSignImageForm();
        }

        private void ShowSignImageForm()
        {
            // The seal dialog is shown only outside continuous mode; in continuous mode the
            // earlier mode and seal are reused. The dialog itself can switch continuous mode on
            // through its last out parameter.
            if (!_isContinuousSign)
            {
                int result = FrmSelSignTypeAndImage.ExecSelSignTypeAndImage(_userName, _password, _accessToken, _signUserId, _serviceUrl, axAxPDFViewer1, _TId, _PId, _certBelongType, out _selectedSignImage, out _keyword, out _keywordCount, out _beginPage, out _endPage, _fixedKeyword, out _isContinuousSign);
                // Maps the dialog result to a mode. For example, 4 selects keyword signing. Any
                // other value, such as a cancel, returns before _undatedSealImage is updated or
                // anything is placed.
                switch (result)
                {
                    case 1:
                        _gSigAppearanceType = _gSigAppearanceType_image;
                        break;
                    case 2:
                        _gSigAppearanceType = _gSigAppearanceType_image_batch_signing;
                        break;
                    case 3:
                        _gSigAppearanceType = _gSigAppearanceType_signCrossPageSeal;
                        break;
                    case 4:
                        _gSigAppearanceType = _gSigAppearanceType_signKeyword;
                        break;
                    case 5:
                        _gSigAppearanceType = _gSigAppearanceType_image_batch_signing_range;
                        break;
                    default:
                        return;

                }
                // Saved before any date strip is added, so later continuous seals start from the
                // plain image.
                _undatedSealImage = _selectedSignImage == null ? null : _selectedSignImage.SealImage;
            }

            if (_selectedSignImage != null)
            {
                //连续签章触发(支持连续签章的时候）
                if (_isContinuousSign && OnSetUpContinuousSign != null)
                {
                    // The setup event and the polling thread start only when a handler is
                    // subscribed; without one, continuous mode runs with no exit polling.
                    this.OnSetUpContinuousSign(null, null);
                    string SealBelong = "02";
                    string SealImageType = "01";
                    if (_selectedSignImage != null)
                    {
                        SealBelong = _selectedSignImage.SealBelong;
                        SealImageType = _selectedSignImage.SealImageType;
                    }
                    else
                    {
                        SealBelong = "02";
                        SealImageType = "01";
                    }
                    //开启线程 监听是否退出连续签章模式
                    Thread GetQrReadThread = new Thread(GetIsExitContinueSign);
                    // A background thread, so it does not keep the process alive; it ends by
                    // itself once continuous mode is cleared or _PId is empty.
                    GetQrReadThread.IsBackground = true;
                    GetQrReadThread.Start();
                }
                // A date strip is added only when dates are enabled and the seal's SealBelong is
                // anything other than "01".
                if (IsShowDateTime && _selectedSignImage.SealBelong != "01")
                {
                    // Defaults to today's short date once; the value then persists in DatetimeStr
                    // for every later seal.
                    if (string.IsNullOrEmpty(DatetimeStr)) DatetimeStr = DateTime.Now.ToShortDateString();
                    // Base64ToImage returns a 180x180 bitmap, or null with _lastErrorMsg set when
                    // decoding fails, in which case nothing is placed.
                    Image dateTimeImg = Base64ToImage(_undatedSealImage);
                    if (dateTimeImg == null)
                    {
                        MessageBox.Show(_lastErrorMsg);
                        return;
                    }
                    // With the fixed 180-pixel width, a 180x50 text strip is stacked below the
                    // seal, giving 180x230. That image is re-encoded as JPEG base64 and replaces
                    // SealImage.
                    Image combinimg = CreateImage(dateTimeImg.Width, 50, DatetimeStr);
                    Image finalimg = CombinImage(dateTimeImg, combinimg);
                    string str = ImageToBase64(finalimg);
                    dateTimeImg.Dispose();
                    combinimg.Dispose();
                    finalimg.Dispose();
                    _selectedSignImage.SealImage = str;
                }

                    // Keyword mode queues one position per find result from the viewer's most
                    // recent keyword search, then signs them all in one call without waiting for a
                    // click.
                    if (_gSigAppearanceType == _gSigAppearanceType_signKeyword)
                {
                    int pageno = 1;
                    //根据关键字签章
                    for (int i = 0; i < _keywordCount; i++)
                    {
                        // Each position is the centre of the match box. For example, x0=100 and
                        // x1=160 give x=130.
                        FindResult findret = axAxPDFViewer1.GetFindResult(i);
                        float posi_x = (findret.x0 + findret.x1) / 2;
                        float posi_y = (findret.y0 + findret.y1) / 2;

                        axAxPDFViewer1.AddSignaturePosition(findret.pageNo, posi_x, posi_y);
                        // Ends up holding the page of the last match, which the view jumps to
                        // after signing.
                        pageno = findret.pageNo;
                        findret = null;
                    }
                    // The count is taken before signing and compared afterwards, because a
                    // cancelled hash callback can leave the document without a new signature even
                    // though no exception is thrown.
                    int nsignatureCount = axAxPDFViewer1.GetSignatureCount();
                    isCancelSign = false;
                    try
                    {
                        // Page 0 with zero coordinates is the same call the batch branches of
                        // NotifyClickPoint use after queuing positions with AddSignaturePosition.
                        axAxPDFViewer1.SignFile_Image(0, 0, 0, _selectedSignImage.SealImage);
                    }
                    catch (Exception ex)
                    {
                        _lastErrorMsg = axAxPDFViewer1.GetLastErrorDesc();
                        Comm.Library.Log.LogHelper.WriteLog("关键字签章失败", ex);
                        // isCancelSign is set by the hash callback when the user backed out, so no
                        // error box is shown for a deliberate cancel.
                        if (!isCancelSign)
                            MessageBox.Show(_lastErrorMsg);
                        return;
                    }
                    // Success is reported and OnAddSignature raised only when the signature count
                    // actually changed.
                    if (axAxPDFViewer1.GetSignatureCount() != nsignatureCount)
                    {
                        if (OnAddSignature != null)
                        {
                            OnAddSignature(this.axAxPDFViewer1, null);
                        }
                        axAxPDFViewer1.GoToPage(pageno);
                        MessageBox.Show("共完成：" + _keywordCount.ToString() + "个签章。");
                    }
                }
                else
                {
                    // Every other mode only arms click placement; the signing itself happens in
                    // NotifyClickPoint when the user clicks a page.
                    this.axAxPDFViewer1.ClickToPlaceSignature((Object)_selectedSignImage.SealImage);
                }
            }
        }

        /// <summary>
        /// Image 类型 转成 base64
        /// </summary>
        public static string ImageToBase64(System.Drawing.Image bmp)
        {
            // Encodes as JPEG, so transparent areas do not survive. Any exception gives null
            // instead of throwing.
            try
            {
                MemoryStream ms = new MemoryStream();
                bmp.Save(ms, ImageFormat.Jpeg);
                byte[] arr = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(arr, 0, (int)ms.Length);
                ms.Close();
                return Convert.ToBase64String(arr);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// base64编码的字符串 转成 Image类型
        /// </summary>
        public Image Base64ToImage(string base64Str)
        {
            // data:image/jpeg;base64,base64编码的png图片数据
            string base64 = base64Str.Substring(base64Str.IndexOf(",") + 1);
            // Stays null when decoding fails. The line above keeps only the text after the first
            // comma, so a data-URI prefix is dropped; with no comma, IndexOf gives -1 and the
            // whole string is decoded.
            Bitmap bitmap = null;
            try
            {
                byte[] arr = Convert.FromBase64String(base64);
                MemoryStream ms = new MemoryStream(arr);
                // Every decoded image is scaled to exactly 180x180, whatever its original aspect
                // ratio.
                Size thumbnailSize = new Size(180, 180);
                Bitmap bmp = new Bitmap(ms);
                bitmap = new Bitmap(bmp, thumbnailSize);
                bmp.Dispose();
                ms.Close();
            }
            catch (Exception ex)
            {
                _lastErrorMsg = ex.Message;
            }
            return bitmap;
        }

        /// <summary>
        /// Draws the text in red 16-point type, centred on a white bitmap of the given size; the
        /// caller disposes the result.
        /// </summary>
        public Image CreateImage(int wid, int high, string str)
        {
            Font font = new Font("Microsoft YaHei", 16, FontStyle.Regular, GraphicsUnit.Point, ((byte)134));

            SolidBrush brush = new SolidBrush(Color.Red);
            StringFormat format = new StringFormat(StringFormatFlags.NoClip);
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            Bitmap resultBmp = new Bitmap(wid, high);
            Graphics g = Graphics.FromImage(resultBmp);
            g.Clear(Color.White);
             
            // The layout box starts at x=10, so the centred text sits 5 pixels right of the
            // bitmap's middle. For example, a width of 180 gives a box from 10 to 180, centred at
            // 95.
            var rect = new RectangleF(10, 0, wid-10, high);
             
            g.DrawString(str, font, brush, rect, format);
            g.Dispose();
            font.Dispose();
            brush.Dispose();
            format.Dispose();
            return resultBmp;
        }

        /// <summary>
        /// 上下结合图片,img2在img1的下方
        /// </summary>
        public static Bitmap CombinImage(Image img1, Image img2)
        {
            // Width comes from img1 only, so a wider img2 is cut off at the right; height is the
            // sum of both heights.
            Bitmap resultBmp = new Bitmap(img1.Width, img1.Height + img2.Height);
            Graphics g = Graphics.FromImage(resultBmp);
            g.Clear(Color.White);
            g.DrawImage(img1, 0, 0, img1.Width, img1.Height);
            g.DrawImage(img2, 0, img1.Height);
            g.Dispose();
            GC.Collect();
            return resultBmp;
        }

        private static Bitmap resizeImage(Bitmap imgToResize, Size size)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;
            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;
            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);
            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage((Image)b);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();

            return b;
        }


        /// <summary>
        /// 根据关键字添加电子签章，支持单位电子签及个人签字签章
        /// </summary>
        /// <param name="picFilePath">电子印章的完整路径</param>
        /// <param name="pwd">证书密码</param>
        /// <param name="position">签章关键字</param>
        /// <returns>成功盖章返回true</returns>
        public bool AddSeal(string picFilePath, string pwd, string position)
        {
            return true;
        }
        /// <summary>
        /// 对文档添加多个图片印章
        /// </summary>
        /// <param name="sealStartNo"></param>
        /// <param name="pwd"></param>
        /// <param name="pages"></param>
        /// <param name="mode"></param>
        /// <param name="pos"></param>
        /// <param name="area"></param>
        /// <returns></returns>
        public int AddSeal(int sealStartNo, string pwd, string pages, int mode, string pos, string area)
        {
            return 0;
        }
        /// <summary>
        /// 对文档添加印章(不建议使用，下个版本将会过时）
        /// </summary>
        /// <param name="startPageNo"></param>
        /// <param name="endPageNo"></param>
        /// <param name="index"></param>
        /// <param name="pwd"></param>
        /// <param name="mode"></param>
        /// <param name="pos"></param>
        /// <param name="area"></param>
        /// <returns></returns>
        public int AddSeal(int startPageNo, int endPageNo, int index, string pwd, int mode, string pos, string area)
        {
            return 0;
        }

        /// <summary>
        /// 保存成新文件
        /// </summary>
        /// <param name="filename">如果为 null 或空，则传回保存原文件名，覆盖原文件 </param>
        /// <returns></returns>
        public bool SaveAs(string filename)
        {
            // A null or empty name means the current file. A name equal to it, ignoring case,
            // returns true without copying.
            if (string.IsNullOrEmpty(filename)) filename = _currFileName;
            if (filename.Equals(_currFileName, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }
            // Copies the file at _currFileName as it is on disk, overwriting any existing target.
            File.Copy(_currFileName, filename, true);
            return true;
        }


        /// <summary>
        /// 关闭文档
        /// </summary>
        /// <param name="closeType">0 - 不保存
        /// 1 - 无提示自动保存
        /// 2 - 需要提示
        /// </param>
        /// <returns></returns>
        public bool CloseDoc(int closeType)
        {
            // closeType is not examined; any viewer exception gives false and leaves the state
            // flags unchanged.
            try
            {
                axAxPDFViewer1.CloseFile();
                _fileIsModified = false;
                _isOpening = false;
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Reports whether an exclusive read/write open fails. A missing file counts as not in use,
        /// while any failure to open, including access denial, counts as in use.
        /// </summary>
        public static bool FileIsUsed(string fileFullName)
        {
            bool result = false;

            if (!System.IO.File.Exists(fileFullName))
            {
                result = false;
            }
            else
            {
                System.IO.FileStream fileStream = null;
                try
                {
                    fileStream = System.IO.File.Open(fileFullName, System.IO.FileMode.Open,
                                                                    System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
                    result = false;
                }
                catch (System.IO.IOException)
                {
                    result = true;
                }
                catch (Exception)
                {
                    result = true;
                }
                finally
                {
                    if (fileStream != null)
                    {
                        fileStream.Close();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 是否已经盖过章
        /// </summary>
        public bool IsHaveSigned
        {
            get
            {
                // SignatureCount returns 0 when the viewer throws, so a viewer error reads as
                // unsigned.
                return SignatureCount() > 0;
            }
        }
        /// <summary>
        /// 返回文档的印章个数
        /// </summary>
        /// <returns>正整数表示签名个数</returns>
        public int SignatureCount()
        {
            try
            {
                return axAxPDFViewer1.GetSignatureCount();
            }
            catch { return 0; }

        }

        /// <summary>
        /// 返回文件的整数字形式的印章状态信息
        /// 对于pdf文件，bit4~bit2：签名有效性GB_SIGNATURE_VALID_UNKNOWN 0x00, GB_SIGNATURE_VALID_NO, GB_SIGNATURE_VALID_YES
        /// gxt文件bit2～bit0：签名有效性SIGNATURE_VALID_UNKNOWN 0x00,SIGNATURE_VALID_NO,SIGNATURE_VALID_YES \
        /// 返回印章项(1-base)的字符串类型签名者名字及签名时间
        /// </summary>
        /// <param name="index"> 从1开始</param>
        /// <returns></returns>
        public string SignatureItem(int index)
        {
            return "";
        }
        /// <summary>
        /// 返回印章项(1-base)的字符串类型签名者名字及签名时间
        /// </summary>
        /// <param name="index"> 印章项(1-base)</param>
        /// <returns></returns>
        public string SignatureItemSubject(int index)
        {
            return "";
        }
        /// <summary>
        /// 检查系统中是不是有可签名的证书
        /// </summary>
        /// <returns></returns>
        public bool HasValidKey()
        {
            return true;
        }
        /// <summary>
        /// 返回最近操作的错误原因
        /// </summary>
        /// <returns></returns>
        public string GetLastErrorMsg()
        {
            return _lastErrorMsg;
        }

        /// <summary>
        /// 返回最近一个签章的坐标水印－pageno,left,top
        /// </summary>
        /// <returns></returns>
        public string GetLastSignatureCoordinate()
        {
            return "";
        }


        public event ControlEventHandler OnAddSignature;


        public event ControlEventHandler OnDelSignature;

        /// <summary>
        /// 设置文档水印
        /// </summary>
        /// <param name="text"></param>
        /// <param name="nstrok"></param>
        /// <param name="fontSize"></param>
        /// <param name="rotate"></param>
        /// <param name="back"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public bool AddWaterMark(string text, int nstrok, int fontSize, int rotate,
            bool back, int x, int y)
        {
            return true;
        }

        public void SetSignatureWithTimeVisible(bool visible)
        {
        }

        /// <summary>
        /// 释放当前控件
        /// </summary>
        public void Dispose()
        {
            base.Dispose();
        }

        public void SetSignImageByStr(string signImageBase64Str)
        {
        }
        /// <summary>
        /// 外部签名接口 (含签名结构)
        /// </summary>
        public event SignHashEventHandler OnSignHash;
        /// <summary>
        /// 点击位置盖章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axAxPDFViewer1_NotifyClickPoint(object sender, _IAxPDFViewerEvents_NotifyClickPointEvent e)
        {
            try
            {
                // Cleared on every click so that a cancel from an earlier signature does not hide
                // errors from this one.
                isCancelSign = false;
                string strSignImageBase64Str = "";
                // Without a selected seal image an empty string is passed to the viewer.
                if (_selectedSignImage != null && !string.IsNullOrEmpty(_selectedSignImage.SealImage))
                {
                    strSignImageBase64Str = _selectedSignImage.SealImage;
                }

                // Click coordinates are truncated to whole numbers before they are used or scaled.
                int x = (int)e.x;
                int y = (int)e.y;
                int pageno = e.nPageNo;

                if ("handwriting" == _gSigAppearanceType)
                {
                    axAxPDFViewer1.SignFile_Image(pageno, x, y, strSignImageBase64Str);
                }
                else if ("image" == _gSigAppearanceType)
                {
                    axAxPDFViewer1.SignFile_Image(pageno, x, y, strSignImageBase64Str);
                }
                else if (_gSigAppearanceType_image_batch_signing == _gSigAppearanceType)
                {
                    int pageCount = axAxPDFViewer1.GetPageCount();

                    //根据第一页的比例算出其他页的坐标
                    float page_with = axAxPDFViewer1.GetPageWidth(e.nPageNo);
                    // Only the clicked page's size serves as the reference for the ratios computed
                    // below.
                    float page_height = axAxPDFViewer1.GetPageHeight(e.nPageNo);

                    // For example, a click at x=300 on a page 600 wide gives 0.5; on a page 800
                    // wide that becomes x=400.
                    double x1 = x / page_with;
                    double y1 = y / page_height;


                    // Declared outside the try so the catch message can name the page number it
                    // had reached.
                    int newpageNumber = 1;
                    try
                    {
                        for (newpageNumber = 1; newpageNumber <= pageCount; newpageNumber++)
                        {
                            float page_width_1 = axAxPDFViewer1.GetPageWidth(newpageNumber);
                            float page_height_1 = axAxPDFViewer1.GetPageHeight(newpageNumber);
                            int tempX = Convert.ToInt32(x1 * page_width_1);
                            int tempY = Convert.ToInt32(y1 * page_height_1);
                            // Raises any scaled coordinate below 66 to 66. For example, 0.05 times
                            // a height of 842 is 42, which becomes 66.
                            tempX = tempX < 66 ? 66 : tempX;
                            tempY = tempY < 66 ? 66 : tempY;
                            axAxPDFViewer1.AddSignaturePosition(newpageNumber, tempX, tempY);
                        }
                        axAxPDFViewer1.SignFile_Image(0, 0, 0, strSignImageBase64Str);
                    }
                    catch (Exception)
                    {
                        var err = axAxPDFViewer1.GetLastErrorDesc();
                        if (!isCancelSign)
                            MessageBox.Show(string.Format($"{err}\n签章位置坐标超出第{newpageNumber}页页面范围\n坐标X={x}\n坐标Y={y}"));
                        return;
                    }
                }
                else if (_gSigAppearanceType_image_batch_signing_range == _gSigAppearanceType)
                {
                    // Same proportional scaling as full batch signing, but over the inclusive
                    // range _beginPage to _endPage only, after which the view jumps to _endPage.
                    int newpageNumber = _beginPage;

                    //根据第一页的比例算出其他页的坐标
                    float page_with = axAxPDFViewer1.GetPageWidth(e.nPageNo);
                    float page_height = axAxPDFViewer1.GetPageHeight(e.nPageNo);

                    double x1 = x / page_with;
                    double y1 = y / page_height;



                    try
                    {
                        for (newpageNumber = _beginPage; newpageNumber <= _endPage; newpageNumber++)
                        {
                            float page_width_1 = axAxPDFViewer1.GetPageWidth(newpageNumber);
                            float page_height_1 = axAxPDFViewer1.GetPageHeight(newpageNumber);
                            int tempX = Convert.ToInt32(x1 * page_width_1);
                            int tempY = Convert.ToInt32(y1 * page_height_1);
                            tempX = tempX < 66 ? 66 : tempX;
                            tempY = tempY < 66 ? 66 : tempY;
                            axAxPDFViewer1.AddSignaturePosition(newpageNumber, tempX, tempY);
                        }
                        axAxPDFViewer1.SignFile_Image(0, 0, 0, strSignImageBase64Str);
                        axAxPDFViewer1.GoToPage(_endPage);
                    }
                    catch (Exception)
                    {
                        var err = axAxPDFViewer1.GetLastErrorDesc();
                        if (!isCancelSign)
                            MessageBox.Show(string.Format($"{err}\n签章位置坐标超出第{newpageNumber}页页面范围\n坐标X={x}\n坐标Y={y}"));
                        return;
                    }
                }
                else if ("image_repeat_signing" == _gSigAppearanceType)
                {
                    axAxPDFViewer1.SignFile_Image(pageno, x, y, strSignImageBase64Str);
                    this.axAxPDFViewer1.ClickToPlaceSignature((Object)strSignImageBase64Str);
                }
                else if ("keyImage" == _gSigAppearanceType)
                {
                    axAxPDFViewer1.SignFile_KeyImage(pageno, x, y);
                }
                else if ("keyImage_batch_signing" == _gSigAppearanceType)
                {
                    int pageCount = axAxPDFViewer1.GetPageCount();
                    for (int pageNumber = 1; pageNumber <= pageCount; pageNumber++)
                    {
                        axAxPDFViewer1.AddSignaturePosition(pageNumber, x, y);
                    }
                    axAxPDFViewer1.SignFile_KeyImage(0, 0, 0);
                }
                else if ("signCrossPageSeal" == _gSigAppearanceType)
                {
                    // Cross-page sealing does not use the click position; it is one viewer call
                    // with fixed arguments.
                    axAxPDFViewer1.SignCrossPageSeal(2, strSignImageBase64Str, 0, 0, 0, 0, 0, false);
                }
                // Reached only when the chosen branch did not throw or return early; the batch
                // branches return from their own catch without marking the file or raising
                // OnAddSignature.
                _fileIsModified = true;
                if (OnAddSignature != null) OnAddSignature(sender, null);
            }
            catch (Exception ex)
            {
                // The viewer's error text is lower-cased; when it contains either of the two
                // listed markers, it is replaced by a fixed hint about the PDF format.
                _lastErrorMsg = axAxPDFViewer1.GetLastErrorDesc().ToLower();
                if (_lastErrorMsg.Contains("0x0071107") || _lastErrorMsg.Contains("签名失败"))
                {
                    _lastErrorMsg = "签章失败：您的PDF文件格式可能存在问题。请尝试将PDF文件截图后，粘贴到word文件中，另存成PDF，再重试！";
                }
                // An exception whose message carries this code is recorded in _lastErrorMsg but
                // not shown.
                if (!ex.Message.Contains("0x80090006"))
                {
                    MessageBox.Show(_lastErrorMsg);
                }

            }
        }

        /// <summary>
        /// Raised by the viewer when it needs a signature over a hash; an empty pstrRetSignature
        /// means no signature. A subscribed OnSignHash handler takes over completely; otherwise the
        /// hash goes through FrmContinueSign together with _PId and the seal attributes.
        /// </summary>
        private void axAxPDFViewer1_NotifySignHash(object sender, _IAxPDFViewerEvents_NotifySignHashEvent e)
        {
            // Starts empty, so every path that obtains no signature hands the viewer an empty
            // result.
            e.pstrRetSignature = "";

            Comm.Library.Log.LogHelper.WriteLog("strBase64Hash:" + e.strBase64Hash);
            if (OnSignHash != null)
            {
                e.pstrRetSignature = OnSignHash(e.strSignAlg, e.strHashAlg, e.strBase64Hash, e.bAttached, e.strUserParam);

            }
            else
            {
                // Defaults sent to the service when no seal has been selected.
                string SealBelong = "02";
                string SealImageType = "01";
                if (_selectedSignImage != null)
                {
                    SealBelong = _selectedSignImage.SealBelong;
                    SealImageType = _selectedSignImage.SealImageType;
                }
                else
                {
                    SealBelong = "02";
                    SealImageType = "01";
                }

                string strSignature = "";
                //使用批量签名（2020-06-23升级）

                hashCodeInfolist.Clear();
                // The single entry carries the base64 hash under the fixed key "SK-01".
                hashCodeInfo hashinfo = new hashCodeInfo();
                hashinfo.SignKey = "SK-01";
                hashinfo.SignOriVal = e.strBase64Hash;
                hashCodeInfolist.Add(hashinfo);

                string hashInfoJoson = JsonConvert.SerializeObject(hashCodeInfolist);
                strSignature = FrmContinueSign.ExecFrmContinueSign(this.ParentForm, _serviceUrl, hashInfoJoson, _accessToken, _password, _userName, _PId, SealBelong, SealImageType, _signUserId, _isContinuousSign);
                // An empty signature leaves continuous mode before returning.
                // CancleConinuousSignModel has already set isCancelSign, so skipping the
                // assignment at the end of this method still marks the cancel.
                if (string.IsNullOrEmpty(strSignature))
                {
                    CancleConinuousSignModel();
                    MessageBox.Show("未获取到签名信息，已退出连续签章模式");
                    return;
                }
                if (!string.IsNullOrEmpty(strSignature))
                {
                    //这批完成签名，回到调用层盖章
                    e.pstrRetSignature = strSignature;
                }
                // In continuous mode, click placement is re-armed right after each signature so
                // the next click signs again.
                if (_isContinuousSign)
                {
                    this.axAxPDFViewer1.ClickToPlaceSignature((Object)_selectedSignImage.SealImage);
                }
            }

            //2020-06-30 记录是否取消签章
            isCancelSign = string.IsNullOrEmpty(e.pstrRetSignature);
            // Keyword signing does not pass through NotifyClickPoint, so the modified flag is set
            // here once a signature has been obtained.
            if (!string.IsNullOrEmpty(e.pstrRetSignature) && _gSigAppearanceType == "signKeyword")
            {
                _fileIsModified = true;
            }
        }

        private void SetExitContinueSign()
        {
            try
            {
                string strErrorMsg = "";
                // Runs on a background thread. It tells the service to end the _PId task; failures
                // are only logged.
                _sweepCodeService.SetExitContinueSign(_userName, _password, _accessToken, _PId, out strErrorMsg);
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("调用取消服务:" + ex);
            }
        }

        /// <summary>
        /// 盖骑缝章时设置后续盖章图片信息
        /// </summary>
        /// <param name="isShowDateTime">(后续文档不支持添加签章时间,已废弃)</param>
        public void SetIsShowDateTime(bool isShowDateTime)
        {
            IsShowDateTime = isShowDateTime;
        }
        /// <summary>
        /// 盖骑缝章时设置后续盖章印章上的时间字符串
        /// </summary>
        /// <param name="datetimeStr">时间字符串（根据需要拼接，这里添加的时间以空格隔开，其他内容已经清空）</param>
        public void SetDateTimeStr(string datetimeStr)
        {
            DatetimeStr = datetimeStr;
        }
        private void tsmiRemoveLastSignature_Click(object sender, EventArgs e)
        {
            axAxPDFViewer1.RemoveLastSignature();
        }

        private void tsmiRemoveAllSignatures_Click(object sender, EventArgs e)
        {
            axAxPDFViewer1.RemoveAllSignatures();
        }
        private void CFCAQRCodePdfControl_MouseClick(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// 删除最后一个签章
        /// </summary>
        /// <returns>成功删除返回true</returns>
        public bool RemoveLastSignature()
        {
            return false;
        }
        /// <summary>
        /// 删除当前页码所有签章
        /// </summary>
        /// <returns>成功删除返回true</returns>
        public bool RemoveAllSignatures()
        {
            return false;
        }

        /// <summary>
        /// Shows the revoke QR dialog with a fresh 32-hex-digit GUID and the certificate serial of
        /// the signature about to be removed. The removal is authorised when the dialog returns
        /// non-empty text.
        /// </summary>
        private void axAxPDFViewer1_NotifyPreRemoveSignature(object sender, _IAxPDFViewerEvents_NotifyPreRemoveSignatureEvent e)
        {
            string errmsg = FrmShowQRCode.ExecShowRevokeSignQRCode(_isCreateQRCode, _userName, _password, _accessToken, _orgCode, _serviceUrl, Guid.NewGuid().ToString("N"), e.strCertSN, _unifiedTransactionCode, _personalTransactionCode, _userType, _plateformCode);
            if (!string.IsNullOrEmpty(errmsg))
            {
                e.pbAuthorized = true;
            }
            else
                e.pbAuthorized = false;
        }

        /// <summary>
        /// Forwards each completed removal to OnDelSignature with the viewer as sender.
        /// </summary>
        private void axAxPDFViewer1_NotifySignatureRemoved(object sender, _IAxPDFViewerEvents_NotifySignatureRemovedEvent e)
        {
            if (OnDelSignature != null)
            {
                OnDelSignature(this.axAxPDFViewer1, null);
            }
        }

        /// <summary>
        /// 是否可以删除当前用户对应的签章
        /// </summary>
        /// <param name="isEnable"></param>
        public void IsRemoveSignature(bool isEnable)
        {
            if (isEnable)
            {
                axAxPDFViewer1.EnableRemoveSignature(2);
            }
            else
            {
                axAxPDFViewer1.EnableRemoveSignature(0);
            }
        }

        /// <summary>
        /// 设置预览
        /// </summary>
        public void SetPreview()
        {
            // Only ShowView, ShowToolBar and IsRemoveSignature reach the viewer here;
            // ShowScrollBarButton and ShowDefMenu are plain stored properties.
            ShowScrollBarButton = 1;
            ShowView = 0;
            ShowDefMenu = false;
            Control.Location = new Point(0, 0);
            // Control is typed as UserControl, so this sets the control's own docking, not the
            // viewer's through the Dock property above.
            Control.Dock = DockStyle.Fill;
            ShowToolBar = false;
            IsRemoveSignature(false);
        }
        /// <summary>
        /// 设置签章控件功能的界面
        /// </summary>
        public void SetSignView()
        {
            // ShowView 128 is turned into EnableSidebar(1) by the ShowView setter.
            ShowDefMenu = true;
            ShowScrollBarButton = 1;
            ShowView = 128;
            ShowToolBar = true;
            IsRemoveSignature(true);
        }


        /// <summary>
        /// 搜索文本
        /// </summary>
        /// <param name="text">搜索字符</param>
        /// <param name="matchCase">默认false，实际未使用</param>
        /// <returns>返回当前页第几个字符</returns>
        public int SearchText(string text, bool matchCase)
        {
            return 0;
        }
        /// <summary>
        /// 根据关键字返回总的搜索个数
        /// </summary>
        /// <param name="text"></param>
        /// <param name="matchCase"></param>
        /// <returns></returns>
        public int SearchTextCount(string text, bool matchCase)
        {
            // matchCase is ignored. The viewer keeps the results of this search, and the keyword
            // branch of ShowSignImageForm reads them with GetFindResult.
            return axAxPDFViewer1.FindKeyword(text, false);
        }

        public bool GetIsContinuousSign()
        {
            return _isContinuousSign;
        }

        /// <summary>
        /// 取消连续签章模式
        /// </summary>
        public void CancleConinuousSignModel()
        {
            try
            {
                // Both flags change before anything else, so the polling thread stops on its next
                // check and later viewer errors are not shown.
                isCancelSign = true;
                _isContinuousSign = false;
                MethodInvoker methodInvoker = delegate
                {
                    axAxPDFViewer1.ResetMouseAction();
                };
                // Invoke runs the mouse reset on the UI thread; it throws if the control has no
                // window handle, and that exception is caught and logged below.
                this.Invoke(methodInvoker);
                if (OnCancleContinuousSign != null)
                {
                    OnCancleContinuousSign(null, null);
                }
                // The service is told to exit on a background thread, so the UI does not wait on
                // the network call.
                Thread th = new Thread(SetExitContinueSign);
                th.IsBackground = true;
                th.Start();
            }
            catch(Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("取消签章", ex);
            }
        }

        private void GetIsExitContinueSign()
        {
            string responsecontent = "";
            // Polls until the service reports an exit, until continuous mode is cleared locally,
            // or until _PId is empty. The 5-second sleep means a remote exit can take up to about
            // five seconds to show.
            while (true)
            {
                if (string.IsNullOrEmpty(_PId)) return;
                // _responsecontent is not examined; only the boolean decides whether the user has
                // left continuous mode.
                bool isExist = _sweepCodeService.GetExitContinueSignStutas(_userName, _password, _accessToken, _PId, out responsecontent);
                
                if (isExist)
                {
                    _isContinuousSign = false;
                    try
                    {
                        
                        // These checks keep Invoke from throwing on a disposed control or one
                        // without a handle; in those cases the flag is still cleared but the UI
                        // updates are skipped.
                        if (!IsDisposed &&  this.InvokeRequired && IsHandleCreated)
                        {
                            MethodInvoker methodInvoker = delegate
                            {
                                FrmContinueSign.CloseForm();
                                axAxPDFViewer1.ResetMouseAction();
                                if (OnCancleContinuousSign != null)
                                {
                                    OnCancleContinuousSign(null, null);
                                }
                                
                            };
                            this.Invoke(methodInvoker);
                        }
                    } catch (Exception ex)
                    {
                        Comm.Library.Log.LogHelper.WriteLog("扫码签章V4-获取是否退出连续签章失败",ex);
                    }
                    
                    break;
                }
                // Cleared by CancleConinuousSignModel or the hash callback on another thread; that
                // is why the field is volatile.
                if (!_isContinuousSign)
                {
                    //结束线程 
                    break;
                }
                Thread.Sleep(5000);
            }
        }

        /// <summary>
        /// 设置扫码签章参数
        /// isSupportContinueSign：01-支持连续盖章，其他-不支持连续盖章
        /// </summary>
        /// <param name="dic"></param>
        public void SetQRCodeParas(Dictionary<string, string> dic)
        {
            //是否支持连续签
            if (dic.ContainsKey("isSupportContinueSign"))
            {
                // Only exactly "01" turns support on; any other value turns it off, and a missing
                // key leaves the previous setting.
                if (dic["isSupportContinueSign"] == "01")
                    _isSupportContinueSign = true;
                else
                {
                    _isSupportContinueSign = false;
                }
            }
            //关键字定位签章
            if (dic.ContainsKey("keyword"))
            {
                // Sets both the fixed keyword passed to the seal dialog and the current keyword.
                _fixedKeyword = dic["keyword"];
                _keyword = dic["keyword"];
            }

            if (dic.ContainsKey("userName"))
            {
                _userName = dic["userName"];
            }
            if (dic.ContainsKey("accessToken"))
            {
                _accessToken = dic["accessToken"];
            }
            if (dic.ContainsKey("password"))
            {
                _password = dic["password"];
            }
            if (dic.ContainsKey("orgCode"))
            {
                _orgCode = dic["orgCode"];
            }
            if (dic.ContainsKey("serviceUrl"))
            {
                // The service is created as soon as the URL arrives, so it exists before any
                // polling or exit request uses it.
                _serviceUrl = dic["serviceUrl"];
                GetSweepCodeService();
            }
            //是否创建二维码,或者直接获取服务二维码
            if (dic.ContainsKey("isCreateQRCode"))
            {
                // Only the exact lower-case string "true" enables QR creation; any other value
                // disables it.
                _isCreateQRCode = dic["isCreateQRCode"] == "true";
            }
            //统一交易码
            if (dic.ContainsKey("unifiedTransactionCode"))
            {
                _unifiedTransactionCode = dic["unifiedTransactionCode"];
            }
            //个人交易码
            if (dic.ContainsKey("personalTransactionCode"))
            {
                _personalTransactionCode = dic["personalTransactionCode"];
            }
            //用户类型 非必填 企业用户:01 个人用户:02
            if (dic.ContainsKey("userType"))
            {
                _userType = dic["userType"];
            }
            //所属平台 非必填
            if (dic.ContainsKey("plateformCode"))
            {
                _plateformCode = dic["plateformCode"];
            }
            // Unlike the other keys, a missing signUserId clears any earlier value.
            if (dic.ContainsKey("signUserId"))
            {
                _signUserId = dic["signUserId"];
            }
            else
            {
                _signUserId = "";
            }
        }

        /// <summary>
        /// Disposes the designer's component container and then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls, loads the viewer's state from resources, and subscribes the
        /// four viewer notifications that signing and signature removal depend on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFCAQRCodePdfControl));
            this.pnlLoadingSignImage = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiRemoveLastSignature = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemoveAllSignatures = new System.Windows.Forms.ToolStripMenuItem();
            this.axAxPDFViewer1 = new AxPDFViewerLib.AxAxPDFViewer();
            this.pnlLoadingSignImage.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axAxPDFViewer1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLoadingSignImage
            // 
            this.pnlLoadingSignImage.BackColor = System.Drawing.Color.DimGray;
            this.pnlLoadingSignImage.Controls.Add(this.lblInfo);
            this.pnlLoadingSignImage.Location = new System.Drawing.Point(202, 217);
            this.pnlLoadingSignImage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlLoadingSignImage.Name = "pnlLoadingSignImage";
            this.pnlLoadingSignImage.Size = new System.Drawing.Size(400, 135);
            this.pnlLoadingSignImage.TabIndex = 1;
            this.pnlLoadingSignImage.Visible = false;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.ForeColor = System.Drawing.Color.White;
            this.lblInfo.Location = new System.Drawing.Point(36, 64);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(141, 20);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "正在获取签章图片...";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRemoveLastSignature,
            this.tsmiRemoveAllSignatures});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(199, 52);
            // 
            // tsmiRemoveLastSignature
            // 
            this.tsmiRemoveLastSignature.Name = "tsmiRemoveLastSignature";
            this.tsmiRemoveLastSignature.Size = new System.Drawing.Size(198, 24);
            this.tsmiRemoveLastSignature.Text = "删除最后一个签章";
            this.tsmiRemoveLastSignature.Click += new System.EventHandler(this.tsmiRemoveLastSignature_Click);
            // 
            // tsmiRemoveAllSignatures
            // 
            this.tsmiRemoveAllSignatures.Name = "tsmiRemoveAllSignatures";
            this.tsmiRemoveAllSignatures.Size = new System.Drawing.Size(198, 24);
            this.tsmiRemoveAllSignatures.Text = "删除所有签章";
            this.tsmiRemoveAllSignatures.Click += new System.EventHandler(this.tsmiRemoveAllSignatures_Click);
            // 
            // axAxPDFViewer1
            // 
            this.axAxPDFViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axAxPDFViewer1.Enabled = true;
            this.axAxPDFViewer1.Location = new System.Drawing.Point(0, 0);
            this.axAxPDFViewer1.Name = "axAxPDFViewer1";
            this.axAxPDFViewer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axAxPDFViewer1.OcxState")));
            this.axAxPDFViewer1.Size = new System.Drawing.Size(833, 806);
            this.axAxPDFViewer1.TabIndex = 2;
            this.axAxPDFViewer1.NotifyClickPoint += new AxPDFViewerLib._IAxPDFViewerEvents_NotifyClickPointEventHandler(this.axAxPDFViewer1_NotifyClickPoint);
            this.axAxPDFViewer1.NotifySignHash += new AxPDFViewerLib._IAxPDFViewerEvents_NotifySignHashEventHandler(this.axAxPDFViewer1_NotifySignHash);
            this.axAxPDFViewer1.NotifyPreRemoveSignature += new AxPDFViewerLib._IAxPDFViewerEvents_NotifyPreRemoveSignatureEventHandler(this.axAxPDFViewer1_NotifyPreRemoveSignature);
            this.axAxPDFViewer1.NotifySignatureRemoved += new AxPDFViewerLib._IAxPDFViewerEvents_NotifySignatureRemovedEventHandler(this.axAxPDFViewer1_NotifySignatureRemoved);
            // 
            // CFCAQRCodePdfControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlLoadingSignImage);
            this.Controls.Add(this.axAxPDFViewer1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CFCAQRCodePdfControl";
            this.Size = new System.Drawing.Size(833, 806);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CFCAQRCodePdfControl_MouseClick);
            this.pnlLoadingSignImage.ResumeLayout(false);
            this.pnlLoadingSignImage.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axAxPDFViewer1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
