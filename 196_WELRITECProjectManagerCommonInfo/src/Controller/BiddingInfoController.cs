/*
 * Turns dictionary code strings into Chinese display labels for bulletin types, the issuing
 * party's role and tender methods, using plain switch tables. Callers reach it through the lazily
 * created Instance. It keeps no state, so the methods can be called in any order.
 */
using Comm.Library.Log;
using WELRITEC.BiddingDocumentsService;
using WELRITEC.CommonMessage;
using WELRITEC.ProjectManagerCommonInfo.Common;
using WELRITEC.ServiceProxy;
using System.Windows.Forms;

namespace WELRITEC.ProjectManagerCommonInfo.Controller
{
    /// <summary>
    /// 发标信息配置控制器
    /// </summary>
    public class BiddingInfoController
    {
        private static readonly object _obj = new object();
        private static BiddingInfoController instance = null;

        public static BiddingInfoController Instance
        {
            get
            {
                // The instance is built on first access. The constructor is private, so Instance
                // is the only way to get one.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new BiddingInfoController();
                    }
                }

                return instance;
            }

        }

        private BiddingInfoController()
        {

        }

        /// <summary>
        /// 发标信息状态数据转字符串
        /// </summary>
        /// <param name="bulletinType">根据字典值转字符串</param>
        /// <returns></returns>
        public string GetBulletinTypeStr(string bulletinType)
        {
            // Codes 00, 21 and 01 share the open-tender label. Any other code, null included,
            // reaches default and gives an empty string.
            switch (bulletinType)
            {

                case "00":
                case "21":
                case "01": return "公开招标";

                case "03": return "邀请招标";

                case "02": return "采购";
                default: return "";


            }


        }


        /// <summary>
        /// Uses the same code groups as GetBulletinTypeStr but returns the issuing party's role:
        /// tenderer, inviter or purchaser. A code added to one switch needs a matching case in the
        /// other.
        /// </summary>
        public string GetBuyers(string bulletinType)
        {
            switch (bulletinType)
            {

                case "00":
                case "21":
                case "01": return "招标人";

                case "03": return "邀请人";

                case "02": return "采购人";
                default: return "";


            }


        }

        /// <summary>
        /// 发标信息-采购方式
        /// PackTenderMethodType
        /// </summary>
        /// <param name="tenderMethod">根据字典值转字符串</param>
        /// <returns></returns>
        public string GetTenderMethodStr(string tenderMethod)
        {
            // This table follows a different code list from the bulletin-type switches, so code 01
            // here means invited tender and not open tender.
            switch (tenderMethod)
            {
                case "00":
                    return "公开招标";
                case "01":
                    return "邀请招标";
                case "02":
                // Codes 02 and 03 both give the competitive-consultation label.
                case "03":
                    return "竞争性磋商";
                case "04":
                    return "单一来源采购";
                case "05":
                    return "其他";
                case "06":
                    return "公开询价";
                case "07":
                    return "邀请询价";
                case "08":
                    return "公开竞争性谈判";
                case "09":
                    return "邀请竞争性谈判";
                default: return "";

            }

        }
    }
}
