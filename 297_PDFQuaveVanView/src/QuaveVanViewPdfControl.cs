/*
 * Exposes an ActiveX PDF window, hosted inside a WinForms user control, through the IPdf
 * interface. Loading, closing, page counting and page navigation are passed on to that window, and
 * the file name from a successful load is kept for PathName. The signing, seal, watermark, save
 * and preview members return fixed values or have empty bodies. Where a viewer call is wrapped in
 * try/catch, the exception is logged, its message is kept for GetLastErrorMsg, and the caller gets
 * false or 0 instead of an exception.
 */
using AxBicengPdfLib;
using BicengPdfLib;
using Comm.Library.Log;
using PDF.Interface;
using System;
using System.Windows.Forms;

namespace PDF.QuaveVanView
{
    public partial class QuaveVanViewPdfControl : UserControl, IPdf
    {

        /// <summary>
        /// Null until the first successful LoadFile and set to an empty string by a successful
        /// CloseDoc, so PathName can return either null or "" when no document is loaded.
        /// </summary>
        private string currFileName;
        /// <summary>
        /// Set to true only after InitializeComponent returns; if InitializeComponent throws, the
        /// constructor throws too, so a constructed instance never reports false.
        /// </summary>
        private bool _isInitSuccess = false;
        /// <summary>
        /// Each caught exception overwrites this message, and success never clears it. After a
        /// later successful call it can still describe an earlier failure.
        /// </summary>
        private string _lastErrorMsg = "";
        public QuaveVanViewPdfControl()
        {
            InitializeComponent();
            _isInitSuccess = true;
        }

        public bool IsInitSuccess
        {
            get
            {
                return _isInitSuccess;
            }
        }

        /// <summary>
        /// Returns this instance so a host can add the viewer to its own form through the
        /// interface.
        /// </summary>
        public UserControl Control
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Treats a document as open when the viewer reports at least one page. An error while
        /// reading the pages counts as not open.
        /// </summary>
        public bool IsOpening
        {
            get
            {
                try
                {
                    return axCPdfWnd1.Pages.Count > 0;
                }
                catch (Exception ex)
                {
                    _lastErrorMsg = ex.Message;
                    LogHelper.WriteLog("Exception calling QuaveVanView(IsOpening)getPageCount method:", ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// 显示类型，0：为非page为单位，1：为page单位
        /// </summary>
        public int ShowView { get; set; }
        /// <summary>
        /// 滚动条按钮显示，0:为默认显示所有按钮；
        /// 1：显示上下按钮；
        /// 2：显示上上，下下按钮；
        /// 3：显示全部按钮；
        /// 4：不显示任何按钮
        /// </summary>
        public int ShowScrollBarButton { get; set; }
        /// <summary>
        /// 是否显示工具栏
        /// </summary>
        public bool ShowToolBar { get; set; }
        /// <summary>
        /// 是否显示菜单
        /// </summary>
        public bool ShowDefMenu { get; set; }

        /// <summary>
        /// 当前页
        /// </summary>
        public int CurrPage
        {
            get
            {
                try
                {
                    // The viewer's FirstPage is zero-based; adding 1 gives the one-based number
                    // callers use. For example, FirstPage 0 gives page 1. On error the getter
                    // returns 0, which is outside the one-based range.
                    return axCPdfWnd1.Window.FirstPage + 1;
                }
                catch (Exception ex)
                {
                    _lastErrorMsg = ex.Message;
                    LogHelper.WriteLog("Exception calling QuaveVanViewFirstPage method:", ex);
                    return 0;
                }
            }
            set
            {
                try
                {
                    // Converts the one-based page number to a zero-based index before computing
                    // the scroll offset.
                    int page = value - 1;
                    // The offset assumes every page has the height of the first page, plus a
                    // 16-unit gap per page, then subtracts 8. With value 3 and a page height of
                    // 1000, page is 2, so ScrollTop becomes 2000 + 32 - 8 = 2024. With value 1 it
                    // becomes -8. With no document, Pages[0] throws, and the catch below handles
                    // it.
                    axCPdfWnd1.Window.ScrollTop = axCPdfWnd1.Pages[0].Height * page + 16 * page - 8;
                }
                catch (Exception ex)
                {
                    _lastErrorMsg = ex.Message;
                    LogHelper.WriteLog("Exception calling QuaveVanViewgoToPage method:", ex);
                }
            }
        }
        /// <summary>
        /// 总页数
        /// </summary>
        public int PageCount
        {
            get
            {
                try
                {
                    // The viewer's count is cast to int. Any failure yields 0, the same result as
                    // an empty document.
                    return (int)axCPdfWnd1.Pages.Count;
                }
                catch (Exception ex)
                {
                    _lastErrorMsg = ex.Message;
                    LogHelper.WriteLog("Exception calling getPageCount method:", ex);
                    return 0;
                }
            }
        }
        /// <summary>
        /// 返回文档所在的路径和名称
        /// </summary>
        public string PathName
        {
            //文件全名
            get
            {
                // Returns the name stored by the last successful LoadFile, with no check that the
                // viewer still holds that file.
                return currFileName;
            }
        }
        /// <summary>
        /// 当前文档有已签名
        /// </summary>
        public bool IsHaveSigned
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 事件回调，添加声明时发生
        /// </summary>
        public event ControlEventHandler OnAddSignature;
        /// <summary>
        /// 事件回调，删除声明时发生
        /// </summary>
        public event ControlEventHandler OnDelSignature;

        /// <summary>
        /// 添加骑缝签章
        /// </summary>
        /// <returns></returns>
        public bool AddQiFengSeal()
        {
            return false;
        }

        /// <summary>
        /// 添加印章
        /// </summary>
        /// <returns></returns>
        public bool AddSeal()
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                _lastErrorMsg = ex.Message;
                LogHelper.WriteLog("Exception calling stamp method:", ex);
                return false;
            }
        }

        /// <summary>
        /// 添加印章，仅插件方法
        /// area：印章作用范围，0：文档前半部分，1：文档后半部分，2：全部
        /// mode: 定位模式，0：关键字定位，1：坐标定位
        /// pagesRange：页码范围，0：所有页；1：奇数页；2：偶数页
        /// pos：印章坐标，当mode为坐标定位时填写
        /// </summary>
        /// <returns></returns>
        public bool AddSeal(string picFilePath, string pwd, string position)
        {
            return false;
        }

        public int AddSeal(int sealStartNo, string pwd, string pages, int mode, string pos, string area)
        {
            return 0;
        }

        public int AddSeal(int startPageNo, int endPageNo, int index, string pwd, int mode, string pos, string area)
        {
            return 0;
        }

        /// <summary>
        /// 添加文字水印
        /// </summary>
        /// <param name="text">stringPdf中为水印文字，vReader中为水印图片</param>
        /// <param name="nstrok">不透明度,数字方式表示</param>
        /// <param name="fontSize">字体大小</param>
        /// <param name="rotate">水印偏转角度，范围0-360</param>
        /// <param name="back">水印背景或者无背景</param>
        /// <param name="x">偏移量取值范围:0-8</param>
        /// <param name="y">偏移量取值范围:0-8</param>
        /// <returns></returns>
        public bool AddWaterMark(string text, int nstrok, int fontSize, int rotate, bool back, int x, int y)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                _lastErrorMsg = ex.Message;
                LogHelper.WriteLog("Exception calling addWatermarkWithText method:", ex);
                return false;
            }
        }

        /// <summary>
        /// 关闭文档
        /// </summary>
        /// <param name="closeType">关闭时是否删除临时文件 0：不删除临时文件，1：删除临时文件</param>
        public bool CloseDoc(int closeType)
        {
            try
            {
                // If Close throws, the next line is skipped, so currFileName keeps the previous
                // file's name.
                axCPdfWnd1.Close();
                currFileName = "";
                return true;
            }
            catch (Exception ex)
            {
                _lastErrorMsg = ex.Message;
                LogHelper.WriteLog("Exception calling QuaveVanViewcloseFile method:", ex);
                return false;
            }
        }

        /// <summary>
        /// Returns the message of the most recent caught exception, or an empty string if none has
        /// occurred since construction.
        /// </summary>
        public string GetLastErrorMsg()
        {
            return _lastErrorMsg;
        }

        public string GetLastSignatureCoordinate()
        {
            return "";
        }

        public bool HasValidKey()
        {
            return true;
        }

        public void InitializePdfComponent()
        {
        }

        /// <summary>
        /// 将文件加载到当前视图进行显示
        /// </summary>
        /// <param name="filename">文件名</param>
        public bool LoadFile(string filename)
        {
            try
            {
                // Load runs first so that a failed load leaves currFileName unchanged.
                axCPdfWnd1.Load(filename);
                // Stored only after Load returns without an exception, so PathName never names a
                // file that failed to load.
                currFileName = filename;
                return true;
            }
            catch (Exception ex)
            {
                _lastErrorMsg = ex.Message;
                LogHelper.WriteLog("Exception calling QuaveVanViewPdf load method:", ex);
                return false;
            }
        }

        public string PdfType()
        {
            // A fixed identifier that lets callers tell this IPdf implementation apart from
            // others.
            return "PDF.QuaveVanView";
        }

        /// <summary>
        /// 保存文件，另存为
        /// </summary>
        /// <param name="filename">文件名</param>
        public bool SaveAs(string filename)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                _lastErrorMsg = ex.Message;
                LogHelper.WriteLog("Exception calling save method:", ex);
                return false;
            }
        }

        public void SetPreview()
        {
            try
            {
            }
            catch (Exception ex)
            {
                _lastErrorMsg = ex.Message;
                LogHelper.WriteLog("Exception calling setUIProperties method:", ex);
            }
        }

        /// <summary>
        /// 仅插件PDF预览方法, 设置时间控制
        /// </summary>
        public void SetSignatureWithTimeVisible(bool visible)
        {
        }

        public void SetSignView()
        {
        }

        /// <summary>
        /// 当前文档中声明个数
        /// </summary>
        /// <returns>返回声明个数</returns>
        public int SignatureCount()
        {
            return 0;
        }

        /// <summary>
        /// 获取指定索引位置的声明信息
        /// </summary>
        public string SignatureItem(int index)
        {
            return "";
        }

        /// <summary>
        /// 获取指定索引位置的声明信息
        /// </summary>
        public string SignatureItemSubject(int index)
        {
            return "";
        }

        /// <summary>
        /// Wired to SizeChanged in InitializeComponent. The ActiveX window is docked to fill the
        /// control, so it resizes along with the control.
        /// </summary>
        private void QuaveVanPdfControl_SizeChanged(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("Exception calling axCPdfWnd1.Size method:", ex);
                // Unlike the other wrapped members, this handler rethrows after logging, so the
                // exception reaches the WinForms event dispatch.
                throw;
            }
        }
    }
}
