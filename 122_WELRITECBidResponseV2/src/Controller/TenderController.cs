/*
 * Reads tender data for the bid response from three sources. The chapter list comes from a tender
 * structure XML in a local folder, and the supplier's lots for a tender come from the bid response
 * service. Markers in a document folder's XML files tell whether a bill template is present. The
 * service client is created once in the constructor and reused by the service call.
 */
using System;
using System.Collections.Generic;
using WELRITEC.ProjectService.Model;
using System.IO;
using Comm.Library.XML;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.Membership;
using WELRITEC.BasedataServices.ServiceProxy;
using WELRITEC.CommonService;
using WELRITEC.BaseModel;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;

using WELRITEC.BidResponseV2.Common;
using WELRITEC.Internationalized;
using Comm.Net.Base;
using WELRITEC.ProjectManagerCommonInfo.Controller;

namespace WELRITEC.BidResponseV2.Controller
{
    class TenderController
    {
        private static readonly object _obj = new object();
        private static TenderController instance = null;

        private ICommonServiceNormal commonServiceNormal = null;
        public static TenderController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new TenderController();
                    }
                }
                return instance;
            }
        }
        private TenderController()
        {
            // The service client comes from CommonServiceNormalFactory, and
            // GetSupplierTenderInfoList depends on it being set here.
            commonServiceNormal = CommonServiceNormalFactory.GetCommonService();
        }

        /// <summary>
        /// 读取仅有章节的tenderstruct
        /// </summary>
        /// <returns></returns>
        internal List<Chapter> GetList(string filePath, string stageId)
        {
            try
            {
                // TenderStruct.xml in the folder takes precedence. Without it the reader falls
                // back to TenderStruct_T.xml, first copying that file from the application's
                // Template\BidMaker folder when the folder lacks one. A missing folder gives null,
                // and any read or copy error is logged and also gives null.
                if (Directory.Exists(filePath))
                {
                    string filepath = Path.Combine(filePath, "TenderStruct.xml");
                    if (File.Exists(filepath))
                    {
                        return XmlSerializerHelper.DeserializerFromFile<List<Chapter>>(filepath, WELRITEC.BidResponseV2.Common.Consts.TenderStructXmlRootName);
                    }
                    else
                    {
                        string tTenderStructPath = Path.Combine(filePath, "TenderStruct_T.xml");
                        if (!File.Exists(tTenderStructPath))
                        {
                            string appPath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"Template\BidMaker\TenderStruct_T.xml");
                            if (File.Exists(appPath))
                            {
                                File.Copy(appPath, tTenderStructPath);
                            }
                        }
                        return XmlSerializerHelper.DeserializerFromFile<List<Chapter>>(tTenderStructPath, WELRITEC.BidResponseV2.Common.Consts.TenderStructXmlRootName);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("投标响应-读取招标文件tenderstruct.xml失败", ex);
            }

            return null;
        }

        /// <summary>
        /// 获取单个包件信息
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageType"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal List<PackInfo> GetSupplierTenderInfoList(string tenderNoNumber, string stageType, ref MessageInfo messageInfo)
        {

            if (Consts.MemerShip != null && Consts.MemerShip.LoginAccount != null)
            {
                string strError = "";

                // Without a logged-in account the method returns null and calls no service.
                // Otherwise the request joins the bid response service URL with
                // listTenderBidResponse. It sends the login name, access token, tender number and
                // stage type as '&'-joined parameters, with errors reported through strError and
                // messageInfo.
                string bidUrl = SettingConfig.SystemConfigManager().GetBidResponseServiceUrl();
                string projectInfoURL = URIUtils.CombineUrlAndMethodPath(bidUrl, "listTenderBidResponse");
                string param = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageType={3}",
                    Consts.MemerShip.LoginAccount.LoginAccount,
                    Consts.MemerShip.LoginAccount.AccessToken, tenderNoNumber, stageType);
                return commonServiceNormal.GetResultNoPage<List<PackInfo>>(projectInfoURL, param, ref strError, ref messageInfo);

            }
            return null;
        }

        /// <summary>
        /// 是否有开票信息模板
        /// </summary>
        /// <returns></returns>
        private string IsHasBill(string wordPath)
        {
            // A DocProps.xml whose BillType is set and not "00" marks the folder as having a bill
            // template ("01"). Failing that, any appendix index entry of type "bill" does the
            // same, and with neither the result is "00".
            string billTypePath = Path.Combine(wordPath, "DocProps.xml");
            if (File.Exists(billTypePath))
            {
                DocProps doc= XmlSerializerHelper.DeserializerFromFile<DocProps>(billTypePath);
                if (!string.IsNullOrEmpty(doc.BillType) && (!doc.BillType.Equals("00")))
                {
                    return "01";
                }
            }
            List<FileIndexItemInfo> ls = ReadAppendixIndexList(wordPath);
            if (ls != null && ls.Count > 0)
            {
                for (int i = 0; i < ls.Count; i++)
                {
                    FileIndexItemInfo file = ls[i];
                    if (file.Type == "bill") return "01";
                }
            }


            return "00";

        }

        public List<FileIndexItemInfo> ReadAppendixIndexList(string filePath)
        {
            // Returns an empty list, not null, when BiddingAppendixIndex.xml is absent. When the
            // file is present, its own namespace is read first and passed to the deserializer with
            // the root "fileItemList".
            List<FileIndexItemInfo> list = new List<FileIndexItemInfo>();
            string file = Path.Combine(filePath, "BiddingAppendixIndex.xml");
            if (!File.Exists(file)) return list;
            string nameSpace = XmlSerializerHelper.GetNameSpaceByFile(file);

            list = XmlSerializerHelper.DeserializerFromFile<List<FileIndexItemInfo>>(file, "fileItemList", nameSpace);
            return list;
        }
    }
}
