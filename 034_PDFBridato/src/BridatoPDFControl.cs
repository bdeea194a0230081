/*
 * Wraps an embedded PDF viewer (axWebPDFCtrl) in a Windows Forms user control that implements
 * IPdf, forwarding most page, seal and toolbar requests straight to the viewer. The constructor
 * runs the designer setup and hooks SizeChanged so the viewer always fills the control.
 * InitializePdfComponent opens the viewer, records success or the error text, and only then
 * subscribes to the viewer's seal-insert and seal-delete events, which are re-raised as
 * OnAddSignature and OnDelSignature. The open document's name is kept in _currFileName: LoadFile
 * sets it, and CloseDoc and Dispose clear it.
 */
using System;
using System.Windows.Forms;
using System.IO;
using PDF.Interface;
using AxWebPDFLib;

namespace PDF.Bridato
{
    public partial class BridatoPDFControl : UserControl, IPdf
    {
        #region constructors and destructor

        public BridatoPDFControl()
        {
            InitializeComponent();
            // Removing the handler before adding it keeps exactly one subscription; on a new
            // instance the removal has no effect.
            this.SizeChanged -= GalriVoPDFControl_SizeChanged;
            this.SizeChanged += GalriVoPDFControl_SizeChanged;
        }
        #endregion

        /// <summary>
        /// Instance form for callers holding an IPdf; it returns the same identifier as the static
        /// GetPdfType.
        /// </summary>
        public string PdfType()
        {
            return GetPdfType();
        }

        public static string GetPdfType()
        {
            return "PDF.Bridato";
        }

        /// <summary>
        /// Heb的LibPath结构:
        /// pBridato
        ///|--CA
        ///   |--export.bin
        ///   |--svrbas64.dll
        ///|--BridatoPDF.dll(本对象)
        /// </summary>
        /// <returns></returns>
        public static string GetCALibPath()
        {
            string startPath = Application.StartupPath;
            int index = startPath.IndexOf("utils");
            if (index > 0)
            {
                startPath = startPath.Substring(0, index);
            } 
            // The test is case-sensitive and matches any last folder whose name ends in CA, so
            // D:\tools\CA\ is returned as D:\tools\CA\ with exactly one trailing separator.
            if (startPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).EndsWith("CA") || startPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).EndsWith("CALibs"))
            {
                return startPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            }
            else
            {
                // The literal "CA\\" makes the result end with a backslash, so callers can append
                // file names directly.
                return Path.Combine(startPath, "CA\\");
            }
        }

        /// <summary>
        /// 初始化环境
        /// </summary>
        public void InitializePdfComponent()
        {
            // If SetOpenZoomType or Open throws, _isInitSuccess stays false and no viewer events
            // are subscribed, so OnAddSignature and OnDelSignature are never raised.
            try
            {
                axWebPDFCtrl.SetOpenZoomType(1);
                axWebPDFCtrl.Open();

                _isInitSuccess = true;

                // Remove-then-add keeps a single subscription per event even if initialization is
                // called more than once.
                this.axWebPDFCtrl.OnInsertResult -= xsPDFax_AfterSignPDF;
                this.axWebPDFCtrl.OnInsertResult += xsPDFax_AfterSignPDF;
                this.axWebPDFCtrl.OnSealDeleted -= xsPDFax_AfterDelSignature;
                this.axWebPDFCtrl.OnSealDeleted += xsPDFax_AfterDelSignature;
            }
            catch (Exception ex)
            {
                _isInitSuccess = false;
                _lastErrorMsg = ex.Message;
            }
        }

        /// <summary>
        /// The viewer's own event arguments are not passed on; subscribers only receive this
        /// control.
        /// </summary>
        private void xsPDFax_AfterDelSignature(object sender, _IWebPDFCtrlEvents_OnSealDeletedEvent e)
        {
            if (OnDelSignature != null) OnDelSignature(this, new ControlEventArgs(this));
        }

        private void xsPDFax_AfterSignPDF(object sender, _IWebPDFCtrlEvents_OnInsertResultEvent e)
        {
            // Like the delete event, subscribers get this control as sender and ControlEventArgs.
            if (OnAddSignature != null) OnAddSignature(this, new ControlEventArgs(this));
        }

        #region Properties
        /// <summary>
        /// 获取是否成功初始化PDF
        /// </summary>
        public bool IsInitSuccess
        {
            // False until InitializePdfComponent completes without an exception.
            get { return _isInitSuccess; }
        }

        /// <summary>
        /// 覆盖基类中的Dock
        /// </summary>
        public override DockStyle Dock
        {
            // Docking applies to this control itself and to the embedded viewer.
            get { return base.Dock; }
            set { base.Dock = value; axWebPDFCtrl.Dock = value; }
        }

        /// <summary>
        /// 父句柄
        /// </summary>
        public UserControl Control { get { return this; } }
        /// <summary>
        /// 是否已经打开pdf文档
        /// </summary>
        public bool IsOpening
        {
            // Null before the first successful LoadFile and "" after CloseDoc or Dispose, and both
            // read as false.
            get { return !string.IsNullOrEmpty(_currFileName); }
        }
        /// <summary>
        /// 视图类型
        /// </summary>
        public int ShowView
        {
            // Always reads 0, whatever value is assigned.
            get
            {
                return 0;
            }
            set
            {
                value = 0;
            }
        }
        /// <summary>
        /// 是否显示翻页按钮
        /// </summary>
        public int ShowScrollBarButton
        {
            // Always reads 0, and assigned values are ignored.
            get
            {
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// 是否显示工具栏
        /// </summary>
        public bool ShowToolBar
        {
            // The setter forwards to the viewer, while the getter does not read the viewer's state
            // and always reads false.
            get { return false; }
            set { axWebPDFCtrl.ShowToolbar(value); }
        }

        /// <summary>
        /// 是否显示默认菜单
        /// </summary>
        public bool ShowDefMenu
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// 当前页号
        /// </summary>
        public int CurrPage
        {
            // Both directions go straight to the viewer, so the page numbering follows the
            // viewer's convention.
            get { return axWebPDFCtrl.GetCurrentPageNo(); }
            set { axWebPDFCtrl.GotoPage(value); }
        }

        /// <summary>
        /// 总页数
        /// </summary>
        public int PageCount
        {
            // Queried from the viewer on each read; AddWaterMark uses it to build its page range.
            get { return axWebPDFCtrl.GetPageCount(); }
        }

        #endregion

        #region Method

        /// <summary>
        /// 装载文件
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool LoadFile(string filename)
        {
            // If OpenLocalFile2 throws, false is returned and the previously recorded file name is
            // left unchanged.
            try
            {
                axWebPDFCtrl.OpenLocalFile2(filename);

            }
            catch
            {
                return false;
            }
            _currFileName = filename;
            return true;
        }

        /// <summary>
        /// 文件名
        /// </summary>
        public string PathName
        {
            get { return _currFileName; }
        }

        /// <summary>
        ///     添加祺风 "加盖印章信息/其他印章信息"
        /// </summary>
        /// <returns></returns>
        public bool AddQiFengSeal()
        {
            return false;
        }


        /// <summary>
        /// 加盖印章
        /// </summary>
        /// <returns></returns>
        public bool AddSeal()
        {//调用汉承印PDF环境中的签章函数
            // Starts the viewer's interactive seal insertion and returns true at once; the result
            // comes through the viewer's OnInsertResult event, which reaches OnAddSignature only
            // after initialization has subscribed it.
            axWebPDFCtrl.ClickInsertSealButton();
            return true;
        }

        public bool AddSeal(string picFilePath, string pwd, string position)
        {
            return false;
        }

        public int AddSeal(int sealStartNo, string pwd, string pages, int mode, string pos, string area)
        {
            return 1;
        }

        public int AddSeal(int startPageNo, int endPageNo, int index, string pwd, int mode, string pos, string area)
        {
            return 1;
        }

        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="filename">文件名,扩展名需要严格的为.pdf,传入.caj是非法的</param>
        /// <returns></returns>
        public bool SaveAs(string filename)
        {
            try
            {
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// 关闭文档
        /// </summary>
        /// <param name="closeType">不明白这个参数是干什么用的</param>
        /// <returns></returns>
        public bool CloseDoc(int closeType)
        {
            // The name is cleared before the viewer call, so IsOpening reads false even if
            // CloseFile2 throws; such exceptions are swallowed and true is returned.
            _currFileName = "";
            try
            {
                axWebPDFCtrl.CloseFile2();
            }
            catch
            {
            }
            return true;
        }


        /// <summary>
        /// 检查是否已签章
        /// </summary>
        public bool IsHaveSigned
        {
            get
            {
                // Reads the seal count from the viewer each time, so it reflects seals added or
                // deleted interactively.
                return axWebPDFCtrl.GetSealCount() > 0;
            }
        }

        /// <summary>
        /// 一共有几个印章
        /// </summary>
        /// <returns></returns>
        public int SignatureCount()
        {
            return axWebPDFCtrl.GetSealCount();
        }

        /// <summary>
        /// 印章描述
        /// </summary>
        /// <param name="index">第几个印章</param>
        /// <returns></returns>
        public string SignatureItem(int index)
        {
            return axWebPDFCtrl.GetSealInfo(index);
        }

        /// <summary>
        /// 检查是否有可用的Key
        /// </summary>
        /// <returns></returns>
        public bool HasValidKey()
        {
            return true;
        }

        /// <summary>
        /// 最后一次错误信息
        /// </summary>
        /// <returns></returns>
        public string GetLastErrorMsg()
        {
            // Only InitializePdfComponent writes this, so failures in LoadFile or other calls do
            // not change the message.
            return _lastErrorMsg;
        }

        /// <summary>
        /// 最后一次的签章位置
        /// </summary>
        /// <returns></returns>
        public string GetLastSignatureCoordinate()
        {
            try
            {
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Raised from xsPDFax_AfterSignPDF, with this control as sender.
        /// </summary>
        public event ControlEventHandler OnAddSignature;

        /// <summary>
        /// 添加水印
        /// </summary>
        /// <param name="text">水印的文字内容</param>
        /// <param name="nstrok">水印的透明度</param>
        /// <param name="fontSize">水印的字体大小</param>
        /// <param name="rotate">水印的倾斜角度</param>
        /// <param name="back">是否置于文档背景上</param>
        /// <param name="x">水印的一个坐标点X</param>
        /// <param name="y">水印的一个坐标点Y</param>
        /// <returns>true:添加水印成功</returns>
        public bool AddWaterMark(string text, int nstrok, int fontSize , int rotate, bool back, int x, int y)
        {
            float h;
            h = (nstrok / 100f);
            // The page range string is "1-" followed by the current page count, for example "1-12"
            // for a twelve-page document.
            axWebPDFCtrl.InsertWatermark(text, "1-" + PageCount.ToString(), "宋体", 32, 0, 30, 20, 1, 0, 0, false, false);
            return true;
        }
        public void SetSignatureWithTimeVisible(bool visible)
        {
        }

        public string SignatureItemSubject(int index)
        {
            return "";
        }

        /// <summary>
        /// 设置为预览模式
        /// </summary>
        public void SetPreview()
        {
            // Goes through the ShowToolBar setter, so the viewer's toolbar is hidden directly.
            this.ShowToolBar = false;
        }

        /// <summary>
        /// 设置为签章模式
        /// </summary>
        public void SetSignView()
        {
            // Shows the viewer's toolbar so the user can reach its signing tools.
            this.ShowToolBar = true;
        }

        /// <summary>
        /// Raised from xsPDFax_AfterDelSignature, with this control as sender.
        /// </summary>
        public event ControlEventHandler OnDelSignature;
        #endregion

        #region Control events
        /// <summary>
        /// Attached in the constructor, this overrides the designer's location (172, 69) and size,
        /// so the viewer covers the whole control after every resize.
        /// </summary>
        private void GalriVoPDFControl_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the embedded viewer at the top left and the same size as this control.
            axWebPDFCtrl.Location = new System.Drawing.Point(0, 0);
            axWebPDFCtrl.Size = Size;
        }


        /// <summary>
        /// Null until a successful LoadFile, and "" after CloseDoc or Dispose.
        /// </summary>
        private string _currFileName;

        /// <summary>
        /// 释放使用都资源
        /// </summary>
        public void Dispose()
        {
            // After the first call, the field is null and later calls do nothing, but any member
            // that uses the viewer then throws NullReferenceException.
            if (axWebPDFCtrl != null)
            {
                axWebPDFCtrl.Dispose();
                axWebPDFCtrl = null;
                _currFileName = "";
            }
        }

        #region Designer Fields
        /// <summary>
        /// Created in InitializeComponent and set to null by Dispose.
        /// </summary>
        private AxWebPDFLib.AxWebPDFCtrl axWebPDFCtrl;
        #endregion

        /// <summary>
        /// Written only by InitializePdfComponent.
        /// </summary>
        private bool _isInitSuccess = false;

        /// <summary>
        /// Holds the exception message from a failed InitializePdfComponent call, and is ""
        /// otherwise.
        /// </summary>
        private string _lastErrorMsg = "";
        #endregion
    }
}
