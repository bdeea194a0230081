/*
 * Appends bid-file index nodes into a generated PDF, either by merging a node's own image or PDF
 * file or by writing a text placeholder that points to the attachment list. The path-based methods
 * work on a PDF file on disk through AsposePdfHelper and create that file when the index i is 0.
 * The document-based methods work on an open Aspose.Pdf.Document and report success as a bool.
 * Progress text goes through the static ShowAppendFileMessage handler, but only when the handler
 * is set and the caller asks for tips. The class also deletes an old generated file and guards an
 * index regeneration step.
 */
using Aspose.Pdf;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using WELRITEC.BaseModel;
using WELRITEC.BidFileBaseData;
using WELRITEC.BidFileBuilder;
using WELRITEC.BidFileMakingTool.Common;
using WELRITEC.EvaluationFactorsModels;
using WELRITEC.FrmMessageBox;
using WELRITEC.Internationalized;
using WELRITEC.PDFSignatureLibrary;
using System;
using System.IO;

namespace WELRITEC.BidFileMakingTool.Controller
{
    public class FileGenerateController
    {

        /// <summary>
        /// Static and shared by every call; when it is null, each method forces isShowTip off so no
        /// progress message is sent.
        /// </summary>
        public static ShowAppendFileMessageHandle ShowAppendFileMessage;





        internal static void AddAttachmentFileToPdf(string generateFile,string item)
        {
            // Font size 12 and the false and 0 arguments are passed to the helper as fixed values.
            AsposePdfHelper.AddStringToFile(generateFile,item,12,false,0);

        }

        internal static void RemovePage(string generateFile)
        {
            AsposePdfHelper.PdfDeleteLastPage(generateFile);

        }
        /// <summary>
        /// i marks the node's position in the sequence. When i is 0 the target PDF is created
        /// first, so the first call must pass 0 or the appends go to a file not created here.
        /// </summary>
        internal static void AddFile(string generateFile, int i, string filePath, BidFileIndexItem item, BidFileIndexItem bidRoot, bool isShowTip = false)
        {
            if (ShowAppendFileMessage == null)
            {
                isShowTip = false;
            }
            // Lower-casing lets extensions such as ".JPG" or ".Jpg" match the checks below.
            string extension = Path.GetExtension(filePath).ToLower();
            if (i == 0)
            {
                if (isShowTip)
                {
                    ShowAppendFileMessage(String.Format("创建{0}PDF文件", bidRoot.Name.Value));
                }
                AsposePdfHelper.CreatePdf(generateFile, 0);
                if (isShowTip)
                {
                    ShowAppendFileMessage(String.Format("添加{0}默认空白页", bidRoot.Name.Value));
                }
            }
            if (isShowTip)
            {
                ShowAppendFileMessage(String.Format("开始追加{0}节点!", item.Name.Value));
            }
            // Matching uses Contains on the extension, so ".jpg", ".jpeg" and ".png" go to
            // AppendPic and ".pdf" is inserted. Any other extension appends nothing, yet the
            // success message is still sent.
            if (extension.Contains("jpg") || extension.Contains("jpeg") || extension.Contains(".png"))
            {
                AsposePdfHelper.AppendPic(generateFile, filePath);
            }
            else if (extension.Contains("pdf"))
            {
              AsposePdfHelper.Insert(generateFile, filePath);
            }
            if (isShowTip)
            {
                ShowAppendFileMessage(String.Format("追加{0}节点成功!", item.Name.Value));
            }
        }


        internal static void AddAttachmentFile(string generateFile, int i, string filePath, BidFileIndexItem item, BidFileIndexItem rootNode, bool isShowTip = false)
        {
            // The placeholder is a label line followed by the node's name on a new line, written
            // in place of the file's contents.
            string str = "见附件列表："+Environment.NewLine + item.Name.Value;
            if (ShowAppendFileMessage == null)
            {
                isShowTip = false;
            }
            string extension = Path.GetExtension(filePath).ToLower();
            if (i == 0)
            {
                if (isShowTip)
                {
                    ShowAppendFileMessage(String.Format("创建{0}PDF文件", rootNode.Name.Value));
                }
                AsposePdfHelper.CreatePdf(generateFile, 0);
                if (isShowTip)
                {
                    ShowAppendFileMessage(String.Format("添加{0}默认空白页", rootNode.Name.Value));
                }
            }
          
            // The text is written on every call, including when i is 0, where it lands after the
            // PDF has just been created.
            AsposePdfHelper.AddStringToFile(generateFile, str, 12, false, 0);

            if (isShowTip)
            {
                ShowAppendFileMessage(String.Format("追加{0}节点成功!", item.Name.Value));
            }
        }

        internal static void DeleteOldGenerateFile(string oldFileName)
        {
            // Generated files sit under Consts.BidEditPath, named after the node with ".pdf"
            // appended.
            string oldFilePath = Path.Combine(Consts.BidEditPath, oldFileName + ".pdf");
            try
            {
                // Any exception, such as one from a locked file, is swallowed so the caller
                // carries on.
                File.Delete(oldFilePath);
            }
            catch
            {
            }

        }
        internal static void RegenerateBidFileIndexXml()
        {
            // Returns at once when the index list is null or empty.
            if ((null == BidFileIndexHelper.BidFileIndexItemList) || (!(BidFileIndexHelper.BidFileIndexItemList.Count > 0)))
            {
                return;
            }
            try
            {
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("重新生成BidFileIndex.xml失败", ex);
                FrmMessageBox.FrmMessage.ShowModal("文件生成失败");
                // Logs the error and shows a modal message, then rethrows so the caller also sees
                // the failure.
                throw ex;
            }
        }



        /// <summary>
        /// Returns false only when merging a PDF fails. Files whose extension contains no "pdf" are
        /// skipped and still return true.
        /// </summary>
        internal static bool AddFileToDocument(Aspose.Pdf.Document generateDoc, int i, string filePath, BidFileIndexItem item, BidFileIndexItem bidRoot, bool isShowTip = false)
        {
            if (ShowAppendFileMessage == null)
            {
                isShowTip = false;
            }
            string extension = Path.GetExtension(filePath).ToLower();
            if (isShowTip)
            {
                ShowAppendFileMessage(String.Format("开始追加{0}节点!", item.Name.Value));
            }
            if (extension.Contains("pdf"))
            {
                if(!AsposePdfHelper.AddPdfFileToDocument(generateDoc, filePath))
                {
                    return false;
                }
             }
            if (isShowTip)
            {
                ShowAppendFileMessage(String.Format("追加{0}节点成功!", item.Name.Value));
            }
            return true;
        }

        internal static bool AddAttachmentFile(Aspose.Pdf.Document generateDoc, int i, string filePath, BidFileIndexItem item, BidFileIndexItem rootNode, bool isShowTip = false)
        {
          
            string str = "见附件列表："+Environment.NewLine + item.Name.Value;
            if (ShowAppendFileMessage == null)
            {
                isShowTip = false;
            }
            string extension = Path.GetExtension(filePath).ToLower();

            // Temporary files for the text go to a "pdfTmp" folder beside the source file, which
            // is created when missing.
            string tmpPath = Path.Combine(Path.GetDirectoryName(filePath),"pdfTmp");
            if(!Directory.Exists(tmpPath))
            {
                Directory.CreateDirectory(tmpPath);
                
            }
            // If writing the text fails, the method returns false before sending the success
            // message.
            if (!AsposePdfHelper.AddStringToFile(generateDoc, str, 12, false, tmpPath, 0))
            {
                return false;
            }

       

            if (isShowTip)
            {
                ShowAppendFileMessage(String.Format("追加{0}节点成功!", item.Name.Value));
            }
            return true;
            

        }
    }
}
