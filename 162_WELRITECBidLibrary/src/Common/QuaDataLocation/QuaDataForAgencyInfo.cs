/*
 * Keeps AgencyInfo records in a local XML list only. GetDataList deserializes the list, and
 * SubmitOrModifyData appends or replaces one record through OperationData. QuaLocation is never
 * consulted. The delete, detail and confirm operations throw NotSupportedException.
 */
using Comm.Library.XML;
using LogHelper = Comm.Library.Log.LogHelper;
using Comm.Library;
using Comm.Library.Log;
using WELRITEC.BaseModel;
using WELRITEC.FormBase.Common;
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

namespace WELRITEC.BidLibrary.Common.QuaDataLocation
{
    public class QuaDataForAgencyInfo : QuaDataBase<AgencyInfo>
    {
        public override string StructName
        {
            get { return "法定代表人"; }
        }
        public override bool ConfirmQualification(string fileRelationId)
        {
            throw new NotSupportedException();
        }

        public override bool DeleteData(AgencyInfo data, ref List<AgencyInfo> list, IModel model)
        {
            throw new NotSupportedException();
        }

        public override AgencyInfo GetDataDetail(AgencyInfo getData)
        {
            throw new NotSupportedException();
        }

        public override List<AgencyInfo> GetDataList(string articleType, string path, string typeSerializeName, ref PageInfo pageInfo, string pageSize = "", string pageNumber = "", string searchWords = "", string mtType = "")
        {
            List<AgencyInfo> temp = null;
            // pageInfo is replaced with an empty PageInfo before reading, so callers never receive
            // paging totals from this type.
            pageInfo = new PageInfo();
            try
            {
                temp = XmlSerializerHelper.DeserializerFromFile<List<AgencyInfo>>(path, typeSerializeName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取资格证书列表数据失败:" + ex.Message);
                // If reading or parsing fails, the error is logged and null is returned rather
                // than an empty list.
                return temp;
            }
            return temp;
        }

        public override bool SubmitOrModifyData(Form form, AgencyInfo submitData, AgencyInfo oldData, string folderName, out string msg, string path = "")
        {
            // msg is always empty here; failures show only as a false return and a log entry.
            msg = string.Empty;
            try
            {
                // A null oldData means a new record, and the result of SaveStructModelToXml is
                // returned. Otherwise oldData is swapped for submitData, and success is assumed
                // unless an exception is thrown.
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
                res = false;
                LogHelper.WriteLog("小范本数据保存/上传失败:" + ex.Message);
            }
            return res;
        }
    }
}
