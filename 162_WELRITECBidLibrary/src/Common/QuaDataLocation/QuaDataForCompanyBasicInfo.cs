/*
 * Handles CompanyBasicInfo records purely as a local XML list: GetDataList loads the list, and
 * SubmitOrModifyData adds or replaces a single record through OperationData. Neither method checks
 * QuaLocation or uses the base class's zip and upload members. Confirmation, deletion and detail
 * lookup throw NotSupportedException.
 */
using LogHelper = Comm.Library.Log.LogHelper;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Comm.Library.Log;
using Comm.Library;
using Comm.Library.Zip;
using WELRITEC.FormBase.Common;
using Comm.Library.XML;
using Comm.Library.FileTransferV3;
using DbLinq.Data.Linq;
using DbLinq.Vendor;
using System.Security.Cryptography;
using WELRITEC.MinTemplateModels;
using WELRITEC.QualificationModels;
using LinQManage.Models;
using System.Data.SQLite;
using Comm.Library.AsposeHelper;
using WELRITEC.UserService;
using WELRITEC.BaseModel;
using WELRITEC.BaseHelper;
using WELRITEC.ServiceProxy;
using WELRITEC.JsonHelper;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;
using Comm.Net.Base;
using WELRITEC.Membership;
using WELRITEC.OcrModels;
using WELRITEC.Res;

namespace WELRITEC.BidLibrary.Common.QuaDataLocation
{
    public class QuaDataForCompanyBasicInfo : QuaDataBase<CompanyBasicInfo>
    {
        public override string StructName
        {
            get { return "企业基本信息"; }
        }

        public override bool ConfirmQualification(string fileRelationId)
        {
            throw new NotSupportedException();
        }

        public override bool DeleteData(CompanyBasicInfo data, ref List<CompanyBasicInfo> list, IModel model)
        {
            throw new NotSupportedException();
        }

        public override CompanyBasicInfo GetDataDetail(CompanyBasicInfo getData)
        {
            throw new NotSupportedException();
        }

        public override List<CompanyBasicInfo> GetDataList(string articleType, string path, string typeSerializeName, ref PageInfo pageInfo, string pageSize = "", string pageNumber = "", string searchWords = "", string mtType = "")
        {
            List<CompanyBasicInfo> temp = null;
            // pageInfo is reset to a blank PageInfo, discarding any paging the caller passed in.
            pageInfo = new PageInfo();
            try
            {
                temp = XmlSerializerHelper.DeserializerFromFile<List<CompanyBasicInfo>>(path, typeSerializeName);
            }
            catch (Exception ex)
            {
                // A missing or malformed file is only logged, and null goes back to the caller.
                LogHelper.WriteLog("获取资格证书列表数据失败:" + ex.Message);
                return temp;
            }
            return temp;
        }

        public override bool SubmitOrModifyData(Form form, CompanyBasicInfo submitData, CompanyBasicInfo oldData, string folderName, out string msg, string path = "")
        {
            msg = string.Empty;
            try
            {
                // A new record (null oldData) takes the result of SaveStructModelToXml. A
                // replacement counts as success whenever SaveReplacedStructModelToXml returns
                // without throwing.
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
                // On an exception res is false and msg stays empty, so the reason appears only in
                // the log.
                res = false;
                LogHelper.WriteLog("小范本数据保存/上传失败:" + ex.Message);
            }
            return res;
        }
    }
}
