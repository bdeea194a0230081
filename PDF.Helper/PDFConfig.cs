using System.IO;
using System.Collections.Generic;
using Comm.Library.XML;
using CA.Interface;
using PDF.Helper.Model;

namespace PDF.Helper
{
    /// <summary>
    /// PDF签章控件配置管理（CA目录下的PDF.config）
    /// </summary>
    public class PDFConfig
    {
        private const string PDFConfigFileName = "PDF.config";

        /// <summary>
        /// PDF配置单例
        /// </summary>
        private static PDFConfig pdfConfigInstance;

        /// <summary>
        /// PDF签章控件类型的集合（没有PDF.config时为null）
        /// </summary>
        public List<PDFTypeInfo> PDFTypeList { get; set; }

        /// <summary>
        /// 私有化构造函数，实现单例；PDF.config只在第一次使用时读取
        /// </summary>
        private PDFConfig()
        {
            string fileName = Path.Combine(CommFunctions.GetCALibPath(), PDFConfigFileName);
            if (File.Exists(fileName))
                this.PDFTypeList = XmlSerializerHelper.DeserializerFromFile<List<PDFTypeInfo>>(fileName, "pdfList");
        }

        /// <summary>
        /// PDF配置管理实例（单例）
        /// </summary>
        /// <returns></returns>
        public static PDFConfig PDFConfigManager()
        {
            if (pdfConfigInstance == null)
            {
                pdfConfigInstance = new PDFConfig();
            }
            return pdfConfigInstance;
        }

        /// <summary>
        /// 根据ID得到PDF签章控件类型
        /// </summary>
        /// <param name="pdfId"></param>
        /// <returns>没有时返回null</returns>
        public PDFTypeInfo GetPDFTypeByID(string pdfId)
        {
            if (PDFTypeList == null) return null;
            foreach (PDFTypeInfo item in PDFTypeList)
            {
                if (item.Id == pdfId)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// 根据名称得到PDF签章控件类型
        /// </summary>
        /// <param name="pdfName"></param>
        /// <returns>没有时返回null</returns>
        public PDFTypeInfo GetPDFTypeByName(string pdfName)
        {
            if (PDFTypeList == null) return null;
            foreach (PDFTypeInfo item in PDFTypeList)
            {
                if (item.Name == pdfName)
                    return item;
            }
            return null;
        }
    }
}
