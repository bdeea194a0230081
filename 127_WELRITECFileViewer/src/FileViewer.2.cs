/*
 * Chooses a viewer by file extension: .jpg and .png go to a PictureController, .pdf to the shared
 * PdfController, and other extensions get null or false. GetControl stores the lower-cased
 * extension in fileType and keeps the picture controller it creates. LoadFile and CloseFile then
 * pick their viewer from that stored type, so they return false until GetControl has run. ShowFrm
 * and ShowPdfFrm instead open a modal form for a path, choosing by the path's own extension and
 * ignoring other types. InitPdf lets callers create the PDF viewer ahead of time.
 */
using System;
using System.Windows.Forms;
using WELRITEC.FileViewer.View;
using WELRITEC.FileViewer.Controller;
using WELRITEC.FileViewer.Interface;
using System.IO;
using WELRITEC.BaseLibrary;

namespace WELRITEC.FileViewer
{
    /// <summary>
    /// 图片和文档处理类
    /// </summary>
    public class FileViewer
    {
        private static readonly object obj = new object();

        /// <summary>
        /// 管理器实例
        /// </summary>
        public static FileViewer Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (obj)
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

        private static FileViewer instance = null;

        /// <summary>
        /// The private constructor means the only instance is the one created by Instance.
        /// </summary>
        private FileViewer()
        {
        }
        /// <summary>
        /// Empty until GetControl runs; while it is empty, LoadFile and CloseFile fall to their
        /// default case and return false.
        /// </summary>
        private string fileType = "";

        /// <summary>
        /// The picture controller from the last GetControl call, kept so LoadFile and CloseFile act
        /// on the panel that call returned.
        /// </summary>
        private PictureController currentPictureController = null;

        /// <summary>
        /// 获得文档格式对应的操作控件
        /// </summary>
        /// <param name="fileType">文档扩展名，如.jpg、.png、.pdf</param>
        /// <param name="filePath">文档路径</param>
        /// <returns>操作控件</returns>
        public Control GetControl(string fileType, string filePath)
        {
            // Only exact extensions match, e.g. ".JPG" matches after lower-casing, but "jpg"
            // without the dot or ".jpeg" falls to default and gives null; a null fileType throws
            // here.
            this.fileType = fileType.ToLower();
            switch (fileType.ToLower())
            {
                case ".jpg":
                case ".png":
                    {
                        // Each call creates a new controller with its own panel, so earlier
                        // picture panels are not reused.
                        PictureController pictureController = new PictureController();
                        this.currentPictureController = pictureController;
                        pictureController.Init();
                        string info = "";
                        // The panel is returned whether or not the load succeeded.
                        pictureController.LoadFile(filePath, ref info);
                        return pictureController.MainControl;
                    }
                case ".pdf":
                    {
                        // The shared instance means calls after the first reuse the same viewer
                        // and panel.
                        PdfController pdfController = PdfController.Instance;
                        pdfController.Init();
                        string info = "";
                        pdfController.LoadFile(filePath, ref info);
                        return pdfController.MainControl;
                    }
                default:
                    {
                        return null;
                    }
            }
        }
        /// <summary>
        /// 打开图片文件
        /// </summary>
        /// <param name="control">父窗体</param>
        /// <param name="filePath">文件路径</param>
        public void ShowFrm(Form control, string filePath)
        {
            // Only .jpg and .png open a form; every other extension does nothing.
            switch (Path.GetExtension(filePath).ToLower())
            {
                case ".jpg":
                case ".png":
                    {
                        // The using block disposes the form once the modal dialog closes.
                        using (FrmShowFile showFrm = new FrmShowFile(filePath))
                        {
                            showFrm.ShowDialog(control);
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
        /// <summary>
        /// 初始化pdf控件。
        /// </summary>
        public void InitPdf()
        {
            PdfController.Instance.Init();
        }
        public bool CloseFile()
        {
            switch (fileType.ToLower())
            {
                case ".jpg":
                case ".png":
                    {
                        // With no controller recorded, a new one with an empty panel is used, so
                        // closing only clears that panel and returns true.
                        PictureController pictureController = this.currentPictureController ?? new PictureController();
                        return pictureController.CloseFile();                       
                    }
                case ".pdf":
                    {
                        PdfController pdfController = PdfController.Instance;                         
                        return pdfController.CloseFile();
                    }
                default:
                    {
                        return false;
                    }
            }
        }
        /// <summary>
        /// 加载PDF文件。
        /// 加载成功返回true,失败返回false,具体原因从info参数中可获得。
        /// </summary>
        /// <param name="fPath">PDF文件路径（相对于当前的路径）</param>
        /// <param name="info">错误信息</param>
        /// <returns></returns>
        public bool LoadFile(string fPath, ref string info)
        {
            // fileType is already lower-case, so it is compared as stored.
            switch (fileType)
            {
                case ".jpg":
                case ".png":
                    {
                        // A later load replaces the picture in the same panel that GetControl
                        // returned.
                        PictureController pictureController = this.currentPictureController ?? new PictureController();
                        return pictureController.LoadFile(fPath, ref info);
                    }
                case ".pdf":
                    {
                        PdfController pdfController = PdfController.Instance;
                        return pdfController.LoadFile(fPath, ref info);
                    }
                default:
                    {
                        return false;
                    }
            }
        }
        /// <summary>
        /// 打开pdf文件。
        /// </summary>
        /// <param name="f">父窗体</param>
        /// <param name="afPath">文件路径</param>
        public void ShowPdfFrm(Form f, string afPath)
        {
            // Only .pdf opens the modal viewer form; other extensions do nothing.
            switch (Path.GetExtension(afPath).ToLower())
            {
                case ".pdf":
                    {
                        FrmShowPDF frm = new FrmShowPDF(afPath,"查看文件");
                        frm.ShowDialog(f);                       
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
    }
}
