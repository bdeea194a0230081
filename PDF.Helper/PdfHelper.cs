using System;
using System.IO;
using System.Reflection;
using CA.Interface;
using Comm.Library.Log;
using PDF.Helper.Model;
using PDF.Interface;

namespace PDF.Helper
{
    /// <summary>
    /// PDF签章控件辅助类：按PDF.config中登记的类型创建签章控件
    /// </summary>
    public static class PdfHelper
    {
        /// <summary>
        /// 根据类型ID创建签章控件（PDF.config中fileName程序集里的classType类），并初始化控件
        /// </summary>
        /// <param name="pdfId">PDF签章控件类型ID</param>
        /// <returns>签章控件（调用者再看IsInitSuccess）；ID没有登记或控件创建失败时返回null</returns>
        public static IPdf GetPDF(string pdfId)
        {
            PDFTypeInfo pdfType = GetPDFTypeInfo(pdfId);
            if (pdfType == null)
            {
                LogHelper.WriteLog("PDF.config中没有签章控件类型：" + pdfId);
                return null;
            }
            try
            {
                string file = Path.Combine(CommFunctions.GetCALibPath(), pdfType.FileName);
                IPdf pdf = Assembly.LoadFrom(file).CreateInstance(pdfType.ClassType) as IPdf;
                if (pdf == null)
                {
                    LogHelper.WriteLog("签章控件类型不存在：" + pdfType.ClassType);
                    return null;
                }
                pdf.InitializePdfComponent();
                return pdf;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("创建签章控件失败：" + pdfId, ex);
                return null;
            }
        }

        /// <summary>
        /// 获取PDF签章控件类型的配置
        /// </summary>
        /// <param name="pdfId"></param>
        /// <returns>没有时返回null</returns>
        public static PDFTypeInfo GetPDFTypeInfo(string pdfId)
        {
            return PDFConfig.PDFConfigManager().GetPDFTypeByID(pdfId);
        }

        /// <summary>
        /// 按插入的Key取得签章控件类型：当前类型的Key有效时不变，
        /// 否则按PDF.config的顺序取第一个有有效Key的类型
        /// </summary>
        /// <param name="currType">上次检测到的类型</param>
        /// <returns>有有效Key的类型；都没有时返回currType</returns>
        public static string GetValidKeyPdfType(string currType)
        {
            if (HasValidKey(currType)) return currType;
            if (PDFConfig.PDFConfigManager().PDFTypeList != null)
            {
                foreach (PDFTypeInfo item in PDFConfig.PDFConfigManager().PDFTypeList)
                {
                    if (item.Id != currType && HasValidKey(item.Id))
                        return item.Id;
                }
            }
            return currType;
        }

        /// <summary>
        /// 创建该类型的控件检查是否有有效Key，检查完释放控件
        /// </summary>
        private static bool HasValidKey(string pdfId)
        {
            if (string.IsNullOrEmpty(pdfId)) return false;
            IPdf pdf = GetPDF(pdfId);
            if (pdf == null) return false;
            try
            {
                return pdf.IsInitSuccess && pdf.HasValidKey();
            }
            finally
            {
                pdf.Dispose();
            }
        }
    }
}
