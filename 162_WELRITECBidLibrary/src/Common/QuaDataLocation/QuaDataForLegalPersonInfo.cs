/*
 * Reads and writes LegalPersonInfo records in one local XML list only. GetDataList deserializes
 * the list, and SubmitOrModifyData saves a new record or replaces an existing one. QuaLocation
 * plays no part, and the other interface operations throw NotSupportedException.
 */
using Comm.Library.XML;
using LogHelper = Comm.Library.Log.LogHelper;
using Comm.Library;
using Comm.Library.Log;
using DbLinq.Data.Linq;
using DbLinq.Vendor;
using WELRITEC.BaseModel;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using WELRITEC.MinTemplateModels;
using WELRITEC.QualificationModels;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;
using WELRITEC.ServiceProxy;
using WELRITEC.UserService;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.Membership;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.OcrModels;
using WELRITEC.Res;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;

namespace WELRITEC.BidLibrary.Common.QuaDataLocation
{
    public class QuaDataForLegalPersonInfo : QuaDataBase<LegalPersonInfo>
    {
        public override string StructName
        {
            get { return "法定代表人"; }
        }
        public override bool ConfirmQualification(string fileRelationId)
        {
            throw new NotSupportedException();
        }

        public override bool DeleteData(LegalPersonInfo data, ref List<LegalPersonInfo> list, IModel model)
        {
            throw new NotSupportedException();
        }

        public override LegalPersonInfo GetDataDetail(LegalPersonInfo getData)
        {
            throw new NotSupportedException();
        }

        public override List<LegalPersonInfo> GetDataList(string articleType, string path, string typeSerializeName, ref PageInfo pageInfo, string pageSize = "", string pageNumber = "", string searchWords = "", string mtType = "")
        {
            List<LegalPersonInfo> temp = null;
            // A fresh PageInfo overwrites whatever the caller passed, so no totals are reported.
            pageInfo = new PageInfo();
            try
            {
                temp = XmlSerializerHelper.DeserializerFromFile<List<LegalPersonInfo>>(path, typeSerializeName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取资格证书列表数据失败:" + ex.Message);
                // Deserialization errors are logged and null is returned; callers must handle a
                // null list.
                return temp;
            }
            return temp;
        }

        public override bool SubmitOrModifyData(Form form, LegalPersonInfo submitData, LegalPersonInfo oldData, string folderName, out string msg, string path = "")
        {
            msg = string.Empty;
            try
            {
                // Without an oldData the record is appended and the save result is returned. With
                // one, the old entry is replaced and true is returned if nothing throws.
                if (oldData == null)
                {
                    res = OperationData.SaveStructModelToXml(submitData, path);
                }
                else
                {
                    OperationData.SaveReplacedStructModelToXml(oldData, submitData, path);
                    res = true;
                }
            }
            catch (Exception ex)
            {
                // msg is left empty even on failure, so only the false result and the log show the
                // error.
                res = false;
                LogHelper.WriteLog("小范本数据保存/上传失败:" + ex.Message);
            }
            return res;
        }
    }
}
