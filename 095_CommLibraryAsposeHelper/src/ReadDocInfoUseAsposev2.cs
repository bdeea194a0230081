/*
 * Reads author metadata from PDF and Word files with Aspose and returns it as a string dictionary,
 * reporting problems through a ref message string. The static GetAuthorInfo checks that the file
 * exists, picks a reader by the lower-cased extension, and calls that reader through a lazily
 * created shared instance. A PDF yields the key "author", while .doc and .docx yield "author" and
 * "lastModifyer". A missing file or an unsupported extension returns an empty dictionary and sets
 * the message.
 */
using System.IO;
using Aspose.Words;
using Aspose.Pdf;
using Aspose.Pdf.Facades;
using System;
using System.Collections.Generic;
namespace Comm.Library.AsposeHelper
{
    public class ReadDocInfoUseAsposev2
    {
        /// <summary>
        /// 线程安全的单例
        /// </summary>
        private static readonly object obj = new object();
        private static ReadDocInfoUseAsposev2 instance = null;
        public static ReadDocInfoUseAsposev2 Instance
        {
            get
            {
                // The first null check skips the lock once the instance exists; the second check,
                // inside the lock, stops two threads that both saw null from each creating an
                // instance.
                if (instance == null)
                {
                    lock (obj)
                    {
                        if (instance == null)
                        {
                            instance = new ReadDocInfoUseAsposev2();
                        }
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// 获取文档的作者
        /// </summary>
        /// <param name="fileName">文件路劲</param>
        /// <returns></returns>
        public static Dictionary<string, string> GetAuthorInfo(string fileName, ref string messageInfo)
        {
            Dictionary<string, string> dicAuthor = new Dictionary<string, string>();
            if (!File.Exists(fileName))
            {
                messageInfo = "文件不存在!";
                return dicAuthor;
            }
            // The extension is lower-cased so that ".PDF" or ".Docx" match the cases below; a name
            // with no extension falls through to default.
            string extName = Path.GetExtension(fileName).ToLower();
            switch (extName)
            {
                case ".pdf":
                    dicAuthor = Instance.ReadPdfAuthor(fileName, ref messageInfo);
                    break;
                case ".doc":
                case ".docx":
                    dicAuthor = Instance.ReadWordAuthor(fileName, ref messageInfo);
                    break;
                // The default case leaves dicAuthor empty and only sets the message, so callers
                // must check messageInfo to tell this apart from a document with no properties.
                default:
                    messageInfo = "不支持的文件格式!";
                    break;
            }
            return dicAuthor;
        }


        /// <summary>
        /// 读取PDF文件的作者信息
        /// </summary>
        /// <param name="pdfFile"></param>
        /// <returns></returns>
        private Dictionary<string, string> ReadPdfAuthor(string pdfFile, ref string mess)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (!File.Exists(pdfFile))
            {
                mess = "文件不存在!";
            }
            using(Aspose.Pdf.Document pdf = new Aspose.Pdf.Document(pdfFile))
            {
                Aspose.Pdf.DocumentInfo info = new Aspose.Pdf.DocumentInfo(pdf);
                // The value may be null when the PDF has no author entry, which Dictionary accepts
                // as a value.
                dic.Add("author", info?.Author);
            }

            return dic;
        }

        /// <summary>
        /// 读取Word文件的作者和最后修改人信息
        /// </summary>
        /// <param name="wordFile"></param>
        /// <returns></returns>
        private Dictionary<string, string> ReadWordAuthor(string wordFile, ref string mess)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (!File.Exists(wordFile))
            {
                mess = "文件不存在!";
            }
            else
            {
                Aspose.Words.Document docWord = new Aspose.Words.Document(wordFile);
                dic.Add("author", docWord?.BuiltInDocumentProperties?.Author);
                // The key is spelled "lastModifyer" exactly, and callers must use this spelling to
                // read the last-saved-by name.
                dic.Add("lastModifyer", docWord?.BuiltInDocumentProperties?.LastSavedBy);
            }
            return dic;
        }
    }
}
