/*
 * Chooses a display for a file by its extension and forwards work to the matching controller.
 * GetControl records the lowercased type, creates and loads the viewer, and returns its control.
 * LoadFile and CloseFile later dispatch on that recorded type, so GetControl must run first.
 * Images get a new PictureController on every call, while PDFs always go through the PdfController
 * singleton. ShowFrm and ShowPdfFrm open modal windows instead, for images and for PDFs.
 */
using WELRITEC.FileViewer.Controller;
using WELRITEC.FileViewer.View;
using System;
using System.Windows.Forms;
using System.IO;

namespace WELRITEC.FileViewer
{
    /// <summary>
    /// 描述：文件显示
    /// </summary>
    public class FileViewer
    {
        private static readonly object obj = new object();

        private static FileViewer instance = null;

        /// <summary>
        /// 单例
        /// </summary>
        public static FileViewer Instance
        {
            get
            {
                if (instance == null)  //先过滤，若instance已经实例化，则可以不经过锁定来高效返回
                {
                    lock (obj)   //锁定，若可能存在多个线程同时访问，这样只允许一个线程能够访问该代码段
                    {
                        if (instance == null)
                        {
                            instance = new FileViewer();
                        }
                    }
                }
                return instance;
            }
        }
        private FileViewer() { }

        #region 通用方法
        /// <summary>
        /// Lowercased extension from the last GetControl call. It is empty before that call, so
        /// LoadFile and CloseFile return false until then.
        /// </summary>
        private string fileType = "";
        /// <summary>
        /// 获取显示的控件
        /// </summary>
        /// <param name="fileType"></param>
        /// <returns></returns>
        public System.Windows.Forms.Control GetControl(string fileType, string filePath)
        {
            // fileType must include the dot, e.g. ".PNG" is stored and matched as ".png"; a null
            // value throws here.
            this.fileType = fileType.ToLower();
            switch (fileType.ToLower())
            {
                case ".jpg":
                case ".png":
                    {
                        PictureController pCtler = new PictureController();
                        pCtler.Init();
                        string info = "";
                        // The load result is not checked, so the control is returned even when
                        // loading fails.
                        pCtler.LoadFile(filePath, ref info);
                        return pCtler.MainControl;
                    }
                case ".pdf":
                    {
                        PdfController pCtler = PdfController.Instance;
                        pCtler.Init();
                        string info = "";
                        pCtler.LoadFile(filePath, ref info);
                        return pCtler.MainControl;
                    }
                default:
                    break;
            }
            // Any other extension gives null, so callers must handle a missing control.
            return null;
        }

        /// <summary>
        ///  显示窗口
        /// </summary>
        /// <param name="control"></param>
        /// <param name="filePath"></param>
        public void ShowFrm(Form control, string filePath)
        {
            // The extension comes from the path itself, not from the recorded fileType. For
            // anything but .jpg and .png no window opens.
            switch (System.IO.Path.GetExtension(filePath).ToLower())
            {
                case ".jpg":
                case ".png":
                    {
                        FrmShowFile frm = new FrmShowFile(filePath);
                        frm.ShowDialog(control);
                    }
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// 初始化PDF
        /// </summary>
        public void InitPdf()
        {
            // Sets up the shared PDF editor ahead of time, so a later GetControl for a PDF finds
            // it ready.
            PdfController.Instance.Init();
        }
        #endregion

        /// <summary>
        /// 关闭文件
        /// </summary>
        public bool CloseFile()
        {
            switch (fileType.ToLower())
            {
                case ".jpg":
                case ".png":
                    {
                        var pCtler = new PictureController();
                        return pCtler.CloseFile();
                    }
                case ".pdf":
                    {
                        var pCtler = PdfController.Instance;
                        return pCtler.CloseFile();
                    }
                default:
                    break;
            }
            return false;

        }

        /// <summary>
        /// 打开文件
        /// </summary>
        public bool LoadFile(string fPath, ref string info)
        {
            // No ToLower is needed here because GetControl already stored the type lowercased.
            switch (fileType)
            {
                case ".jpg":
                case ".png":
                    {
                        var pCtler = new PictureController();
                        return pCtler.LoadFile(fPath, ref info);
                    }
                case ".pdf":
                    {
                        var pCtler = PdfController.Instance;
                        return pCtler.LoadFile(fPath, ref info);
                    }
                default:
                    break;
            }
            return false;
        }


        /// <summary>
        /// 显示PDF文件
        /// </summary>
        /// <param name="f"></param>
        /// <param name="afPath"></param>
        public void ShowPdfFrm(Form f, string afPath)
        {
            // The window opens modally over f, and only for a .pdf extension in any letter case.
            if (Path.GetExtension(afPath).ToLower() == ".pdf")//读取并显示PDF
            {
                WELRITEC.BaseLibrary.FrmShowPDF frm = new BaseLibrary.FrmShowPDF(afPath, "查看文件");
                frm.ShowDialog(f);            
            }
        }
    }
}
