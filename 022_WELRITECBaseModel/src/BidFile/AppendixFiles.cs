/*
 * Keeps a per-folder list of attachment records in Appendix.xml, serialized as a list under the
 * appendixFiles root and grouped by each record's ChapterType. UpdateListByChapterType and Clear
 * both read the whole list, drop every record of one chapter and write the list back, so records
 * of other chapters survive each call. UpdateListByChapterType also appends the new records before
 * writing. GetAppendixFilesList only reads the list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using Comm.Library.XML;

namespace WELRITEC.BaseModel.BidFile
{
    /// <summary>
    /// 附件文件项类，用于存本地的附件文件列表
    /// </summary>
    [XmlType("appendixFiles")]
    public class AppendixFiles
    {

        private string id;
        [XmlElement("id")]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        private string chapterType;
        [XmlElement("chapterType")]
        public string ChapterType
        {
            get { return chapterType; }
            set { chapterType = value; }
        }

        private string fileName;
        [XmlElement("fileName")]
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }


        private string filePath;
        [XmlElement("FilePath")]
        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }


        /// <summary>
        /// 保存附件文件列表到本地
        /// </summary>
        /// <param name="list"></param>
        public static void UpdateListByChapterType(List<AppendixFiles> list, string ChapterType, string AppendixFilePath)
        {
            //读出本地的附件信息
            string xmlFile = Path.Combine(AppendixFilePath, "Appendix.xml");
            // A missing file counts as an empty list, so the first save for any chapter creates
            // Appendix.xml.
            List<AppendixFiles> localAppendixFilesList = File.Exists(xmlFile)
                ? XmlSerializerHelper.DeserializerFromFile<List<AppendixFiles>>(xmlFile, "appendixFiles")
                : new List<AppendixFiles>();

            //清除之前的该章节的文件记录
            for (int i = localAppendixFilesList.Count - 1; i >= 0; i--)
            {
                if (localAppendixFilesList[i].ChapterType == ChapterType)
                {
                    localAppendixFilesList.Remove(localAppendixFilesList[i]);
                }
            }

            // The new records are appended as given, with no check of their own ChapterType; one
            // whose chapter differs from the parameter is kept, and a later call for this chapter
            // will not remove it.
            localAppendixFilesList.AddRange(list);

            // The file is rewritten, or created if Appendix.xml does not exist yet.
            {
                XmlSerializerHelper.SerializerToFile<List<AppendixFiles>>(localAppendixFilesList, "appendixFiles", xmlFile);
            }
        }

        /// <summary>
        /// This is similar to UpdateListByChapterType with an empty list. It drops the chapter's
        /// records and saves only if Appendix.xml already exists.
        /// </summary>
        public static void Clear(string ChapterType, string AppendixFilePath)
        {
            //读出本地的附件信息
            string xmlFile = Path.Combine(AppendixFilePath, "Appendix.xml");
            List<AppendixFiles> localAppendixFilesList = XmlSerializerHelper.DeserializerFromFile<List<AppendixFiles>>(xmlFile, "appendixFiles");

            //清除之前的该章节的文件记录
            for (int i = localAppendixFilesList.Count - 1; i >= 0; i--)
            {
                if (localAppendixFilesList[i].ChapterType == ChapterType)
                {
                    localAppendixFilesList.Remove(localAppendixFilesList[i]);
                }
            }


            if (File.Exists(xmlFile))
            {
                XmlSerializerHelper.SerializerToFile<List<AppendixFiles>>(localAppendixFilesList, "appendixFiles", xmlFile);
            }
        }

        /// <summary>
        /// 返回附件列表
        /// </summary>
        /// <returns></returns>
        public static List<AppendixFiles> GetAppendixFilesList(string AppendixFilePath)
        {
            try
            {
                //读出本地的附件信息
                string xmlFile = Path.Combine(AppendixFilePath, "Appendix.xml");
                if (File.Exists(xmlFile))
                {
                    return XmlSerializerHelper.DeserializerFromFile<List<AppendixFiles>>(xmlFile, "appendixFiles");
                }
                else
                {
                    return new List<AppendixFiles>();
                }
            }
            catch
            {
                // Any failure while reading, such as malformed XML, yields null rather than an
                // empty list, so callers can tell a missing file (empty list) from an unreadable
                // one (null).
                return null;
            }
        }

    }




}
