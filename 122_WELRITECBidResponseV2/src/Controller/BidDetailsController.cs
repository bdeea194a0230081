/*
 * Fetches bid records for a stage from the receipt service and builds local PDF paths for bid
 * receipts and cancel-bid receipts under an edit-buffer folder. Each receipt path joins the edit
 * buffer, a BidHuizhi or CancelBidHuizhi subfolder, and a file name that IsNum derives from a time
 * string. Matching Create and Get methods therefore yield the same path for the same inputs. The
 * service proxy is created once in the private constructor, and the record query goes through it.
 */
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.BidResponseV2.Common;
using WELRITEC.CommonService;
using WELRITEC.DeliveryBidServiceV3;
using WELRITEC.DeliveryBidServiceV3.Model;
using WELRITEC.Membership;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ServiceProxy;
using System.Collections.Generic;
using System.IO;
namespace WELRITEC.BidResponseV2.Controller
{
    /// <summary>
    /// 招标文件下载
    /// </summary>
    internal class BidDetailsController
    {
        private static readonly object _obj = new object();
        private static BidDetailsController instance = null;
        public static BidDetailsController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new BidDetailsController();
                    }
                }
                return instance;
            }
        }

        private ICommonServiceNormal commonServiceNormal = null;
        private BidDetailsController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        }

        /// <summary>
        /// 获取投标记录
        /// </summary>
        /// <returns></returns>
        public List<BidRecordInfo> GetBidRecordList(string stageId, string tenderNoNumber, string bidType, ref string message)
        {
            // The parameter string starts with & and carries the current member's login account
            // name and access token plus the project stage type. The current member's login
            // account must exist before this is called.
            string bidRecordServiceUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetTenderBidReceiptServiceUrl(), "getBidRecordInfoList");
            string para = string.Format("&userName={0}&accessToken={1}&stageType={2}&stageId={3}&tenderNoNumber={4}&bidType={5}", WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount, WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, ProjectContext.StageType, stageId, tenderNoNumber, bidType);
            return commonServiceNormal.GetResultNoPage<List<BidRecordInfo>>(bidRecordServiceUrl, para, ref message);
        }

        /// <summary>
        /// Keeps only numeric characters and commas, in their original order. For example,
        /// "12:30:45" becomes "123045" and "a1,b2" becomes "1,2". A null str throws on Length.
        /// </summary>
        public string IsNum(string str)
        {
            string intStr = "";
            for (int i = 0; i < str.Length; i++)
            {
                if (char.IsNumber(str, i))
                {
                    intStr += str.Substring(i, 1);
                }
                else
                {
                    if (str.Substring(i, 1) == ",")
                    {
                        intStr += str.Substring(i, 1);
                    }
                }
            }
            return intStr;
        }

        public string CreateCancelBidHuizhiFileName(string editBuffer, string timeStr)
        {
            // The folder is created on demand so the returned PDF path can be written at once;
            // nothing checks whether the file already exists.
            string path = editBuffer + @"\" + "CancelBidHuizhi" + @"\";

            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            string bidTime = IsNum(timeStr);
            return path + bidTime + ".pdf";
        }

        public string CreateBidHuizhiFileName(string editBuffer, string bidTime)
        {
            string path = editBuffer + @"\" + "BidHuizhi" + @"\";

            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);


            string name = IsNum(bidTime);
            return path + name + ".pdf";
        }

        public string GetHuizhiFileName(string editBuffer, string bidTime)
        {
            string path = editBuffer + @"\" + "BidHuizhi" + @"\";

            // A missing folder returns an empty string instead of a path. When the folder exists,
            // the path is returned whether or not the PDF is there.
            if (!Directory.Exists(path))
                return "";

            string name = IsNum(bidTime);
            return path + name + ".pdf";
        }

        public string GetRecepitHuizhiFileName(string editBuffer, string bidTime)
        {
            string path = editBuffer + @"\" + "CancelBidHuizhi" + @"\";

            if (!Directory.Exists(path))
                return "";

            string name = IsNum(bidTime);
            return path + name + ".pdf";
        }
    }
}
