using WELRITEC.BaseLibrary;

namespace WELRITEC.SecondPrice.Common
{
    /// <summary>
    /// 售价（多轮报价）的常量与配置：报价人名称取自登录账号，开关取自 Setting.config 的 secondPrice 节点
    /// </summary>
    public class Consts
    {
        private static Consts instance;

        public static Consts Instance
        {
            get { return instance ?? (instance = new Consts()); }
        }

        /// <summary>
        /// 报价单位名称（登录单位）
        /// </summary>
        public string OrgName
        {
            get { return Membership.Membership.GetIMemberShip().LoginAccount.OrganizationName; }
        }

        public string BidderCompanyName
        {
            get { return OrgName; }
        }

        public bool GetIsLoadPrePrice()
        {
            return GetSwitch("isLoadPrePrice");
        }

        public bool GetIsReferenceLastPrice()
        {
            return GetSwitch("isReferenceLastPrice");
        }

        public bool GetIsShowProportion()
        {
            return GetSwitch("isShowProportion");
        }

        /// <summary>
        /// 报价截止时间可为空（为空时组不显示截止时间和倒计时）
        /// </summary>
        public bool GetIsAllowOfferEndDateTimeEmpty()
        {
            return GetSwitch("isAllowOfferEndDateTimeEmpty");
        }

        private static bool GetSwitch(string name)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            string path = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Config", "Setting.config");
            if (!System.IO.File.Exists(path))
            {
                return false;
            }
            doc.Load(path);
            System.Xml.XmlNode node = doc.SelectSingleNode("/configuration/secondPrice/" + name);
            return node != null && node.InnerText == "true";
        }
    }
}
