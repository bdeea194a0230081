/*
 * Exports the print-version PDFs found in an edit buffer to a folder the user picks, and can stamp
 * each one with a watermark first. ExportBidFiles gets a map of names to paths from
 * BidFileController, asks for a target folder, and copies each file under a name built from its
 * key and the cleaned tender name. When the watermark switch is "01", it loads the PDF with
 * Aspose, calls AddWatermark, saves a copy beside the source and exports that copy instead. Any
 * failure shows a message box over the given form and is logged.
 */
using Comm.Library.Log;
using LogHelper = Comm.Library.Log.LogHelper;
using WELRITEC.BidResponseV2.Common;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectService.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Comm.Library.AsposeHelper;
using Comm.Library;


namespace WELRITEC.BidResponseV2.Controller
{
    /// <summary>
    /// 导出投标文件控制类
    /// </summary>
    internal class ExportBidFilesController
    {
        #region 单例实例
        private static readonly object _obj = new Object();
        private static ExportBidFilesController instance = null;
        private ExportBidFilesController()
        {
        }
        public static ExportBidFilesController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new ExportBidFilesController();
                    }
                }
                return instance;
            }
        }
        #endregion


        /// <summary>
        /// 导出投标文件
        /// </summary>
        /// <param name="form"></param>
        /// <param name="editBufferPath"></param>
        /// <param name="packInfo">包组信息</param>
        internal void ExportBidFiles(Form form, string editBufferPath, PackInfo packInfo)
        {
            FileStream fs = null;
            try
            {
                // Each entry pairs a key, used as the file name prefix, with the full path of a
                // print PDF. A null or empty map leads to the not-found message.
                Dictionary<string, string> printFileValueValues = BidFileController.Instance.GetPrintFileFromEditBufferPath(editBufferPath);

                if (printFileValueValues != null && printFileValueValues.Count > 0)
                {
                    using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                    {

                    string selectExportPath = "选择打印版文件保存路径:";
                    Consts.GetLangHelperInstance().GetValueByKey("selectExportPath", ref selectExportPath);

                    dialog.Description = selectExportPath;
                    // Cancelling the dialog ends the export without copying files or opening a
                    // folder.
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        foreach (var printFileValueValue in printFileValueValues)
                        {
                            string fileName = string.Empty;

                            // For the key 商务标 the target name is 商务标打印版文件-<tender>.pdf, where
                            // forbidden file name characters in the tender name-and-number string
                            // are replaced first.
                            fileName = string.Format("{0}打印版文件-{1}.pdf",
                                printFileValueValue.Key,
                                ForbidStrController.Instance.ReplaceFileForbidStr(Consts.Instance.tenderProjectPacks.TenderNameAndNoStr));

                            if (Consts.Instance.GetIsNeedPrintedVersionWithWaterMarkFunction() == "01")
                            {
                                // A failed license load is only logged; the watermarking still
                                // goes ahead.
                                if (!AsposePdfHelper.AuthorizationLicense())
                                {
                                    LogHelper.WriteLog("加载授权License失败！");
                                }

                                // The source is opened for read and write while the document is
                                // loaded; it is closed once the watermarked copy has been saved.
                                fs = 
                                    new FileStream(printFileValueValue.Value, FileMode.Open, FileAccess.ReadWrite);
                                Aspose.Pdf.Document pdfDocument = new Aspose.Pdf.Document(fs);
                                // The stamp text is looked up in the language resources under
                                // "wangzhandizhi"; the default text ends with the pack number.
                                AddWatermark(pdfDocument, 
                                    Consts.GetLangHelperInstance().GetValueByKey("wangzhandizhi", "http://portal.example/" + packInfo.PackNo));

                                // The watermarked copy goes next to the source, with "SY" added
                                // before the extension, so a source a.pdf gives aSY.pdf in the
                                // same folder.
                                string tempFile = Path.GetDirectoryName(printFileValueValue.Value)  + "\\"
                                    + Path.GetFileNameWithoutExtension(printFileValueValue.Value)  + "SY.pdf";
            
                                pdfDocument.Save(tempFile);
                                fs.Close();

                                // Overwrite is true, so a file of the same name already in the
                                // chosen folder is replaced.
                                File.Copy(tempFile, Path.Combine(dialog.SelectedPath, fileName), true);
                            }
                            else
                                File.Copy(printFileValueValue.Value, Path.Combine(dialog.SelectedPath, fileName), true);
                        }

                        // Starting a folder path opens it in the Windows shell, so the user sees
                        // the exported files.
                        System.Diagnostics.Process.Start(dialog.SelectedPath);
                    }
                    }
                }
                else
                {
                    MessageBox.Show(form, "导出打印版文件失败，未找到文件！" + Environment.NewLine + "(请确认是否是在本地（此台电脑)编制的文件)");
                }
            }
            catch (Exception ex)
            {
                // Closes the stream from the current watermark step, if one was opened, before the
                // error is reported.
                fs?.Close();
                MessageBox.Show(form, "导出打印版文件失败！" + ex.Message);
                LogHelper.WriteLog("投标响应-导出打印版文件失败", ex);
            }
        }
        /// <summary>
        /// 添加水印
        /// </summary>
        /// <param name="document"></param>
        /// <param name="text"></param>
        public void AddWatermark(Aspose.Pdf.Document document, string text)
        {
            //创建TextStamp对象        
            Aspose.Pdf.TextStamp textStamp = new Aspose.Pdf.TextStamp(text);

            // Background puts the stamp behind the page content; the two indents set its offset on
            // the page.
            textStamp.Background = true;
            textStamp.XIndent = 50;
            textStamp.YIndent = 100;
            // The width comes from the first page only (Aspose numbers pages from 1) and is used
            // on every page, so word wrapping follows that page's width. The same stamp object is
            // then added to each page from 1 to Pages.Count.
            textStamp.Width = document.Pages[1].GetPageRect(false).Width;
            //设置自动换行        
            textStamp.WordWrap = true;
            //沿页对角度旋转45度         
            textStamp.RotateAngle = 45;
            //设置TextStamp的字体        
            textStamp.TextState.Font = Aspose.Pdf.Text.FontRepository.FindFont("Arial");
            //设置字体大小        
            textStamp.TextState.FontSize = 40.0F;
            //设置字体粗细       
            textStamp.TextState.FontStyle = Aspose.Pdf.Text.FontStyles.Bold;
            //设置字体斜体       
            textStamp.TextState.FontStyle |= Aspose.Pdf.Text.FontStyles.Italic;
            //设置水平对齐        
            textStamp.TextState.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Center;
            //设置TextStamp的字体颜色
            textStamp.TextState.ForegroundColor = Aspose.Pdf.Color.LightGray;

            //循环读取pdf文件页        
            for (int counter = 1; counter <= document.Pages.Count; counter++)
            {

                //将TextStamp添加到pdfPage        
                document.Pages[counter].AddStamp(textStamp);
            }
        }
    }
}
