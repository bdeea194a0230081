/*
 * Turns tender-method codes into Chinese display names through one shared instance. Inquiry,
 * single-source, negotiation and bidding methods use codes 10 to 14. Open and invited tendering
 * each have two accepted codes, and 06 to 09 cover the added tender inquiry and negotiation forms.
 */
using System.Windows;

using WELRITEC.BaseModel;
using WELRITEC.BaseLibrary;

namespace WELRITEC.BaseLibrary.Controller
{
    /// <summary>
    /// 投标方式数据控制类
    /// </summary>
    public class TenderMethodInfoController
    {
        private static readonly object _obj = new object();
        private static TenderMethodInfoController instance = null;

        public static TenderMethodInfoController Instance
        {
            get
            {
                // The constructor is private, so this property is how callers obtain the object;
                // it is created on first access.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new TenderMethodInfoController();
                    }
                }
                return instance;
            }
        }

        private TenderMethodInfoController()
        {
        }

        /// <summary>
        /// 根据投标方式代码获取对应的投标方式含义（先只取出招标投标）
        /// </summary>

        public string GetTenderMethodStr(string tenderMethod)
        {
            // Two spellings map to one name: 1 and 00 both give 公开招标, and 2 and 01 both give 邀请招标.
            // An unknown code comes back unchanged, so 99 returns 99. Null matches no case and
            // returns null.
            switch (tenderMethod)
            {
                case "10":
                    return "公开询价";
                case "11":
                    return "邀请询价";
                case "12":
                    return "单一来源";
                case "13":
                    return "竞争性谈判";
                case "14":
                    return "竞价";
                case "1":
                case "00":
                    return "公开招标";
                case "2":
                case "01":
                    return "邀请招标";
                //扩容
                case "06":
                    return "招标公开询价";
                case "07":
                    return "招标邀请询价";
                case "08":
                    return "招标公开谈判";
                case "09":
                    return "招标邀请谈判";
               
            }
            return tenderMethod;
        }

    }
}
