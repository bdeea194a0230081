/*
 * Plain holder for one downloadable attachment: its code, file name, full file name and download
 * URL, each a settable string, plus a file extension derived from the name.
 */
using System;
using System.IO;
using System.Xml.Serialization;


namespace WELRITEC.BaseModel
{
    public class Attachment
    {
        private string fileCode;//文件编号

        public string FileCode
        {
            get { return fileCode; }
            set { fileCode = value; }
        }

        private string fileName;//文件名

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        private string fullFileName;//完整文件名

        public string FullFileName
        {
            get { return fullFileName; }
            set { fullFileName = value; }
        }

        public string FileSuffix
        {
            get
            {
                // Path.GetExtension keeps the leading dot, so "plan.docx" gives ".docx"; a name
                // without a dot gives an empty string, as does a null or empty name.
                if (!String.IsNullOrEmpty(fileName))
                {
                    return Path.GetExtension(fileName);
                }

                return "";
            }
        }

        private string downUrl;

        public string DownUrl
        {
            get { return downUrl; }
            set { downUrl = value; }
        }
    }
}
