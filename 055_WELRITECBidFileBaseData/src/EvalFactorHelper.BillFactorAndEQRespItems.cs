/*
 * Returns the bill factor, and appends edited response items to the RespItemEQ.xml cache in the
 * bid edit folder; each save reads the whole list, adds one item and rewrites the file.
 */
using Comm.Library.XML;
using Comm.Library.Log;
using WELRITEC.BaseModel;
using WELRITEC.EvaluationFactorsModels;
using RespItemInfo = WELRITEC.EvaluationFactorsModels.RespItemInfo;
using WELRITEC.BaseModel.EvaluationFactors;
using System;
using System.Collections.Generic;
using System.Data.OleDb;


namespace WELRITEC.BidFileBaseData
{
    /// <summary>
    /// 对投标相关的评审指标的操作
    /// </summary>
    public partial class EvalFactorHelper
    {
        public Factor GetBillFactor()
        {
            return packEvalFactors.GetBoqFactors();
        }

        /// <summary>
        /// 修改BB或PB的响应指标变更项以后，修改响应指标缓存文件(针对资格审查文档中的响应信息)
        /// </summary>
        /// <param name="rii"></param>
        public void SaveEQRespItemList(RespItemInfo rii)
        {
            String Path = System.IO.Path.Combine(Consts.BidEditPath, "RespItemEQ.xml");
            try
            {
                if (!System.IO.File.Exists(Path))
                {
                    // The using block closes the new empty file at once so the serializer can open
                    // the same path for writing.
                    using (System.IO.File.Create(Path))
                    {

                    }
                    List<RespItemInfo> lstRespItemInfo = new List<RespItemInfo>();
                    lstRespItemInfo.Add(rii);
                    XmlSerializerHelper.SerializerToFile<List<RespItemInfo>>(lstRespItemInfo, RespItemXmlFileRootName, Path);
                    return;
                }

                // Existing items are kept and the new one is appended without a duplicate check,
                // so saving an item twice stores it twice.
                List<RespItemInfo> list = XmlSerializerHelper.DeserializerFromFile<List<RespItemInfo>>(Path, RespItemXmlFileRootName);
                list.Add(rii);
                XmlSerializerHelper.SerializerToFile<List<RespItemInfo>>(list, RespItemXmlFileRootName, Path);
            }
            catch (Exception ex)
            {
                // Failures are only logged; the caller gets no error, and the file may be left
                // unchanged.
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
    }

}
