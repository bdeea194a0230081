/*
 * Hosts a PDF viewer control inside a panel that callers get through MainControl, and loads and
 * closes documents in it. The viewer comes from PdfHelper by the id that the services config
 * selects. Init has to run before LoadFile: it creates the viewer once, then adds it to the panel
 * docked to fill it, doing that work through FormController.Instance.ControlInvoke on the panel.
 * LoadFile only logs and returns false while no viewer exists. The shared instance keeps one
 * viewer and one panel for all callers. A handler on the panel's SizeChanged event keeps the
 * viewer sized to the panel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.FileViewer.View;
using WELRITEC.FileViewer.Interface;
using Comm.Library.Log;
using WELRITEC.FormBase.Controller;
using WELRITEC.BaseLibrary;
using PDF.Interface;
using PDF.Helper;

namespace WELRITEC.FileViewer.Controller
{
    /// <summary>
    /// pdf控制器
    /// </summary>
    public class PdfController:IFileViewerInterface
    {        
        private static readonly object obj = new object();

        /// <summary>
        /// 管理器实例
        /// </summary>
        public static PdfController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (obj)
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


        private static PdfController instance = null;

        /// <summary>
        /// Null until InitPdf obtains a viewer; every member checks it for null before use.
        /// </summary>
        public IPdf _pdfEditorForFinish = null;

        /// <summary>
        /// Created with the instance; MainControl recreates it only if it has been set to null.
        /// </summary>
        private Panel pnlShow=new Panel();

        /// <summary>
        /// Holds the last path given to LoadFile, set before loading, so it keeps that path even
        /// when the load fails.
        /// </summary>
        private string pathName = "";

        private int currentPage = 1;

        #region IFileViewerInterface 成员

        public Control MainControl
        {
            get 
            {
                if (this.pnlShow == null)
                {
                    pnlShow = new Panel(); 
                }
                
                // Removing before adding keeps exactly one subscription however often MainControl
                // is read; removing a handler that is not attached does nothing.
                pnlShow.SizeChanged-=new System.EventHandler(this.PdfControl_SizeChange);
                pnlShow.SizeChanged += new System.EventHandler(this.PdfControl_SizeChange);
                return pnlShow; 
            }
        }

        #region PDF控件初始化等处理
        /// <summary>
        /// 初始化pdf控件
        /// </summary>
        public bool InitPdf()
        {
            //pdf控件初始化
            if (_pdfEditorForFinish == null)
            {
                // A failure here is logged and swallowed, so the field stays null, the method
                // returns false below, and a later call tries again.
                try
                {
                    string _pdfID = ServicesConfig.ServicesConfigManager().GetSelectedPDFId();
                    _pdfEditorForFinish = PdfHelper.GetPDF(_pdfID);
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("获取PDF控件失败", e);                    
                }
            }
            if (_pdfEditorForFinish != null)
            {
                FormController.Instance.ControlInvoke(pnlShow, new MethodInvoker(delegate
                {
                    // The Contains check lets repeated Init calls add and configure the viewer
                    // only once.
                    if (!pnlShow.Controls.Contains(_pdfEditorForFinish.Control))
                    {

                        pnlShow.Controls.Add(_pdfEditorForFinish.Control);
                        // The viewer is undocked, placed at the panel's origin with the panel's
                        // current size, and only then docked to Fill.
                        _pdfEditorForFinish.Control.Dock = System.Windows.Forms.DockStyle.None;
                        _pdfEditorForFinish.ShowScrollBarButton = 1;
                        _pdfEditorForFinish.ShowView = 0;
                        _pdfEditorForFinish.ShowDefMenu = false;
                        System.Drawing.Size size = new System.Drawing.Size(pnlShow.Size.Width, pnlShow.Size.Height);
                        _pdfEditorForFinish.Control.Location = new System.Drawing.Point(0, 0);
                        _pdfEditorForFinish.Control.Size = size;
                        _pdfEditorForFinish.Control.Dock = System.Windows.Forms.DockStyle.Fill;
                    }
                }));
            }
            else
            {
                // No viewer could be obtained, so the panel stays empty.
                return false;
            }
            return true;
        }
        
        #endregion

        public bool Init()
        {
            return this.InitPdf();
        }

        public bool LoadFile(string fPath, ref string info)
        {
            if (_pdfEditorForFinish != null)
            {
                try
                {
                    pathName = fPath;
                    LogHelper.WriteLog("加载PDF文件开始");
                    // The control's own result is returned; an exception also counts as failure.
                    bool b = _pdfEditorForFinish.LoadFile(fPath);
                    LogHelper.WriteLog("加载PDF文件结束");
                    return b; 
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("加载pdf失败：",e);
                }
                finally
                {
                    // Runs after every attempt, whether it succeeds, returns false or throws, so
                    // the toolbar stays hidden.
                    _pdfEditorForFinish.ShowToolBar = false;
                }
            }
            else
            {
                // Reached when Init was never called or failed.
                LogHelper.WriteLog("打开PDF文件错误-PDF控件还未进行初始化或初始化失败");
            }
            return false;
        }

        public void PdfControl_SizeChange(object sender, EventArgs e)
        {
            if (_pdfEditorForFinish != null)
            {
                // On each panel resize the viewer is pinned back to the top-left at the panel's
                // size, and both controls are redrawn.
                _pdfEditorForFinish.Control.Location = new System.Drawing.Point(0, 0);
                _pdfEditorForFinish.Control.Size = pnlShow.Size;
                _pdfEditorForFinish.Control.Dock = System.Windows.Forms.DockStyle.Fill;
                _pdfEditorForFinish.Control.Refresh();
                pnlShow.Refresh();
            }
        }

        #endregion

        /// <summary>
        /// Returns true when there is no viewer to close; only an exception from CloseDoc gives
        /// false.
        /// </summary>
        internal bool CloseFile()
        {
            try
            {
                if (_pdfEditorForFinish != null)
                {
                    _pdfEditorForFinish.CloseDoc(0);
                }
                return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("关闭PDF失败", e);
                return false;
            }
        }       
    }
}
