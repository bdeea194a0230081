/*
 * Handles the data side of the bid-editing sidebar for files under
 * BidQualificationConsts.BidEditPath. It switches the encryption flag in the document-properties
 * XML, asks the auto-response plugin for a chapter's response items and scoring factors, links
 * items to factors, and writes a factor list to a per-file XML. The methods keep no shared state.
 * AutoCreateResItem and GetFactorList build the two lists that BandResItemsToFactor joins, and
 * SaveEvaluationFactorList can then store the factors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using WELRITEC.BaseModel;
using Comm.Controls;
using WELRITEC.QualificationModels;
using WELRITEC.BaseHelper;
using WELRITEC.QualificationAutoReference;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.EvaluationFactorsModels;
using WELRITEC.PluginEvalFactorHelper;
using Comm.Library.XML;
using WELRITEC.BidLibrary;
using WELRITEC.BidQualification.Common;
using RespItemInfo = WELRITEC.EvaluationFactorsModels.RespItemInfo;
using EvaluationFactors = WELRITEC.BaseModel.EvaluationFactors;

namespace WELRITEC.BidQualification
{
    /// <summary>
    /// 侧边栏管理器
    /// </summary>
    public class FrmEQControl
    {

        /// <summary>
        /// 修改文档属性，是否加密
        /// 
        /// </summary>
        /// <param name="isNeedEncrypt"></param>
        public void SetDocPropEncryptAttr(bool isNeedEncrypt)
        {
            string docPropsPath = Path.Combine(BidQualificationConsts.BidEditPath, BidQualificationConsts.DocPropsFileName);
            // With no properties file there is nothing to update, so the flag is not written and
            // no file is created.
            if (!File.Exists(docPropsPath))
            {
                return;
            }

            DocProps docProps = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<DocProps>(docPropsPath);
            if (docProps != null)
            {
                docProps.IsNeedEncrypt = isNeedEncrypt; 
            }
            // The file is rewritten in place, with every other property kept as it was read.
            Comm.Library.XML.XmlSerializerHelper.SerializerToFile<DocProps>(docProps, docPropsPath);
        }

        public List<RespItemInfo> AutoCreateResItem(BidFileIndexItem documentStruct, BidFileIndexItem parentStruct, int pageNo)
        {
            try
            {
                // The plugin builds items from the chapter's type, name, file id and file name,
                // and pageNo is passed straight through to it.
                List<RespItemInfo> resList =
                    PluginAutoRespItemHelper.Instance(BidQualificationConsts.BidEditPath)
                        .AutoAddRespItem(documentStruct.ChapterType, documentStruct.Name, documentStruct.FileId, 
                            documentStruct.FileName, pageNo);
                if (resList != null)
                {
                    foreach (RespItemInfo respItemInfo in resList)
                    {
                        // Items are pointed at the parent node's file, so OriginalFileId also
                        // holds the parent's id, not the id of the chapter the items came from.
                        respItemInfo.FileId = parentStruct.FileId;
                        respItemInfo.FileName = parentStruct.FileName;
                        respItemInfo.OriginalFileId = parentStruct.FileId;
                    }
                }

                return resList;
            }
            catch (Exception ex)
            {
                // Any failure is logged and returned as null, so callers must check for null as
                // well as for an empty list.
                Comm.Library.Log.LogHelper.WriteLog("自动生成响应点失败", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取章节类型对应的评分因素
        /// </summary>
        /// <param name="documentStruct"></param>
        public List<Factor> GetFactorList(BidFileIndexItem documentStruct)
        {
            List<Factor> faclist = new List<Factor>();
            List<Factor> list = PluginAutoRespItemHelper.Instance(BidQualificationConsts.BidEditPath).GetFactorByChapterType(documentStruct.ChapterType);
            // Duplicates are dropped using Factor's own equality, and the first one in plugin
            // order is kept.
            foreach (Factor factor in list.Where(factor => !faclist.Contains(factor)))
            {
                faclist.Add(factor);
            }
            return faclist;
        }


        public void BandResItemsToFactor(List<EvaluationFactors.Factor> faclist,List<RespItemInfo> resList)
        {
            foreach (EvaluationFactors.Factor factor in faclist)
            {
                // An item matches if its EvalFactorId equals either the factor's Id or its Code.
                // One item can land in several factors' lists, and each factor's earlier list is
                // replaced.
                factor.RespItemsList = resList.FindAll(c => c.EvalFactorId == factor.Id || c.EvalFactorId == factor.Code);
                // This changes the shared item objects themselves: an item with FileId "A1" also
                // has FileName "A1.pdf" inside resList.
                factor.RespItemsList.ForEach(c => c.FileName = c.FileId + ".pdf");
            }

        }

        public void SaveEvaluationFactorList(List<Factor> faclist, BidFileIndexItem documentStruct)
        {
            // Chapters answered without a file get no factor file.
            if (documentStruct.IsNoFileResponse)
            {
                return;
            }
            //保存到文件目录.
            string evaFactorsPath = Path.Combine(BidQualificationConsts.BidEditPath, "EvaluationFactors" + documentStruct.FileId + ".xml");
            Comm.Library.XML.XmlSerializerHelper.SerializerToFile<List<Factor>>(faclist, evaFactorsPath);
        }
    }

}
