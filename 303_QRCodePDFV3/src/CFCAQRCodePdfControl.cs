/*
 * Hosts a PDF viewer control and signs the open PDF with seal images, where each signature value
 * comes from a QR-code dialog or from a subscriber to OnSignHash. AddSeal opens a dialog that
 * returns the seal, the signing mode and the keyword or page-range data, and stores them in
 * fields. In keyword mode the seal is stamped at once on every keyword hit; in every other mode
 * the viewer is armed, and the user's click raises NotifyClickPoint, which places the seal by
 * mode. For each signature the viewer raises NotifySignHash to get a signature value, and
 * NotifyPreRemoveSignature to approve a removal. In continuous mode a successful signature calls
 * AddSeal again and reuses the stored seal without the dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PDF.Interface;
using PDFViewerLib;
using Comm.Library.Log;
using WELRITEC.SweepCodeServiceV3;
using WELRITEC.SweepCodeServiceV3.Model;

namespace QRCodePDF.V3
{
    public partial class CFCAQRCodePdfControl : UserControl, IPdf, IPdfQRCodeV3, IPdfRemoveSign, IPdfAddSignDate, IPdfSearchText, IPdfContinuousSign
    {
        #region variable
        /// <summary>
        /// Set only by a successful LoadFile; SaveAs uses it as the source file to copy.
        /// </summary>
        private string _currFileName;
        private bool _fileIsModified;

        //初始化是否成功
        private bool _isInitSuccess = false;
        //错误信息
        private string _lastErrorMsg = "";
        //是否已打开PDF文件,没有实际意义
        private bool _isOpening = false;
        /// <summary>
        /// Both values are only stored and returned; nothing in this class acts on them.
        /// </summary>
        private int _ShowScrollBarButton;
        private bool _ShowDefMenu;

        /// <summary>
        /// Set by SetQRCodeParas and passed unchanged to the QR-code dialogs when signing and when
        /// removing a signature.
        /// </summary>
        private string _unifiedTransactionCode = "";
        private string _personalTransactionCode = "";
        private string _sealIamgeType = "";
        private string _userType = "";
        private string _plateformCode = "";

        /// <summary>
        /// Created on first use by GetSweepCodeService and then reused.
        /// </summary>
        private ISweepCodeServiceV3 _sweepCodeService ;
        /// <summary>
        /// Picks the branch that NotifyClickPoint and ShowSignImageForm take; ShowSignImageForm
        /// replaces it with one of the constants below, chosen by the dialog result.
        /// </summary>
        private string _gSigAppearanceType = "image_batch_signing";
        private string _appDownUrl = "";
        private string _serviceUrl = "";
        private string _accessToken = "";
        private string _userName = "";
        private string _password = "";
        private string _fixedKeyword = "";
        private string _signUserId = "";
        private bool _isCreateQRCode = false;

        /// <summary>
        /// Mode names compared by string equality in ShowSignImageForm and NotifyClickPoint; a
        /// changed value must match in every comparison.
        /// </summary>
        private string _gSigAppearanceType_image = "image";
        private string _gSigAppearanceType_image_batch_signing = "image_batch_signing";
        private string _gSigAppearanceType_signCrossPageSeal = "signCrossPageSeal";
        private string _gSigAppearanceType_signKeyword = "signKeyword";
        private string _gSigAppearanceType_image_batch_signing_range = "image_batch_signing_range";

        /// <summary>
        /// Filled through out parameters of the selection dialog; with the date option on, its
        /// SealImage is replaced by a dated copy.
        /// </summary>
        private SignImage _selectedSignImage = null;
        private string _undatedSealImage = null;
        private string _keyword;
        /// <summary>
        /// Number of keyword hits to stamp in keyword mode; hits are read by index 0 to count-1
        /// from the viewer's find results.
        /// </summary>
        private int _keywordCount;
        /// <summary>
        /// Inclusive page range used by the range-signing mode.
        /// </summary>
        private int _beginPage;
        private int _endPage;
        #endregion
        /// <summary>
        /// The sender differs by path: ShowSignImageForm passes the viewer, NotifyClickPoint passes
        /// its own event sender; event args are always null.
        /// </summary>
        public event ControlEventHandler OnAddSignature;//签章事件
        public event ControlEventHandler OnDelSignature;//删除签章事件
        public event ControlEventHandler OnSetUpContinuousSign;//开启连续签章事件
        public event ControlEventHandler OnCancleContinuousSign;//关闭连续签章事件
        /// <summary>
        /// When subscribed, it computes the signature for the hash, and the QR-code dialog is not
        /// shown.
        /// </summary>
        public event SignHashEventHandler OnSignHash;

        public CFCAQRCodePdfControl()
        {
            InitializeComponent();
        }

        #region IPDF 成员
        //控件返回类型
        public string PdfType()
        {
            return GetPdfType();
        }
        public static string GetPdfType()
        {
            return "QRCodePDF.V3";
        }

        /// <summary>
        /// The flag is set to true first and reset to false with the message saved if any viewer
        /// call throws, so IsInitSuccess reflects whether the whole setup ran.
        /// </summary>
        public void InitializePdfComponent()
        {
            try
            {
                _isInitSuccess = true;

                this.axAxPDFViewer1.CompatibleWith2ndGenerationKey(false);
                this.axAxPDFViewer1.SetUseExternalSigner("RSA");

                this.IsRemoveSignature(true);
            }
            catch (Exception e)
            {
                _isInitSuccess = false;
                _lastErrorMsg = e.Message;
            }
        }

        public bool IsInitSuccess
        {
            get { return _isInitSuccess; }
        }
        public UserControl Control
        {
            get { return this; }
        }
        public DockStyle Dock
        {
            get { return this.axAxPDFViewer1.Dock; }
            set { this.axAxPDFViewer1.Dock = value; }
        }
        public bool IsOpening
        {
            get { return _isOpening; }
        }

        /// <summary>
        /// The getter always returns 0. The value 128 is sent to the viewer as 1; any other value
        /// goes through as is.
        /// </summary>
        public int ShowView
        {
            get { return 0; }
            set
            {
                if (value == 128)
                {
                    this.axAxPDFViewer1.EnableSidebar(1);
                }
                else
                {
                    this.axAxPDFViewer1.EnableSidebar(value);
                }
            }
        }
        public int ShowScrollBarButton
        { get { return _ShowScrollBarButton; } set { _ShowScrollBarButton = value; } }
        public bool ShowToolBar
        {
            get { return true; }
            set { this.axAxPDFViewer1.ToggleToolbar(value); }
        }
        public bool ShowDefMenu
        { get { return _ShowDefMenu; } set { _ShowDefMenu = value; } }
        public int CurrPage
        {
            set { this.axAxPDFViewer1.GoToPage(value); }
            get { return this.axAxPDFViewer1.GetCurrentPageNo(); }
        }
        public int PageCount
        {
            get { return this.axAxPDFViewer1.GetPageCount(); }
        }

        /// <summary>
        /// On failure a message box is shown, false is returned, and the file name and opening
        /// flags keep their earlier values.
        /// </summary>
        public bool LoadFile(string filename)
        {
            try
            {   //不能加载CFCAQRCodePdfControl中，此时还没加载AxAXPDFCtrl组件
                this.axAxPDFViewer1.OpenLocalFile(filename);
                _currFileName = filename;
                _fileIsModified = false;
                _isOpening = true;
                return true;
            }
            catch(Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }
        public string PathName
        {
            get { return _currFileName; }
        }
        public bool AddQiFengSeal()
        {
            return true;
        }
        /// <summary>
        /// With no service URL set through SetQRCodeParas nothing is shown and false is returned;
        /// otherwise true is returned even if the dialog is cancelled.
        /// </summary>
        public bool AddSeal()
        {
            if (!string.IsNullOrEmpty(_serviceUrl))
            {
                ShowSignImageForm();
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The service URL is set only when the instance is first created, not on later calls.
        /// </summary>
        private ISweepCodeServiceV3 GetSweepCodeService()
        {
            if (this._sweepCodeService == null)
            {
                this._sweepCodeService = SweepCodeServiceFactory.GetSweepCodeServiceV3();
                this._sweepCodeService.SetServiceUrl();
            }
            return this._sweepCodeService;
        }

        /// <summary>
        /// Outside continuous mode the dialog fills the seal, keyword, count, page range and
        /// continuous flag; in continuous mode those stored values are reused without asking again.
        /// </summary>
        private void ShowSignImageForm()
        {
            if (!_isContinuousSign)
            {
                // Results 1 to 5 select a mode; any other result, such as a cancel, returns before
                // anything is stamped.
                switch (FrmSelSignTypeAndImage.ExecSelSignTypeAndImage(
                    _userName, _password, _accessToken, _signUserId, _serviceUrl,
                    this.axAxPDFViewer1, out _selectedSignImage,out _keyword,out _keywordCount, out _beginPage, out _endPage, this._fixedKeyword,
                    out _isContinuousSign))
                {
                    case 1:
                        _gSigAppearanceType = this._gSigAppearanceType_image;
                        break;
                    case 2:
                        _gSigAppearanceType = this._gSigAppearanceType_image_batch_signing;
                        break;
                    case 3:
                        _gSigAppearanceType = this._gSigAppearanceType_signCrossPageSeal;
                        break;
                    case 4:
                        _gSigAppearanceType = this._gSigAppearanceType_signKeyword;
                        break;
                    case 5:
                        _gSigAppearanceType = this._gSigAppearanceType_image_batch_signing_range;
                        break;
                    default:
                        return;
                }
                // Keeps the seal as chosen, before any date strip, so later dated copies start
                // from the plain image.
                _undatedSealImage = _selectedSignImage == null ? null : _selectedSignImage.SealImage;
            }
            
            // With no seal selected nothing is stamped, though a mode may still have been chosen.
            if (_selectedSignImage != null)
            {
                //开启连续签章
                if (_isContinuousSign && OnSetUpContinuousSign != null)
                {
                    OnSetUpContinuousSign(null, null);
                }

                // A date strip is added only when the option is on and the seal's SealBelong
                // differs from "01".
                if (this.IsShowDateTime && _selectedSignImage.SealBelong != "01")
                {
                    // An empty date string defaults to today's short date in the current culture
                    // and stays set for later seals.
                    if (string.IsNullOrEmpty(this.DatetimeStr))
                        this.DatetimeStr = DateTime.Now.ToShortDateString();
                    Image sealImage = Base64ToImage(_undatedSealImage);
                    if (sealImage == null)
                    {
                        MessageBox.Show(_lastErrorMsg);
                        return;
                    }
                    // The strip is as wide as the seal and 50 pixels high; a 180 by 180 seal
                    // becomes 180 by 230 after CombinImage.
                    Image imgText = CreateImage(sealImage.Width, 50, this.DatetimeStr);
                    Image img = CombinImage(sealImage, imgText);
                    string newSealImage = ImageToBase64(img);
                    sealImage.Dispose();
                    imgText.Dispose();
                    img.Dispose();
                    // The dated image replaces the selected seal image in place. The strip is
                    // always drawn on the undated seal kept from the dialog, so continuous mode
                    // adds only one.
                    _selectedSignImage.SealImage = newSealImage;
                }
                //如果是通过关键字盖章，并且关键字存在，则盖章
                if (_gSigAppearanceType == _gSigAppearanceType_signKeyword)
                {
                    //1.批量盖章
                    int pageNo = 1;
                    // Each hit is queued as a position, and one SignFile_Image call with page 0
                    // then signs all queued positions; pageNo ends as the page of the last hit.
                    for (int i = 0; i < _keywordCount; i++)
                    {
                        FindResult findResult = this.axAxPDFViewer1.GetFindResult(i);
                        // The seal is centred on the hit box; a hit from x0 = 100 to x1 = 140
                        // gives x = 120.
                        float x = (findResult.x0 + findResult.x1) / 2;
                        float y = (findResult.y0 + findResult.y1) / 2;
                        this.axAxPDFViewer1.AddSignaturePosition(findResult.pageNo, x, y);
                        pageNo = findResult.pageNo;
                        findResult = null;
                    }
                    // The count taken before signing lets the code tell whether any signature was
                    // added.
                    System.Int32 nSigCount = this.axAxPDFViewer1.GetSignatureCount();
                    // Cleared before signing so that a cancel left from an earlier attempt does
                    // not hide this attempt's error; NotifySignHash sets it again when no
                    // signature value comes back.
                    isCancelSign = false;
                    try
                    {
                        this.axAxPDFViewer1.SignFile_Image(0, 0, 0, _selectedSignImage.SealImage);
                    }
                    catch (Exception)
                    {
                        _lastErrorMsg = this.axAxPDFViewer1.GetLastErrorDesc();
                        if (!isCancelSign)
                            MessageBox.Show(_lastErrorMsg);
                        return;
                    }
                    // An unchanged count means nothing was signed, so the method returns without
                    // raising OnAddSignature or showing the total.
                    if (this.axAxPDFViewer1.GetSignatureCount() == nSigCount)
                    {
                        return;
                    }
                    if (OnAddSignature != null)
                    {
                        OnAddSignature(this.axAxPDFViewer1, null);
                    }
                    this.axAxPDFViewer1.GoToPage(pageNo);
                    MessageBox.Show("共完成：" + _keywordCount.ToString() + "个签章。");
                }
                else
                {
                    // Arms the viewer; the actual stamping happens in NotifyClickPoint when the
                    // user clicks on a page.
                    this.axAxPDFViewer1.ClickToPlaceSignature(_selectedSignImage.SealImage);
                }
            }
        }
        #region 向image中添加日期

        /// <summary>
        /// 图片转换Base64字符串
        /// </summary>
        /// <param name="bmp"></param>
        /// <returns></returns>
        public static string ImageToBase64(Image bmp)
        {
            // The image is saved as JPEG, so any transparency is lost, and null is returned if
            // saving or encoding fails.
            try
            {
                MemoryStream stream = new MemoryStream();
                bmp.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                byte[] arr = new byte[stream.Length];
                stream.Position = 0;
                stream.Read(arr, 0, (int)stream.Length);
                stream.Close();
                return Convert.ToBase64String(arr);
            }
            catch (Exception)
            {

                return null;
            }
        }

        /// <summary>
        /// 把Base64转换成一个指定大小的图片对象
        /// </summary>
        /// <param name="base64Str"></param>
        /// <returns></returns>
        public Image Base64ToImage(string base64Str)
        {
            // Drops everything up to the first comma, such as a data-URI prefix; with no comma
            // IndexOf gives -1, so the whole string is kept.
            string base64Code = base64Str.Substring(base64Str.IndexOf(",") + 1);//截取“，”以后的字符串
            Bitmap bmp = null;
            try
            {
                byte[] arr = Convert.FromBase64String(base64Code);
                MemoryStream ms = new MemoryStream(arr);
                // Every seal is scaled to 180 by 180 whatever its shape, so a non-square source is
                // stretched.
                Size SealSize = new Size(180, 180);//设置签章图片的固定大小
                Bitmap sealbmp = new Bitmap(ms); //原图，即剔重前的图
                bmp = new Bitmap(sealbmp, SealSize);//剔重后的图片，即章本身
                sealbmp.Dispose();
                ms.Close();//关闭流，释放资源
            }
            catch (Exception e)
            {
                _lastErrorMsg = e.Message;
            }
            // On a decode error this returns null. The caller checks for it before using the
            // result.
            return bmp;
        }

        /// <summary>
        /// Draws the text in red on white, centred; the caller owns and must dispose the returned
        /// bitmap.
        /// </summary>
        public Image CreateImage(int wid, int high, string str)
        {
            Font font = new Font("Microsoft YaHei", 16, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

            SolidBrush brush = new System.Drawing.SolidBrush(Color.Red);

            StringFormat strFormat = new StringFormat(StringFormatFlags.NoClip);
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;

            Bitmap bitmap = new Bitmap(wid, high);
            Graphics g = Graphics.FromImage(bitmap);
            g.Clear(Color.White);
            // The rectangle starts 10 pixels in, so the text is centred in the rest of the width
            // and not across the full width.
            RectangleF rect = new RectangleF(10, 0, wid - 10, high);

            g.DrawString(str, font, brush, rect, strFormat);
            g.Dispose();
            font.Dispose();
            brush.Dispose();
            strFormat.Dispose();
            return bitmap;

        }

        /// <summary>
        /// 拼接图片
        /// </summary>
        /// <param name="img1"></param>
        /// <param name="img2"></param>
        /// <returns></returns>
        public static Bitmap CombinImage(Image img1, Image img2)
        {
            // The result is as wide as the first image and as tall as both; the second image goes
            // directly below the first, and if it is wider, it is cut at the right edge.
            Bitmap bitmap = new Bitmap(img1.Width, img1.Height + img2.Height);
            Graphics g = Graphics.FromImage(bitmap);
            g.Clear(Color.White);
            g.DrawImage(img1, 0, 0, img1.Width, img1.Height);
            g.DrawImage(img2, 0, img1.Height);
            g.Dispose();
            GC.Collect();//垃圾回收
            return bitmap;
        }

        /// <summary>
        /// 压缩图片
        /// </summary>
        /// <param name="imgToResize"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        private static Bitmap resizeImage(Bitmap imgToResize, Size size)
        {

            // Scales by the smaller of the two ratios to keep the aspect ratio; 400 by 200 into
            // 180 by 180 gives ratios 0.45 and 0.9, so the result is 180 by 90.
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
            Graphics g = Graphics.FromImage((System.Drawing.Image)b);

            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();
            return b;

        }
        #endregion
        public bool AddSeal(string picFilePath, string pwd, string position)
        {
            return true;
        }
        public int AddSeal(int sealStartNo, string pwd,
        string pages, int mode, string pos, string area)
        {
            return 0;
        }
        public int AddSeal(int startPageNo, int endPageNo,
        int index, string pwd, int mode, string pos, string area)
        {
            return 0;
        }
        /// <summary>
        /// An empty name means the current file. The same path, compared without case, returns true
        /// at once; any other path gets a copy of the file on disk, overwriting the target.
        /// </summary>
        public bool SaveAs(string filename)
        {
            if (string.IsNullOrEmpty(filename)) filename = _currFileName;
            if (filename.Equals(_currFileName, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }
            else
            {
                File.Copy(_currFileName, filename, true);
                return true;
            }
        }
        /// <summary>
        /// Any exception from the viewer returns false and leaves the flags unchanged.
        /// </summary>
        public bool CloseDoc(int closeType)
        {
            try
            {
                this.axAxPDFViewer1.CloseFile();
                _fileIsModified = false;
                _isOpening = false;
                return true;
            }
            catch
            {
                return false;
            }
        }
        public bool IsHaveSigned
        {
            get { return this.SignatureCount() > 0; }
        }
        /// <summary>
        /// Errors from the viewer are reported as zero signatures, so IsHaveSigned then returns
        /// false.
        /// </summary>
        public int SignatureCount()
        {
            try
            {
                return this.axAxPDFViewer1.GetSignatureCount();
            }
            catch
            {
                return 0;
            }

        }
        public string SignatureItem(int index)
        {
            return "";
        }
        public string SignatureItemSubject(int index)
        {
            return "";
        }

        public bool HasValidKey()
        {
            return true;
        }

        public string GetLastErrorMsg()
        {
            return _lastErrorMsg;
        }

        public string GetLastSignatureCoordinate()
        {
            return "";
        }

        public bool AddWaterMark(string text, int nstrok, int fontSize, int rotate,
            bool back, int x, int y)
        {
            return true;
        }

        public void SetSignatureWithTimeVisible(bool visible)
        {

        }
        public void Dispose()
        {
            base.Dispose();
        }

        public void SetSignImageByStr(string signImageBase64Str)
        {
        }

        /// <summary>
        /// Runs after ClickToPlaceSignature, when the user clicks a page; the current mode picks
        /// how and where the seal is placed at the clicked coordinates.
        /// </summary>
        private void axAxPDFViewer1_NotifyClickPoint(object sender, AxPDFViewerLib._IAxPDFViewerEvents_NotifyClickPointEvent e)
        {
            try
            {
                // Cleared before any signing so that only a cancel during this click hides the
                // error message.
                isCancelSign = false;
                string signImage = "";

                // A missing or empty seal image leaves an empty string, which is still passed to
                // the viewer.
                if (_selectedSignImage != null && !string.IsNullOrEmpty(_selectedSignImage.SealImage))
                {
                    signImage = _selectedSignImage.SealImage;
                }

                // Coordinates are cut to whole numbers; every position below is derived from these
                // values.
                int x = (int)e.x;
                int y = (int)e.y;
                int pageNo = e.nPageNo;
                
                //签字(1.1)
                if ("handwriting" == this._gSigAppearanceType)
                {
                    this.axAxPDFViewer1.SignFile_Image(pageNo, x, y, signImage);
                }
                //签章(1.1)
                else if ("image" == this._gSigAppearanceType)
                {
                    this.axAxPDFViewer1.SignFile_Image(pageNo, x, y, signImage);
                }
                //每页加盖印章
                else if (this._gSigAppearanceType_image_batch_signing == this._gSigAppearanceType)
                {
                    // Stamps the same relative spot on every page, then signs all queued positions
                    // in one call.
                    int nTotalPageCount = this.axAxPDFViewer1.GetPageCount();
                    float clickPageWidth = this.axAxPDFViewer1.GetPageWidth(e.nPageNo);
                    float clickPageHeight = this.axAxPDFViewer1.GetPageHeight(e.nPageNo);
                    // The click is turned into a share of the clicked page; x = 300 on a 600-wide
                    // page gives 0.5, which becomes 400 on an 800-wide page.
                    double ratioX = x / clickPageWidth;
                    double ratioY = y / clickPageHeight;
                    // Declared outside the loop so the catch can report the page that was being
                    // handled when the error occurred.
                    int i = 1;
                    try
                    {
                        for (i = 1; i <= nTotalPageCount; i++)
                        {
                            float pageWidth = this.axAxPDFViewer1.GetPageWidth(i);
                            float pageHeight = this.axAxPDFViewer1.GetPageHeight(i);
                            int posX = Convert.ToInt32(ratioX * pageWidth);
                            int posY = Convert.ToInt32(ratioY * pageHeight);
                            // Positions below 66 are raised to 66, so a click at x = 20 still
                            // places the seal at x = 66.
                            posX = posX < 66 ? 66 : posX;
                            posY = posY < 66 ? 66 : posY;
                            this.axAxPDFViewer1.AddSignaturePosition(i, posX, posY);
                        }
                        this.axAxPDFViewer1.SignFile_Image(0, 0, 0, signImage);
                    }
                    catch (Exception)
                    {
                        string error = this.axAxPDFViewer1.GetLastErrorDesc();
                        if (!isCancelSign)
                            MessageBox.Show(string.Format(error + "\n签章位置坐标超出第{0}页页面范围\n坐标X={1}\n坐标Y={2}", i, x, y));
                        return;
                    }
                }
                //在指定页码范围内加盖印章
                else if (this._gSigAppearanceType_image_batch_signing_range == this._gSigAppearanceType)
                {
                    // Same relative placement as the all-pages mode, but only for pages _beginPage
                    // through _endPage; an end page below the begin page queues nothing.
                    int i = _beginPage;
                    float clickPageWidth = this.axAxPDFViewer1.GetPageWidth(e.nPageNo);
                    float clickPageHeight = this.axAxPDFViewer1.GetPageHeight(e.nPageNo);
                    double ratioX = x / clickPageWidth;
                    double ratioY = y / clickPageHeight;
                    try
                    {
                        for (i = _beginPage; i <= _endPage; i++)
                        {
                            float pageWidth = this.axAxPDFViewer1.GetPageWidth(i);
                            float pageHeight = this.axAxPDFViewer1.GetPageHeight(i);
                            int posX = Convert.ToInt32(ratioX * pageWidth);
                            int posY = Convert.ToInt32(ratioY * pageHeight);
                            posX = posX < 66 ? 66 : posX;
                            posY = posY < 66 ? 66 : posY;
                            this.axAxPDFViewer1.AddSignaturePosition(i, posX, posY);
                        }
                        this.axAxPDFViewer1.SignFile_Image(0, 0, 0, signImage);
                        // After signing, the view moves to the last page of the range.
                        this.axAxPDFViewer1.GoToPage(_endPage);
                    }
                    catch (Exception)
                    {
                        string error = this.axAxPDFViewer1.GetLastErrorDesc();
                        if (!isCancelSign)
                            MessageBox.Show(string.Format(error + "\n签章位置坐标超出第{0}页页面范围\n坐标X={1}\n坐标Y={2}", i, x, y));
                        return;
                    }
                }
                //加盖骑缝章
                else if ("image_repeat_signing" == this._gSigAppearanceType)
                {
                    this.axAxPDFViewer1.SignFile_Image(pageNo, x, y, signImage);
                    this.axAxPDFViewer1.ClickToPlaceSignature(signImage);
                }
                //关键领章
                else if ("keyImage" == this._gSigAppearanceType)
                {
                    this.axAxPDFViewer1.SignFile_KeyImage(pageNo, x, y);
                }
                //通过关键字在多个页面盖章
                else if ("keyImage_batch_signing" == this._gSigAppearanceType)
                {
                    int nTotalPageCount = this.axAxPDFViewer1.GetPageCount();
                    for (int i = 1; i <= nTotalPageCount; i++)
                    {
                        this.axAxPDFViewer1.AddSignaturePosition(i, x, y);
                    }
                    this.axAxPDFViewer1.SignFile_KeyImage(0, 0, 0);
                }
                else if ("signCrossPageSeal" == this._gSigAppearanceType)
                {
                    this.axAxPDFViewer1.SignCrossPageSeal(2, signImage, 0, 0, 0, 0, 0, false);
                }

                // Reached only when no branch threw or returned early, so the file counts as
                // modified and subscribers are told.
                _fileIsModified = true;
                if (this.OnAddSignature != null)
                    this.OnAddSignature(sender, null);

            }
            catch (Exception)
            {
                // Errors are shown only when the hash handler did not report a cancel.
                if (!isCancelSign)
                {
                    _lastErrorMsg = this.axAxPDFViewer1.GetLastErrorDesc().ToLower();
                    // The description is lowercased first; when it contains either marker, a
                    // message advising to re-save the PDF replaces it.
                    if (_lastErrorMsg.Contains("0x0071107") || _lastErrorMsg.Contains("签名失败"))
                    {
                        _lastErrorMsg = "签章失败：您的PDF文件格式可能存在问题。请将PDF文件截图后，粘贴到word文件中，另存成PDF，再重试！";
                    }
                    MessageBox.Show(_lastErrorMsg);
                }
            }
        }
        /// <summary>
        /// Set by NotifySignHash when no signature value is returned and read by the signing paths
        /// to skip error messages after a cancel.
        /// </summary>
        bool isCancelSign;
        /// <summary>
        /// The viewer supplies a Base64 hash and expects the signature in pstrRetSignature; an
        /// empty result means the signing did not complete.
        /// </summary>
        private void axAxPDFViewer1_NotifySignHash(object sender, AxPDFViewerLib._IAxPDFViewerEvents_NotifySignHashEvent e)
        {
            // Starts empty so that any path that produces no value leaves the result empty, which
            // counts as a cancel.
            e.pstrRetSignature = "";
            LogHelper.WriteLog("strBase64Hash:" + e.strBase64Hash);
            if (this.OnSignHash != null)
                e.pstrRetSignature = this.OnSignHash(e.strSignAlg, e.strHashAlg, e.strBase64Hash, e.bAttached, e.strUserParam);
            else
            {
                // With no selected seal the fixed defaults "02" and "01" are sent to the dialog.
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
                string baimingdanId;
                string baimingdanField;
                string aaa = "";

                // Shows the QR-code dialog for the hash and returns the signature text, or an
                // empty string when none was obtained.
                aaa = FrmShowQRCode.ExecShowQRCode(
                    _appDownUrl, _isCreateQRCode, _userName, _password, _accessToken, _signUserId, _serviceUrl, SealBelong, e.strBase64Hash, _unifiedTransactionCode, _personalTransactionCode,
                    SealImageType, _userType, _plateformCode, out baimingdanId, out baimingdanField);

                // A returned signature is handed to the viewer; an empty one leaves continuous
                // mode so the next AddSeal shows the dialog again.
                if (!string.IsNullOrEmpty(aaa))
                {
                    e.pstrRetSignature = aaa;
                    if (this.OnAddSignature != null)
                    {
                        //判断工具状态
                        if (_isContinuousSign)
                        {
                            // Continuous mode is followed only when OnAddSignature has a
                            // subscriber; AddSeal then arms the viewer again with the stored seal.
                            AddSeal();
                        }
                    }
                }
                else
                {
                    //关闭连续签章
                    CancleConinuousSignModel();
                }
            }
            // Runs on both paths, including the OnSignHash path, so the signing code can tell a
            // cancel from a real error.
            this.isCancelSign = string.IsNullOrEmpty(e.pstrRetSignature);
            // The keyword path in ShowSignImageForm does not set the modified flag itself, so it
            // is set here when that mode gets a signature.
            if (!string.IsNullOrEmpty(e.pstrRetSignature) && this._gSigAppearanceType == "signKeyword")
            {
                this._fileIsModified = true;
            }
        } 
        #endregion

        /// <summary>
        /// Read by ShowSignImageForm to decide whether to add the date strip under the seal.
        /// </summary>
        public bool IsShowDateTime { get; set; } //单页加盖日期

        /// <summary>
        /// Text drawn in the date strip; when empty, today's date is filled in at signing time.
        /// </summary>
        public string DatetimeStr { get; set; } //用于图片处理的文本

        public void SetIsShowDateTime(bool isShowDateTime)
        {
            this.IsShowDateTime = isShowDateTime;
        }

        public void SetDateTimeStr(string datetimeStr)
        {
            this.DatetimeStr = datetimeStr;
        }

        #region tool
        /// <summary>
        /// Each handler just forwards to the viewer; the viewer then raises its removal events.
        /// </summary>
        private void tsmiRemoveLastSignature_Click(object sender, EventArgs e)
        {
            this.axAxPDFViewer1.RemoveLastSignature();
        }

        private void tsmiRemoveAllSignatures_Click(object sender, EventArgs e)
        {
            this.axAxPDFViewer1.RemoveAllSignatures();
        }

        private void CFCAQRCodePdfControl_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Returns false without acting; removal goes through the viewer's own commands and the
        /// menu items above.
        /// </summary>
        public bool RemoveLastSignature()
        {
            return false;
        }

        public bool RemoveAllSignatures()
        {
            return false;
        }

        #endregion

        /// <summary>
        /// Shows a revoke QR code for the certificate serial with a new 32-digit hex id, and allows
        /// the removal only when the dialog returns a non-empty result.
        /// </summary>
        private void axAxPDFViewer1_NotifyPreRemoveSignature(object sender, AxPDFViewerLib._IAxPDFViewerEvents_NotifyPreRemoveSignatureEvent e)
        {
            string aaa = FrmShowQRCode.ExecShowRevokeSignQRCode(_appDownUrl, _isCreateQRCode,
                _userName, _password, _accessToken, _serviceUrl, Guid.NewGuid().ToString("N"),
                e.strCertSN, this._unifiedTransactionCode, this._personalTransactionCode,
                this._userType, this._plateformCode);
            if (!string.IsNullOrEmpty(aaa))
            {
                e.pbAuthorized = true;
            }
            else
                e.pbAuthorized = false;

        }

        /// <summary>
        /// Tells subscribers after the viewer has removed a signature, passing the viewer as
        /// sender.
        /// </summary>
        private void axAxPDFViewer1_NotifySignatureRemoved(object sender, AxPDFViewerLib._IAxPDFViewerEvents_NotifySignatureRemovedEvent e)
        {
            if (OnDelSignature != null)
            {
                OnDelSignature(this.axAxPDFViewer1, null);
            }
            return;
        }


        /// <summary>
        /// 是否允许撤销
        /// </summary>
        /// <param name="isEnable"></param>
        public void IsRemoveSignature(bool isEnable)
        {

            // Passes 2 to the viewer when removal is allowed and 0 when it is not.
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
        /// 预览模式
        /// </summary>
        public void SetPreview()
        {
            // Read-only layout: the control fills its parent, the sidebar value is 0, and
            // signature removal is turned off.
            this.ShowScrollBarButton = 1;
            this.ShowView = 0;
            this.ShowDefMenu = false;
            this.Control.Location = new Point(0, 0);
            this.Control.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ShowToolBar = true;
            IsRemoveSignature(false);
        }

        /// <summary>
        /// Signing layout: the sidebar value 128 is sent on as 1 by ShowView, and signature removal
        /// is turned on.
        /// </summary>
        public void SetSignView()
        {
            this.ShowDefMenu = true;
            this.ShowScrollBarButton = 1;
            this.ShowView = 128;
            this.ShowToolBar = true;
            IsRemoveSignature(true);
        }

        public int SearchText(string text, bool matchCase)
        {
            return 0;
        }

        /// <summary>
        /// 搜索关键词并返回数量
        /// </summary>
        /// <param name="text"></param>
        /// <param name="matchCase"></param>
        /// <returns></returns>
        public int SearchTextCount(string text, bool matchCase)
        {
            // matchCase is not passed on; the search always uses false, and the viewer's hit count
            // is returned.
            return this.axAxPDFViewer1.FindKeyword(text, false);
        }

        #region 是否开启连续签章
        /// <summary>
        /// 连续签章是否开启，以判断印章是否保存
        /// </summary>
        private bool _isContinuousSign = false;

        /// <summary>
        /// True between a dialog that turned continuous mode on and either a cancel or an empty
        /// signature result.
        /// </summary>
        public bool GetIsContinuousSign()
        {
            return this._isContinuousSign;
        }

        /// <summary>
        /// 关闭连续签章状态
        /// </summary>
        public void CancleConinuousSignModel()
        {
            // Clearing the flag makes the next AddSeal show the selection dialog again instead of
            // reusing the stored seal.
            _isContinuousSign = false;

            //关闭工具栏
            this.axAxPDFViewer1.ResetMouseAction();
        }
        #endregion

        #region SetQRCodeParas
        /// <summary>
        /// Each key is optional; a missing key leaves its field unchanged, except signUserId, which
        /// is reset to empty.
        /// </summary>
        public void SetQRCodeParas(Dictionary<string, string> dic)
        {
            // The keyword is stored twice: as the fixed keyword given to the dialog and as the
            // current keyword.
            if (dic.ContainsKey("keyword"))
            {
                this._fixedKeyword = dic["keyword"];
                this._keyword = dic["keyword"];
            }
            if (dic.ContainsKey("userName"))
            {
                this._userName = dic["userName"];
            }
            if (dic.ContainsKey("accessToken"))
            {
                this._accessToken = dic["accessToken"];
            }
            if (dic.ContainsKey("password"))
            {
                this._password = dic["password"];
            }
            if (dic.ContainsKey("serviceUrl"))
            {
                this._serviceUrl = dic["serviceUrl"];
            }
            if (dic.ContainsKey("appDownUrl"))
            {
                this._appDownUrl = dic["appDownUrl"];
            }
            if (dic.ContainsKey("isCreateQRCode"))
            {
                // Only the exact lowercase text "true" turns it on; "True" or "1" turn it off.
                this._isCreateQRCode = dic["isCreateQRCode"] == "true";
            }
            if (dic.ContainsKey("unifiedTransactionCode"))
            {
                this._unifiedTransactionCode = dic["unifiedTransactionCode"];
            }
            if (dic.ContainsKey("personalTransactionCode"))
            {
                this._personalTransactionCode = dic["personalTransactionCode"];
            }
            if (dic.ContainsKey("userType"))
            {
                this._userType = dic["userType"];
            }
            if (dic.ContainsKey("plateformCode"))
            {
                this._plateformCode = dic["plateformCode"];
            }
            // Cleared when absent, so a user id from an earlier call is not reused.
            if (dic.ContainsKey("signUserId"))
            {
                this._signUserId = dic["signUserId"];
            }
            else
            {
                this._signUserId = "";
            }
            return;
        }
        #endregion
    }
}
