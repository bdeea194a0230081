/*
 * Wraps an embedded ActiveX PDF viewer in a user control for opening a local PDF and placing image
 * seals on it. AddSeal, directly or through ShowSignImageForm, asks the user for a seal mode and
 * stores it in _gSigAppearanceType. Keyword mode signs at once; every other mode arms the viewer
 * so that the next click reaches axAxPDFViewer1_NotifyClickPoint, which signs according to that
 * stored mode. When the viewer asks for a signature over a hash, axAxPDFViewer1_NotifySignHash
 * gets one from OnSignHash subscribers or from a QR code form. It then records the result in
 * isCancelSign so that the error handlers can stay quiet after a cancel. The setters (service URL,
 * token, transaction code, ID card, user type, keyword) must run before AddSeal, because the
 * selection and QR forms read those fields.
 */
using PDF.Interface;
using System;
using System.Windows.Forms;
using AxPDFViewerLib;
using PDFViewerLib;
using System.Drawing;
using System.IO;
using Comm.Library;
using WELRITEC.SweepCodeSignService.Model;
using System.Threading;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using QRCodePDF.NORLERIA;

namespace QRCodePDF1
{
    public partial class CFCAQRCodePdfControl : UserControl, IPdf, IPdfQRCode, IPdfRemoveSign, IPdfAddSignDate, IPdfSearchText, IPdfContinuousSign
    {
        // 当前文件
        string _currFileName;
        // 签章图片字符串
        string _signImageBase64Str;
        // CA机构类型
        string _CAOrgType = "";
        // 平台代码
        string _platformCode = "";
        // 签章服务
        WELRITEC.SweepCodeSignService.Package.ISweepCodeSignService _sweepCodeSignService = null;
        // 文件是否有改动
        bool _fileIsModified = false;
        // 是否正在打开文件
        bool _isOpening = false;
        // 继续签章事件句柄
        public event ControlEventHandler OnSetUpContinuousSign;
        public event ControlEventHandler OnCancleContinuousSign;
        // 选中的签章图片
        SignImage _selectedSignImage = null;
        /// <summary>
        /// The seal image exactly as the selection form returned it, before any date strip is drawn
        /// on it; it is refreshed only when the form runs again.
        /// </summary>
        string _undatedSealImage = null;


        // 关键字
        string _keyword = "";

        // 关键次数
        int _keywordCount = 0;
        // 开始页码
        int _beginPage = 0;
        // 结束页码
        int _endPage = 0;

        // 添加签章事件句柄
        public event System.Windows.Forms.ControlEventHandler OnAddSignature;
        // 删除签章事件句柄
        public event System.Windows.Forms.ControlEventHandler OnDelSignature;
        // 签章HASH事件句柄
        public event SignHashEventHandler OnSignHash;
        /// <summary>
        /// Set in axAxPDFViewer1_NotifySignHash to true when no signature came back. The catch
        /// blocks around the viewer's sign calls read it to skip the error box, and every sign path
        /// resets it to false first so that an earlier cancel cannot hide a new error.
        /// </summary>
        bool isCancelSign = false;

        /// <summary>
        /// When true, ShowSignImageForm adds a date strip under the selected seal, unless the
        /// seal's SealBelong is "01".
        /// </summary>
        public bool IsShowDateTime { get; set; }

        /// <summary>
        /// Text drawn in the date strip; once ShowSignImageForm fills an empty value with today's
        /// short date, that value stays for later signings until SetDateTimeStr changes it.
        /// </summary>
        public string DatetimeStr { get; set; }

        // 构造函数
        public CFCAQRCodePdfControl()
        {
            InitializeComponent();
        }

        //type PDF控件类型
        public string PdfType()
        {
            return GetPdfType();
        }

        /// <summary>
        /// Static so that callers can read the type tag without an instance; PdfType returns the
        /// same string.
        /// </summary>
        public static string GetPdfType()
        {
            return "QRCodePDF1";
        }

        /// <summary>
        /// Stays false until InitializePdfComponent has run without an exception.
        /// </summary>
        bool _isInitSuccess = false;
        string _lastErrorMsg = "";

        //初始化PDF控件
        public void InitializePdfComponent()
        {
            try
            {
                // Set before the viewer calls so that the catch below can turn it back to false if
                // any of them throws, keeping that exception's message for GetLastErrorMsg.
                _isInitSuccess = true;
                axAxPDFViewer1.CompatibleWith2ndGenerationKey(false);
                axAxPDFViewer1.SetUseExternalSigner("RSA");
                // Enables signature removal in the viewer by passing 2 to EnableRemoveSignature.
                this.IsRemoveSignature(true);
            }
            catch (Exception ex)
            {
                _isInitSuccess = false;
                _lastErrorMsg = ex.Message;
            }
        }
        //判断PDF控件是否初始化成功
        public bool IsInitSuccess
        {
            get { return _isInitSuccess; }
        }
        //获取PDF控件
        public UserControl Control
        {
            get { return this; }
        }
        //PDF控件的属性：Move;设置PDF控件的Align属性
        public DockStyle Dock
        {
            get { return this.axAxPDFViewer1.Dock; }
            set { this.axAxPDFViewer1.Dock = value; }
        }
        /// <summary>
        /// True after a successful LoadFile and false again after a successful CloseDoc.
        /// </summary>
        public bool IsOpening
        {
            get { return _isOpening; }
        }
        //控制PDF控件预览时，菜单的显示状态
        public int ShowView
        {
            get
            {
                // The getter always returns 0, whatever was last set.
                return 0;
            }
            set
            {
                // The value 128 is mapped to 1 before it goes to EnableSidebar; any other value is
                // passed through. SetSignView sets 128, so the viewer gets 1, and SetPreview sets
                // 0, which is passed as 0.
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
        //控制PDF控件预览时，滚动条两端的按钮是否显示
        public int ShowScrollBarButton { get; set; }
        //控制PDF控件预览时，工具栏的显示状态
        public bool ShowToolBar
        {
            get
            {
                // The getter always returns true; only the setter reaches the viewer.
                return true;
            }
            set
            {
                this.axAxPDFViewer1.ToggleToolbar(value);
            }
        }
        //控制PDF控件预览时，Acrobat默认菜单是否显示
        public bool ShowDefMenu { get; set; }
        //返回或设置PDF控件的当前页的页码
        public int CurrPage
        {
            get
            {
                return this.axAxPDFViewer1.GetCurrentPageNo();
            }
            set
            {
                this.axAxPDFViewer1.GoToPage(value);
            }
        }
        //返回当前文件的总页数
        public int PageCount
        {
            get { return this.axAxPDFViewer1.GetPageCount(); }
        }
        //打开已有的PDF文件
        public bool LoadFile(string filename)
        {
            try
            {
                // If OpenLocalFile throws, the file name and flags below keep their earlier
                // values, the exception text is shown, and the method returns false.
                this.axAxPDFViewer1.OpenLocalFile(filename);
                _currFileName = filename;
                _fileIsModified = false;
                _isOpening = true;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        //获取当前文件的路径名
        public string PathName
        {

            get { return this._currFileName; }
        }

        //添加骑缝章
        public bool AddQiFengSeal()
        {
            // Places nothing and always reports success.
            return true;

        }

        //签章动作
        public bool AddSeal()
        {
            // With no preset image string, signing goes through ShowSignImageForm when a service
            // URL is set, or fails with false when it is not. With a preset image string from
            // SetSignImageByStr, a simpler type-selection form is used instead.
            if (string.IsNullOrEmpty(_signImageBase64Str))
            {
                //go to 本地账号签章界面
                if (!string.IsNullOrEmpty(_serviceUrl))
                {
                    ShowSignImageForm();
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // The form returns a code from 1 to 5 that picks the seal mode; any other code,
                // such as a closed form, returns false and leaves the previous mode unchanged.
                int selectedImageFrom = FrmSelSignType.ExecSelSignType(this.axAxPDFViewer1, out _keyword, out _keywordCount);
                switch (selectedImageFrom)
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
                        return false;
                }

                // Keyword mode queues one position per find result at the centre of its box. For
                // example, a box with x0=100, x1=140, y0=200, y1=220 gives the position (120,
                // 210). SignFile_Image is then called once with page and coordinates set to zero,
                // the same pattern the batch modes use after queuing positions.
                if (_gSigAppearanceType == _gSigAppearanceType_signKeyword)
                {
                    for (int i = 0; i < _keywordCount; i++)
                    {
                        FindResult result = axAxPDFViewer1.GetFindResult(i);
                        float x = (result.x0 + result.x1) / 2f;
                        float y = (result.y0 + result.y1) / 2f;
                        axAxPDFViewer1.AddSignaturePosition(result.pageNo, x, y);
                        axAxPDFViewer1.GoToPage(result.pageNo);
                        result = null;
                    }

                    // The signature counts before and after the call tell whether anything was
                    // added. The completion message reports _keywordCount, not the difference
                    // between the two counts.
                    int numSiganatures1 = axAxPDFViewer1.GetSignatureCount();
                    this.isCancelSign = false;
                    try
                    {
                        this.axAxPDFViewer1.SignFile_Image(0, 0, 0, _signImageBase64Str);
                    }
                    catch (System.Exception)
                    {
                        this._lastErrorMsg = axAxPDFViewer1.GetLastErrorDesc();
                        if (!this.isCancelSign)
                            MessageBox.Show(this._lastErrorMsg);
                        return false;
                    }
                    int numSiganatures2 = axAxPDFViewer1.GetSignatureCount();
                    if ((numSiganatures2 - numSiganatures1) != 0)
                    {
                        //file had modified
                        if (OnAddSignature != null)
                        {
                            OnAddSignature.Invoke(this.axAxPDFViewer1, null);
                        }
                        //显示签章完成提示
                        MessageBox.Show("共完成：" + _keywordCount.ToString() + "个签章。");
                    }
                }
                else
                {
                    // For all other modes, signing waits for the user's click, which is handled in
                    // axAxPDFViewer1_NotifyClickPoint according to _gSigAppearanceType.
                    this.axAxPDFViewer1.ClickToPlaceSignature(_signImageBase64Str);
                }
            }
            // Also reached when ShowSignImageForm was cancelled or returned without signing, so
            // true here does not mean that a seal was placed.
            return true;
        }

        /// <summary>
        /// Creates the service on first use and gives it the current _serviceUrl; a later
        /// SetServiceUrl does not reach an instance that already exists.
        /// </summary>
        private WELRITEC.SweepCodeSignService.Package.ISweepCodeSignService GetSweepCodeSignService()
        {
            if (_sweepCodeSignService == null)
            {
                _sweepCodeSignService = WELRITEC.SweepCodeSignService.Package.Factory.SweepCodeSignService();
                _sweepCodeSignService.SetServiceUrl(this._serviceUrl);
            }

            return _sweepCodeSignService;

        }
        //go to 本地账号签章界面
        private void ShowSignImageForm()
        {
            // In continuous mode the form is skipped, and the seal, mode, keyword data and page
            // range from the previous round are reused. The form itself can switch continuous mode
            // on through its last out parameter.
            if (!_isContinuousSign)
            {
                int selectedImageFrom = FrmSelSignTypeAndImage.ExecSelSignTypeAndImage(this._accessToken, this._unifiedTransactionCode, this._serviceUrl, axAxPDFViewer1, this._userType, this._idCard, out _selectedSignImage, out _keyword, out _keywordCount, out _beginPage, out _endPage, _fixedKeyword, out _isContinuousSign);
                switch (selectedImageFrom)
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
                // Keeps the undated image so that the date strip below is always drawn on the
                // original seal, not on a seal that already carries a strip.
                _undatedSealImage = _selectedSignImage == null ? null : _selectedSignImage.SealImage;
            }

            // If the form returned no seal image, the method ends without signing.
            if (_selectedSignImage != null)
            {
                // Raised on every round while continuous mode is on, with a null sender and null
                // arguments.
                if (_isContinuousSign && OnSetUpContinuousSign != null)
                {
                    OnSetUpContinuousSign.Invoke(null, null);
                }
                // The date strip is only added when the seal's SealBelong is not "01". SealImage
                // is overwritten in place; the strip is always drawn on the undated seal kept
                // from the selection form, so continuous signing adds only one.
                if (IsShowDateTime && _selectedSignImage.SealBelong != "01")
                {
                    if (string.IsNullOrEmpty(DatetimeStr))
                    {
                        DatetimeStr = System.DateTime.Now.ToShortDateString();
                    }

                    // Base64ToImage returns null on undecodable input and stores the reason in
                    // _lastErrorMsg, which is shown here.
                    Image image = Base64ToImage(_undatedSealImage);
                    if (image == null)
                    {
                        MessageBox.Show(this._lastErrorMsg);
                        return;
                    }

                    // The strip is 50 pixels high and as wide as the decoded seal, which
                    // Base64ToImage makes 180 wide. The combined image is therefore 180 by 230
                    // pixels.
                    Image img_name = CreateImage(image.Width, 50, DatetimeStr);

                    var img_new = CombinImage(image, img_name);
                    // ImageToBase64 encodes as JPEG, so the stored seal loses any transparency and
                    // carries no data-URI prefix.
                    var new_str = ImageToBase64(img_new);
                    image.Dispose();
                    img_name.Dispose();
                    img_new.Dispose();
                    _selectedSignImage.SealImage = new_str;

                }

                if (_gSigAppearanceType == _gSigAppearanceType_signKeyword)
                {
                    // Tracks the page of the last find result so that the view can move there
                    // after signing; it stays at 1 when there are no results.
                    int rPage = 1;
                    //关键字定位签章
                    for (int i = 0; i < _keywordCount; i++)
                    {
                        FindResult result = axAxPDFViewer1.GetFindResult(i);
                        float x = (result.x0 + result.x1) / 2f;
                        float y = (result.y0 + result.y1) / 2f;
                        axAxPDFViewer1.AddSignaturePosition(result.pageNo, x, y);
                        rPage = result.pageNo;
                        result = null;
                    }

                    //指定的关键词，在pdf文档中需要存在文本。
                    int numSiganatures1 = axAxPDFViewer1.GetSignatureCount();
                    this.isCancelSign = false;
                    try
                    {
                        this.axAxPDFViewer1.SignFile_Image(0, 0, 0, _selectedSignImage.SealImage);
                    }
                    catch (System.Exception)
                    {
                        this._lastErrorMsg = axAxPDFViewer1.GetLastErrorDesc();
                        if (!this.isCancelSign)
                            MessageBox.Show(this._lastErrorMsg);
                        return;
                    }
                    int numSiganatures2 = axAxPDFViewer1.GetSignatureCount();
                    if ((numSiganatures2 - numSiganatures1) != 0)
                    {
                        //file had modified
                        if (OnAddSignature != null)
                        {
                            OnAddSignature.Invoke(this.axAxPDFViewer1, null);
                        }
                        axAxPDFViewer1.GoToPage(rPage);
                        //显示签章完成提示
                        MessageBox.Show("共完成：" + _keywordCount.ToString() + "个签章。");
                    }
                }
                else
                {
                    this.axAxPDFViewer1.ClickToPlaceSignature(_selectedSignImage.SealImage);
                }
            }
        }

        /// <summary>
        /// 将Image转换成Base64
        /// </summary>
        /// <param name="bmp"></param>
        /// <returns></returns>
        public static string ImageToBase64(Image bmp)
        {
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
        /// 将Base64转化为image
        /// </summary>
        /// <param name="base64Str"></param>
        /// <returns></returns>
        public Image Base64ToImage(string base64Str)
        {
            // Drops everything up to the first comma, so a data-URI header such as
            // "data:image/png;base64," is removed. Without a comma, IndexOf returns -1 and the
            // whole string is kept. The input must not be null, because this line runs outside the
            // try.
            string imgeStr = base64Str.Substring(base64Str.IndexOf(",") + 1);
            Bitmap bitmap = null;
            try
            {
                byte[] arr = Convert.FromBase64String(imgeStr);
                MemoryStream ms = new MemoryStream(arr);
                Size size = new Size(180, 180);
                Bitmap resultBitmap = new Bitmap(ms);
                // The seal is stretched to exactly 180x180 without keeping its aspect ratio. On
                // bad input the method returns null, and the caller checks for it.
                bitmap = new Bitmap(resultBitmap, size);
                resultBitmap.Dispose();
                ms.Close();
            }
            catch (Exception e)
            {
                this._lastErrorMsg = e.Message;
            }
            return bitmap;
        }

        /// <summary>
        /// Returns a new wid by high white bitmap with str drawn centred in red at 16 points. The
        /// caller owns the bitmap and must dispose it.
        /// </summary>
        public Image CreateImage(int wid, int high, string str)
        {
            Font ft = new System.Drawing.Font("Microsoft YaHei", 16f,
FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            Brush bush = new SolidBrush(Color.Red);
            StringFormat sf = new StringFormat(StringFormatFlags.NoClip);
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            Bitmap bp = new Bitmap(wid, high);
            Graphics gp = Graphics.FromImage(bp);
            gp.Clear(System.Drawing.Color.White);
            // The text box starts 10 pixels in from the left edge, so the centred text sits 5
            // pixels right of the true centre; with wid 180 the box spans 10 to 180 and is centred
            // at 95.
            RectangleF r = new RectangleF(10, 0, wid - 10, high);
            gp.DrawString(str, ft, bush, r, sf);
            gp.Dispose();
            ft.Dispose();
            bush.Dispose();
            sf.Dispose();
            return bp;
        }
        /// <summary>
        /// 图片合并
        /// </summary>
        /// <param name="img1">上图</param>
        /// <param name="img2">下图</param>
        /// <returns></returns>
        public static Bitmap CombinImage(Image img1, Image img2)
        {

            //设置位图大小，并定义绘图空间
            Bitmap img = new Bitmap(img1.Width, img1.Height + img2.Height);
            Graphics g = Graphics.FromImage(img);
            g.Clear(System.Drawing.Color.White);

            //绘制图片（背景和图章）
            g.DrawImage(img1, 0, 0, img1.Width, img1.Height);
            g.DrawImage(img2, 0, img1.Height);
            g.Dispose();

            // Forces a full garbage collection on every call.
            GC.Collect();
            return img;
        }

        /// <summary>
        /// Scales the image to fit inside size while keeping its aspect ratio, using the smaller of
        /// the two ratios. For example, 360x240 into 180x180 gives ratios 0.5 and 0.75, so 0.5 is
        /// used and the result is 180x120.
        /// </summary>
        private static Bitmap resizeImage(Bitmap imgToResize, Size size)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;
            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;
            nPercentW = (float)size.Width / (float)sourceWidth;
            nPercentH = (float)size.Height / (float)sourceHeight;
            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;
            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);
            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage((Image)b);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();
            return b;
        }

        //第三方签章组建添加签章
        public bool AddSeal(string picFilePath, string pwd, string position)
        {
            // Does nothing and reports success; seals are placed through the parameterless
            // AddSeal.
            return true;

        }
        //指定页坐标添加签章章
        public int AddSeal(int sealStartNo, string pwd, string pages, int mode, string pos, string area)
        {
            // Places nothing and always returns 0.
            return 0;

        }
        //指定页坐标添加带日期签章
        public int AddSeal(int startPageNo, int endPageNo, int index, string pwd, int mode, string pos, string area)
        {
            // Places nothing and always returns 0.
            return 0;

        }
        //保存文件
        public bool SaveAs(string filename)
        {
            // An empty name falls back to the current file. A name equal to it, ignoring case,
            // returns true without writing anything.
            if (string.IsNullOrEmpty(filename))
                filename = this._currFileName;
            if (filename.Equals(this._currFileName, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }
            // Copies the file on disk over any existing target, so what is saved is whatever the
            // viewer has already written to _currFileName.
            System.IO.File.Copy(this._currFileName, filename, true);
            return true;

        }
        //关闭文档
        public bool CloseDoc(int closeType)
        {
            // closeType is not used. If CloseFile throws, the method returns false and the open
            // and modified flags are left unchanged.
            try
            {
                axAxPDFViewer1.CloseFile();
            }
            catch { return false; }
            _fileIsModified = false;
            _isOpening = false;
            return true;
        }
        //判断文档是否已做签章
        public bool IsHaveSigned
        {
            get { return (this.SignatureCount() > 0); }
        }
        //返回已进行的签章数量
        public int SignatureCount()
        {
            // Any viewer exception becomes 0, so IsHaveSigned then reports false.
            try
            {
                return this.axAxPDFViewer1.GetSignatureCount();
            }
            catch { return 0; }
        }
        //返回已进行签章的项目
        public string SignatureItem(int index)
        {
            // Always returns an empty string for any index.
            return "";
        }
        public string SignatureItemSubject(int index)
        {
            return "";
        }
        //文档是否拥有个人证书
        public bool HasValidKey()
        {
            // Always reports that a key is present.
            return true;

        }
        //返回最新的错误记录
        public string GetLastErrorMsg()
        {
            // Holds the most recent message from initialisation, image decoding or a failed
            // signing.
            return this._lastErrorMsg;
        }
        //返回最新签章的位置（x坐标,Y坐标,页码）【X坐标,Y坐标,页码使用千分符( , )隔开】
        public string GetLastSignatureCoordinate()
        {
            // Always returns an empty string.
            return "";
        }

        //添加水印文字
        public bool AddWaterMark(string text, int nstrok, int fontSize, int rotate, bool back, int x, int y)
        {
            // Adds no watermark and always returns true.
            return true;
        }
        public void SetSignatureWithTimeVisible(bool visible)
        {

        }

        public void Dispose()
        {
            // Component.Dispose() calls Dispose(true), which releases the designer's components
            // container.
            base.Dispose();
        }
        /// <summary>
        /// A non-empty value makes AddSeal use the simple type form with this image. It also makes
        /// axAxPDFViewer1_NotifySignHash use its default seal values.
        /// </summary>
        public void SetSignImageByStr(string signImageBase64Str)
        {
            _signImageBase64Str = signImageBase64Str;
        }

        /// <summary>
        /// Runs when the user clicks the page after ClickToPlaceSignature. Each branch compares the
        /// string in _gSigAppearanceType with a fixed mode name and signs accordingly.
        /// </summary>
        private void axAxPDFViewer1_NotifyClickPoint(object sender, _IAxPDFViewerEvents_NotifyClickPointEvent e)
        {
            try
            {
                this.isCancelSign = false;
                string imgStr = _signImageBase64Str;
                // A selected seal with a non-empty image takes priority over the preset image
                // string.
                if (_selectedSignImage != null && !string.IsNullOrEmpty(_selectedSignImage.SealImage))
                {
                    imgStr = _selectedSignImage.SealImage;
                }
                // The click coordinates are cut to whole numbers before use.
                int x = (int)e.x;
                int y = (int)e.y;
                int pageNo = e.nPageNo;
                if ("handwriting" == _gSigAppearanceType)
                {
                    //签章
                    axAxPDFViewer1.SignFile_Image(pageNo, x, y, imgStr);
                }
                else if ("image" == _gSigAppearanceType)
                {
                    //签章
                    axAxPDFViewer1.SignFile_Image(pageNo, x, y, imgStr);
                }
                else if (this._gSigAppearanceType_image_batch_signing == _gSigAppearanceType)
                {
                    // Batch mode keeps the click's relative place on each page. For example, x=300
                    // on a 600-wide page is 0.5, which becomes 400 on an 800-wide page; y=20 on an
                    // 840-high page maps to 20 and is then raised to the minimum of 66.
                    int pageCount = axAxPDFViewer1.GetPageCount();
                    float weith1 = axAxPDFViewer1.GetPageWidth(e.nPageNo);
                    float height1 = axAxPDFViewer1.GetPageHeight(e.nPageNo);
                    double pcX = x / weith1;
                    double pcY = y / height1;
                    int pagenum = 1;
                    try
                    {
                        // pagenum is declared outside the loop so that the catch below can put it
                        // in the error message.
                        for (pagenum = 1; pagenum <= pageCount; pagenum++)
                        {
                            float weith = axAxPDFViewer1.GetPageWidth(pagenum);
                            float height = axAxPDFViewer1.GetPageHeight(pagenum);
                            int px = System.Convert.ToInt32(pcX * weith);
                            int py = System.Convert.ToInt32(pcY * height);
                            px = px < 66 ? 66 : px;
                            py = py < 66 ? 66 : py;
                            axAxPDFViewer1.AddSignaturePosition(pagenum, px, py);
                        }
                        axAxPDFViewer1.SignFile_Image(0, 0, 0, imgStr);
                    }
                    catch (Exception)
                    {
                        string sError = axAxPDFViewer1.GetLastErrorDesc();
                        if (!this.isCancelSign)
                            MessageBox.Show(string.Format(sError + "\n签章位置坐标超出第{0}页页面范围\n坐标X={1}\n坐标Y={2}", pagenum, x, y));
                        return;
                    }
                }
                else if (this._gSigAppearanceType_image_batch_signing_range == _gSigAppearanceType)
                {
                    // Same proportional placement as batch mode, but only from _beginPage to
                    // _endPage, which the selection form supplies. The view moves to the last page
                    // of the range after signing.
                    int pagenum = _beginPage;
                    float weith1 = axAxPDFViewer1.GetPageWidth(e.nPageNo);
                    float height1 = axAxPDFViewer1.GetPageHeight(e.nPageNo);
                    double pcX = x / weith1;
                    double pcY = y / height1;
                    try
                    {
                        for (pagenum = _beginPage; pagenum <= _endPage; pagenum++)
                        {
                            float weith = axAxPDFViewer1.GetPageWidth(pagenum);
                            float height = axAxPDFViewer1.GetPageHeight(pagenum);
                            int px = System.Convert.ToInt32(pcX * weith);
                            int py = System.Convert.ToInt32(pcY * height);
                            px = px < 66 ? 66 : px;
                            py = py < 66 ? 66 : py;
                            axAxPDFViewer1.AddSignaturePosition(pagenum, px, py);
                        }
                        axAxPDFViewer1.SignFile_Image(0, 0, 0, imgStr);
                        axAxPDFViewer1.GoToPage(_endPage);
                    }
                    catch (Exception)
                    {
                        string sError = axAxPDFViewer1.GetLastErrorDesc();
                        if (!this.isCancelSign)
                            MessageBox.Show(string.Format(sError + "\n签章位置坐标超出第{0}页页面范围\n坐标X={1}\n坐标Y={2}", pagenum, x, y));
                        return;
                    }
                }
                else if ("image_repeat_signing" == _gSigAppearanceType)
                {
                    ////续签
                    axAxPDFViewer1.SignFile_Image(pageNo, x, y, imgStr);
                    axAxPDFViewer1.ClickToPlaceSignature(imgStr);
                }
                else if ("keyImage" == _gSigAppearanceType)
                {
                    ////添加key图章
                    axAxPDFViewer1.SignFile_KeyImage(pageNo, x, y);
                }
                else if ("keyImage_batch_signing" == _gSigAppearanceType)
                {
                    ////取得总页数
                    int pagescount1 = axAxPDFViewer1.GetPageCount();
                    ////按页数循环每页都加签章
                    for (int i = 1; i <= pagescount1; i++)
                    {
                        axAxPDFViewer1.AddSignaturePosition(i, x, y);
                    }
                    // Unlike the image batch modes, this one uses the raw click position on every
                    // page without scaling or the 66 minimum.
                    axAxPDFViewer1.SignFile_KeyImage(0, 0, 0);
                }
                else if ("signCrossPageSeal" == _gSigAppearanceType)
                {
                    // The cross-page seal ignores the click position.
                    axAxPDFViewer1.SignCrossPageSeal(2, imgStr, 0, 0, 0, 0, 0, false);
                }

                // Reached after any branch that did not throw, including when no mode name
                // matched. The inner batch catches return early, so a failed batch sign does not
                // mark the file modified.
                _fileIsModified = true;
                if (OnAddSignature != null) OnAddSignature.Invoke(sender, null);
            }
            catch (Exception)
            {
                // When the hash handler saw no signature, the failure is taken as a user cancel
                // and no message is shown.
                if (!this.isCancelSign)
                {
                    _lastErrorMsg = axAxPDFViewer1.GetLastErrorDesc().ToLower();
                    // The error text is lowercased first, so the match on the code text ignores
                    // case; a match replaces the message with guidance text.
                    if (this._lastErrorMsg.Contains("0x0071107") || this._lastErrorMsg.Contains("签名失败"))
                    {
                        this._lastErrorMsg = "签章失败：您的PDF文件格式可能存在问题。请将PDF文件截图后，粘贴到word文件中，另存成PDF，再重试！";
                    }
                    MessageBox.Show(this._lastErrorMsg);
                }
            }
        }

        /// <summary>
        /// The viewer supplies a hash and expects the signature back in pstrRetSignature. Starting
        /// from an empty string makes any path that produces nothing count as a cancel.
        /// </summary>
        private void axAxPDFViewer1_NotifySignHash(object sender, _IAxPDFViewerEvents_NotifySignHashEvent e)
        {
            e.pstrRetSignature = "";
            LogHelper.WriteLog("strBase64Hash:" + e.strBase64Hash);
            if (OnSignHash != null)
            {
                // An OnSignHash subscriber takes priority; the QR code path below runs only when
                // there is none.
                e.pstrRetSignature = OnSignHash(e.strSignAlg, e.strHashAlg, e.strBase64Hash, e.bAttached, e.strUserParam);
            }
            else
            {
                string certId = "";
                if (_selectedSignImage != null)
                    certId = _selectedSignImage.CertId;
                // Defaults used when a preset image string is set or no seal was selected.
                // Otherwise the values come from the selected seal.
                var sealBelong = "02";
                var sealType = "01";
                if (string.IsNullOrEmpty(_signImageBase64Str))
                {
                    if (_selectedSignImage != null)
                    {
                        sealBelong = _selectedSignImage.SealBelong;
                        sealType = _selectedSignImage.SealImageType;
                    }
                }
                else
                {
                    sealBelong = "02";
                    sealType = "01";
                }
                // Both are filled by the QR form and passed to the background report below.
                string Tid;
                string caOrgTypeReturned;
                //显示扫码签章窗口
                string strRet = FrmShowQRCode.ExecShowQRCode(_serviceUrl, _unifiedTransactionCode, _accessToken, _CAOrgType, _platformCode, sealBelong, e.strBase64Hash, sealType, _idCard, _userType, out Tid, out caOrgTypeReturned);

                //读取签章服务签名
                if (!string.IsNullOrEmpty(strRet))
                {
                    e.pstrRetSignature = strRet;
                    if (OnAddSignature != null)
                    {
                        // The next continuous round starts only when OnAddSignature has
                        // subscribers. After an empty result it starts regardless, from inside
                        // this viewer callback.
                        if (_isContinuousSign)
                        {
                            //开启下一次连续签章
                            AddSeal();
                        }
                    }
                    //调用半自动更改签章印章列表信息(0未签章，1已签章)
                    ThreadStart start = () =>
                    {
                        string strRequestSealsRet;
                        GetSweepCodeSignService().SetSealImageListInfo(_accessToken, this._unifiedTransactionCode, sealBelong, _selectedSignImage?.SealToOrgId, _platformCode, caOrgTypeReturned, Tid, _idCard, out strRequestSealsRet);
                    };
                    new Thread(start).Start();
                }
                else
                {
                    if (_isContinuousSign)
                    {
                        //开启下一次连续签章
                        AddSeal();
                    }
                }
            }
            // Set after both paths, so the error handlers around the viewer's sign calls can tell
            // a cancel from a failure.
            this.isCancelSign = string.IsNullOrEmpty(e.pstrRetSignature);
            // Only keyword mode marks the file here; the click-driven modes mark it in
            // axAxPDFViewer1_NotifyClickPoint.
            if (!string.IsNullOrEmpty(e.pstrRetSignature) && this._gSigAppearanceType == "signKeyword")
            {
                _fileIsModified = true;
            }
        }

        /// <summary>
        /// Connection and user data set through the public setters and passed on to the selection
        /// forms, QR forms and sign service.
        /// </summary>
        string _serviceUrl = "";
        string _accessToken = "";
        string _unifiedTransactionCode = "";
        string _idCard = "";
        string _userType = "";
        string _fixedKeyword = "";

        /// <summary>
        /// Mode names stored in _gSigAppearanceType by AddSeal and ShowSignImageForm and compared
        /// in axAxPDFViewer1_NotifyClickPoint and axAxPDFViewer1_NotifySignHash.
        /// </summary>
        readonly string _gSigAppearanceType_image = "image";
        readonly string _gSigAppearanceType_image_batch_signing = "image_batch_signing";
        readonly string _gSigAppearanceType_signCrossPageSeal = "signCrossPageSeal";
        readonly string _gSigAppearanceType_signKeyword = "signKeyword";
        readonly string _gSigAppearanceType_image_batch_signing_range = "image_batch_signing_range";

        /// <summary>
        /// Batch signing is the mode until a selection form picks another.
        /// </summary>
        string _gSigAppearanceType = "image_batch_signing";
        public void SetServiceUrl(string serviceUrl)
        {
            _serviceUrl = serviceUrl;
        }

        public void SetUserName(string userName)
        {
        }

        public void SetAccessToken(string accessToken)
        {
            _accessToken = accessToken;
        }

        public void SetIsShowDateTime(bool isShowDateTime)
        {
            this.IsShowDateTime = isShowDateTime;
        }

        public void SetDateTimeStr(string datetimeStr)
        {
            DatetimeStr = datetimeStr;
        }

        /// <summary>
        /// Calls the viewer directly, unlike the public RemoveLastSignature, which does nothing and
        /// returns false.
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

        public bool RemoveLastSignature()
        {
            // Removes nothing and always returns false.
            return false;
        }

        public bool RemoveAllSignatures()
        {
            // Removes nothing and always returns false.
            return false;
        }

        public void SetCAOrgType(string cAOrgType)
        {
            this._CAOrgType = cAOrgType;
        }

        public void SetPlatformCode(string platformCode)
        {
            _platformCode = platformCode;
        }

        public void SetUnifiedTransactionCode(string unifiedTransactionCode)
        {
            this._unifiedTransactionCode = unifiedTransactionCode;
        }

        public void SetIdCard(string idCard)
        {
            this._idCard = idCard;
        }

        public void SetUserType(string userType)
        {
            this._userType = userType;
        }

        /// <summary>
        /// The keyword is stored twice: _fixedKeyword is passed to the selection form, and _keyword
        /// is overwritten by the forms' out parameters.
        /// </summary>
        public void SetKeyword(string keyword)
        {
            _fixedKeyword = keyword;
            _keyword = keyword;
        }

        /// <summary>
        /// The viewer asks for permission before it removes a signature. A subject DN that contains
        /// "individual", in any case, selects "01", and any other DN selects "02". A new GUID in
        /// "N" form (32 hex digits, no dashes) goes to the revoke QR form, and removal is allowed
        /// only when that form returns a non-empty string.
        /// </summary>
        private void axAxPDFViewer1_NotifyPreRemoveSignature(object sender, _IAxPDFViewerEvents_NotifyPreRemoveSignatureEvent e)
        {
            string sealBelong = "";
            if (e.strSubjectDN.ToLower().Contains("individual"))
            {
                sealBelong = "01";
            }
            else
            {
                sealBelong = "02";
            }
            string bFirst = FrmShowQRCode.ExecShowRevokeSignQRCode(_serviceUrl, _unifiedTransactionCode, _accessToken, _CAOrgType, _platformCode, Guid.NewGuid().ToString("N"), e.strCertSN, sealBelong, _idCard, _userType);
            //判断撤销签章句柄值
            if (!string.IsNullOrEmpty(bFirst))
            {
                e.pbAuthorized = true;
            }
            else e.pbAuthorized = false;
        }

        /// <summary>
        /// Raised after the viewer has removed a signature, with the viewer as the sender and null
        /// arguments.
        /// </summary>
        private void axAxPDFViewer1_NotifySignatureRemoved(object sender, _IAxPDFViewerEvents_NotifySignatureRemovedEvent e)
        {
            if (OnDelSignature != null)
            {
                OnDelSignature.Invoke(this.axAxPDFViewer1, null);
            }
        }

        /// <summary>
        /// true passes 2 to EnableRemoveSignature and false passes 0.
        /// </summary>
        public void IsRemoveSignature(bool isEnable)
        {
            if (isEnable)
            {
                this.axAxPDFViewer1.EnableRemoveSignature(2);
            }
            else
            {
                this.axAxPDFViewer1.EnableRemoveSignature(0);
            }
        }

        /// <summary>
        /// Sets the viewer up for read-only viewing: sidebar value 0, toolbar hidden and signature
        /// removal off. The interface cast reaches the same public IsRemoveSignature method.
        /// </summary>
        public void SetPreview()
        {
            ShowScrollBarButton = 1;
            ShowView = 0;
            this.ShowDefMenu = false;
            this.Control.Location = new Point(0, 0);
            this.Control.Dock = DockStyle.Fill;

            this.ShowToolBar = false;
            IPdfRemoveSign pdfRemoveSign = (IPdfRemoveSign)this;
            pdfRemoveSign.IsRemoveSignature(false);
        }

        /// <summary>
        /// Sets the viewer up for signing: ShowView 128 becomes sidebar value 1, the toolbar is
        /// shown and signature removal is on.
        /// </summary>
        public void SetSignView()
        {
            this.ShowDefMenu = true;
            ShowScrollBarButton = 1;
            ShowView = 128;
            this.ShowToolBar = true;
            IPdfRemoveSign pdfRemoveSign = (IPdfRemoveSign)this;
            pdfRemoveSign.IsRemoveSignature(true);
        }

        public int SearchText(string text, bool matchCase)
        {
            // Searches nothing and always returns 0.
            return 0;
        }

        public int SearchTextCount(string text, bool matchCase)
        {
            // matchCase is ignored; the viewer search always runs with false.
            return this.axAxPDFViewer1.FindKeyword(text, false);
        }

        /// <summary>
        /// Switched on through the selection form's out parameter in ShowSignImageForm and off only
        /// by CancleConinuousSignModel.
        /// </summary>
        private bool _isContinuousSign = false;
        public bool GetIsContinuousSign()
        {
            return _isContinuousSign;
        }

        /// <summary>
        /// Clears continuous mode and resets the viewer's mouse action, so the next AddSeal shows
        /// the selection form again.
        /// </summary>
        public void CancleConinuousSignModel()
        {
            _isContinuousSign = false;
            axAxPDFViewer1.ResetMouseAction();
        }
    }
}
