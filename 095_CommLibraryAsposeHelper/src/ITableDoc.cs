/*
 * Reads author metadata from PDF and Word files with Aspose, and also defines plain holders for
 * table rows with detail data and for cell styles. Static GetAuthorInfo is the entry point: it
 * checks the file, then dispatches on the extension to a private reader on the lazily created
 * shared instance. Failures come back through the ref message string alongside an empty
 * dictionary.
 */
using Aspose.Words;
using Aspose.Words.Fonts;
using Aspose.Words.Tables;
using System;
using System.Collections.Generic;
using System.IO;

namespace Comm.Library.AsposeHelper
{
    /// <summary>
    /// Pairs one main row of values with its detail entries; both lists start empty, but the
    /// setters accept null.
    /// </summary>
    public class TableWithDetailData
    {
        private List<string> mainRowData = new List<string>();
        public List<string> MainRowData
        {
            get { return mainRowData; }
            set { mainRowData = value; }
        }
        private List<DetailDataModel> listDetails = new List<DetailDataModel>();
        public List<DetailDataModel> ListDetails
        {
            get { return listDetails; }
            set { listDetails = value; }
        }
    }

    /// <summary>
    /// One detail entry: its display text plus its own list of values.
    /// </summary>
    public class DetailDataModel
    {
        //显示的内容
        public string DetailText { get; set; }
        List<string> detailData = new List<string>();
        public List<string> DetailData
        {
            get { return detailData; }
            set { detailData = value; }
        }
    }

    /// <summary>
    /// Pairs a cell width with a style string.
    /// </summary>
    public class UCellStyle
    {
        public double CellWidth { get; set; }
        public string CellStyle { get; set; }
    }

    public class ReadDocInfoUseAsposev2
    {
        /// <summary>
        /// Double-checked locking: the outer check skips the lock once the instance exists, and the
        /// inner check stops two threads that both saw null from each creating one.
        /// </summary>
        public static ReadDocInfoUseAsposev2 Instance
        {
            get
            {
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
        /// On a missing file or an unsupported extension this returns an empty dictionary and sets
        /// messageInfo; on success messageInfo is left as passed in.
        /// </summary>
        public static Dictionary<string, string> GetAuthorInfo(string fileName, ref string messageInfo)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (!File.Exists(fileName))
            {
                messageInfo = "文件不存在!";
            }
            else
            {
                // Lowercasing makes the match case-insensitive, e.g. "a.PDF" gives ".pdf" and
                // takes the PDF branch.
                string fileExt = Path.GetExtension(fileName).ToLower();
                switch (fileExt)
                {
                    case ".pdf":
                        dic = Instance.ReadPdfAuthor(fileName, ref messageInfo);
                        break;
                    case ".doc":
                    case ".docx":
                        dic = Instance.ReadWordAuthor(fileName, ref messageInfo);
                        break;
                    default:
                        messageInfo = "不支持的文件格式!";
                        break;
                }
            }
            return dic;
        }

        private Dictionary<string, string> ReadPdfAuthor(string pdfFile, ref string mess)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (!File.Exists(pdfFile))
            {
                mess = "文件不存在!";
            }
            // The using block disposes the PDF document once the author is read; the "author"
            // value may be null.
            using (var doc = new Aspose.Pdf.Document(pdfFile))
            {
                var info = new Aspose.Pdf.DocumentInfo(doc);
                dic.Add("author", info?.Author);

            }
            return dic;
        }

        private Dictionary<string, string> ReadWordAuthor(string wordFile, ref string mess)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (!File.Exists(wordFile))
            {
                mess = "文件不存在!";
            }
            else
            {
                // Fills the keys "author" and "lastModifyer" from the document's built-in
                // properties.
                var doc = new Aspose.Words.Document(wordFile);
                dic.Add("author", doc?.BuiltInDocumentProperties?.Author);
                dic.Add("lastModifyer", doc?.BuiltInDocumentProperties?.LastSavedBy);
            }
            return dic;
        }


        /// <summary>
        /// Shared lock object guarding the creation of the single instance.
        /// </summary>
        private static readonly object obj = new object();
        private static ReadDocInfoUseAsposev2 instance = null;
    }
}
