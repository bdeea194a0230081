/*
 * Hosts one shared PDF editor control inside a panel and loads, resizes and closes documents in
 * it. Init must run before LoadFile. It creates the editor once from the configured PDF id and
 * docks its control into the panel; without it, LoadFile only logs and returns false. Callers get
 * the panel through MainControl, whose getter attaches the size-change handler so the editor
 * follows the panel's size. The editor field is the state every method shares, and it lives as
 * long as the singleton.
 */
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.FileViewer.Interface;
using WELRITEC.FormBase.Controller;
using PDF.Helper;
using PDF.Interface;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace WELRITEC.FileViewer.Controller
{
    /// <summary>
    /// 描述：pdf显示
    /// </summary>
    public class PdfController : IFileViewerInterface
    {

        private static readonly object obj = new object();

        private static PdfController instance = null;

        /// <summary>
        /// 单例
        /// </summary>
        public static PdfController Instance
        {
            get
            {
                if (instance == null)  //先过滤，若instance已经实例化，则可以不经过锁定来高效返回
                {
                    lock (obj)   //锁定，若可能存在多个线程同时访问，这样只允许一个线程能够访问该代码段
                    {
                        if (instance == null)
                        {
                            instance = new PdfController();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Null until InitPdf succeeds; it is public, so other code can reach the editor directly.
        /// </summary>
        public IPdf _pdfEditorForFinish = null;

        private Panel pnlShow = new Panel();

        public Control MainControl
        {
            get
            {
                if (pnlShow == null)
                {
                    pnlShow = new Panel();
                }
                // Removing before adding means repeated reads of MainControl never attach this
                // handler twice.
                pnlShow.SizeChanged -= PdfControl_SizeChange;
                pnlShow.SizeChanged += PdfControl_SizeChange;
                return pnlShow;
            }
        }

        #region Init 初始化PDF控件
        /// <summary>
        ///  加载PDF控件
        /// </summary>
        public bool InitPdf()
        {
            // Creation happens only while the field is null. If the config lookup or
            // PdfHelper.GetPDF throws, the error is logged and the field stays null, so the method
            // returns false and a later call tries again.
            if (_pdfEditorForFinish == null)
            {
                try
                {
                    string pdfId = ServicesConfig.ServicesConfigManager().GetSelectedPDFId();
                    _pdfEditorForFinish = PdfHelper.GetPDF(pdfId);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("获取PDF控件失败", ex);
                }

            }
            if (_pdfEditorForFinish != null)
            {
                // The panel is changed through FormController.Instance.ControlInvoke rather than
                // directly.
                FormController.Instance.ControlInvoke(pnlShow, (MethodInvoker)delegate
                {
                    // The Contains check means repeated Init calls add the editor control, and
                    // apply its display settings, only the first time.
                    if (!pnlShow.Controls.Contains(_pdfEditorForFinish.Control))
                    {
                        pnlShow.Controls.Add(_pdfEditorForFinish.Control);
                        _pdfEditorForFinish.Control.Dock = DockStyle.None;
                        _pdfEditorForFinish.ShowScrollBarButton = 1;
                        _pdfEditorForFinish.ShowView = 0;
                        _pdfEditorForFinish.ShowDefMenu = false;
                        // The control is first placed at the origin with the panel's size while
                        // Dock is None, then switched to Fill so it keeps tracking the panel
                        // afterwards.
                        var size = new Size(pnlShow.Size.Width, pnlShow.Size.Height);
                        _pdfEditorForFinish.Control.Location = new Point(0, 0);
                        _pdfEditorForFinish.Control.Size = size;
                        _pdfEditorForFinish.Control.Dock = DockStyle.Fill;
                    }
                });
                return true;
            }
            return false;
        }
        #endregion
        #region 实现 IFileViewerInterface
        public bool Init()
        {
            return InitPdf();
        }

        string pathName = "";
        public bool LoadFile(string fPath, ref string info)
        {
            if (_pdfEditorForFinish != null)
            {
                try
                {
                    pathName = fPath;
                    LogHelper.WriteLog("加载PDF文件开始");
                    bool flag = _pdfEditorForFinish.LoadFile(fPath);
                    LogHelper.WriteLog("加载PDF文件结束");
                    // Returns the editor's own result, so a failure it reports reaches the caller.
                    return flag;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("加载pdf失败：", ex);
                }
                finally
                {
                    // The toolbar is hidden after every attempt, whether loading succeeded, failed
                    // or threw.
                    _pdfEditorForFinish.ShowToolBar = false;
                }
            }
            else
            {
                LogHelper.WriteLog("打开PDF文件错误-PDF控件还未进行初始化或初始化失败");
            }
            return false;
        }
        private int currentPage = 1;
        public void PdfControl_SizeChange(object sender, EventArgs e)
        {
            // Without an editor nothing happens; otherwise its control is reset to the panel's
            // origin and size, docked to fill, and both are repainted.
            if (_pdfEditorForFinish != null)
            {
                _pdfEditorForFinish.Control.Location = new Point(0, 0);
                _pdfEditorForFinish.Control.Size = pnlShow.Size;
                _pdfEditorForFinish.Control.Dock = DockStyle.Fill;
                _pdfEditorForFinish.Control.Refresh();
                pnlShow.Refresh();
            }
        }


        /// <summary>
        /// 关闭文档
        /// </summary>
        internal bool CloseFile()
        {
            try
            {
                if (_pdfEditorForFinish != null)
                {
                    // With no editor there is nothing to close and true is still returned; only an
                    // exception from CloseDoc gives false.
                    _pdfEditorForFinish.CloseDoc(0);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("关闭PDF失败", ex);
            }
            return false;
        }
        #endregion
    }
}
