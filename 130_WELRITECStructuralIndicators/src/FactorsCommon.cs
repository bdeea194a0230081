/*
 * Reads and writes a PrjEvalFactors object as an XML file with root PrjEvalFactors, the file path
 * being fixed once by the constructor and shared by GetInfo and SetInfo.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Comm.Library;
using WELRITEC.BaseModel.EvaluationFactors;
using Comm.Library.XML;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 评审指标文件读写
    /// </summary>
    public class FactorsCommon
    {
        private string _fileName = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="IsExport">是否是导出时用</param>
        public FactorsCommon(string fileName, bool IsExport)
        {
            // Outside export, fileName is a folder and the fixed name is appended, so a folder
            // data gives data\EvaluationFactors.xml; for export, fileName is used as the full file
            // path.
            if (!IsExport)
               _fileName = Path.Combine(fileName,"EvaluationFactors.xml");
            else
                _fileName = fileName;
        }

        /// <summary>
        /// 获取指标
        /// </summary>
        /// <returns></returns>
        public PrjEvalFactors GetInfo()
        {
            try
            {
                // A missing file gives an empty object, while a read or parse failure is logged
                // and gives null, so callers must handle both results.
                if (!File.Exists(_fileName))
                    return new PrjEvalFactors();
                PrjEvalFactors baseData = XmlSerializerHelper.DeserializerFromFile<PrjEvalFactors>(_fileName, "PrjEvalFactors");
                return baseData;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                return null;
            }
        }

        /// <summary>
        /// 设置指标
        /// </summary>
        public void SetInfo(PrjEvalFactors factors)
        {
            try
            {
                // A failure is logged and then passed on to the caller.
                XmlSerializerHelper.SerializerToFile(factors, _fileName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存指标失败，原因：", ex);
                // throw; passes on the same exception with its original stack trace.
                throw;
            }
        }
    }
}
