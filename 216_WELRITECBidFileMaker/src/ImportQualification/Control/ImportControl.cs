using System;
using System.Collections.Generic;
using System.IO;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.BidFileMaker.ImportQualification.Model;

namespace WELRITEC.BidFileMaker.ImportQualification.Control
{
    /// <summary>
    /// 从另一投标文件的编辑目录引用企业资质：列出其中已填写的资质章节，把选中章节的资质数据文件及扫描件复制到当前编辑目录
    /// </summary>
    public class ImportControl
    {
        private static readonly ImportControl manager = new ImportControl();

        public static ImportControl Manager
        {
            get { return manager; }
        }

        /// <summary>
        /// 资质章节类型对应的数据文件（209 的编辑器读写的文件）
        /// </summary>
        public static string GetDataFileName(string chapterType)
        {
            if (string.IsNullOrEmpty(chapterType)) return null;
            switch (chapterType)
            {
                case "EQ_BusinessLicense": return "BusinessLicense.xml";
                case "EQ_Qualification": return "Qualification.xml";
                case "EQ_Achievements": return "Performance.xml";
                case "EQ_FinancialReport": return "Finance.xml";
            }
            const string prefix = "EQ_Qualification_";
            if (chapterType.StartsWith(prefix))
            {
                return "Qualification" + chapterType.Substring(prefix.Length) + ".xml";
            }
            return null;
        }

        /// <summary>
        /// 编辑目录中已填写（数据文件存在）的资质章节
        /// </summary>
        public List<QualificationInfo> GetQuaInfoByEditPath(string editPath)
        {
            List<QualificationInfo> list = new List<QualificationInfo>();
            string indexFile = Path.Combine(editPath, BidFileIndexItem.BidFileIndexFileName);
            if (!File.Exists(indexFile)) return list;
            List<BidFileIndexItem> items = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(indexFile, "bidFileItemList");
            foreach (BidFileIndexItem item in items)
            {
                string dataFileName = GetDataFileName(item.ChapterType);
                if (dataFileName == null || !File.Exists(Path.Combine(editPath, dataFileName))) continue;
                if (list.Exists(o => o.QuaType == item.ChapterType)) continue;
                list.Add(new QualificationInfo
                {
                    QuaName = item.Name,
                    QuaType = item.ChapterType,
                    DataFileName = dataFileName
                });
            }
            return list;
        }

        /// <summary>
        /// 把选中章节的数据文件和扫描件（files 目录）从 sourceEditPath 复制到 targetEditPath
        /// </summary>
        public bool CopyHisDataToCurrentyEditPath(List<QualificationInfo> list, string targetEditPath, string sourceEditPath, out string info)
        {
            info = "";
            try
            {
                foreach (QualificationInfo qua in list)
                {
                    File.Copy(Path.Combine(sourceEditPath, qua.DataFileName), Path.Combine(targetEditPath, qua.DataFileName), true);
                    qua.IsNeedReLoad = true;
                }
                string sourceFiles = Path.Combine(sourceEditPath, "files");
                if (Directory.Exists(sourceFiles))
                {
                    string targetFiles = Path.Combine(targetEditPath, "files");
                    Directory.CreateDirectory(targetFiles);
                    foreach (string file in Directory.GetFiles(sourceFiles))
                    {
                        string target = Path.Combine(targetFiles, Path.GetFileName(file));
                        if (!File.Exists(target))
                        {
                            File.Copy(file, target);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("引用资质数据出错", ex);
                info = "引用资质数据出错：" + ex.Message;
                return false;
            }
        }
    }
}
