using WELRITEC.BaseLibrary;
using WELRITEC.ProjectService.Model;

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

        /// <summary>
        /// 报价轮次传给报价编辑器
        /// </summary>
        public bool IsGetPriceWheelNumber()
        {
            return GetSwitch("isGetPriceWheelNumber");
        }

        /// <summary>
        /// 报价标题用平台的轮次标题
        /// </summary>
        public bool GetIsSecondPriceUsePlatformTitle()
        {
            return GetSwitch("isSecondPriceUsePlatformTitle");
        }

        /// <summary>
        /// 上传前检查报价文件已签章
        /// </summary>
        public bool GetIsCheckSign()
        {
            return GetSwitch("isCheckSign");
        }

        /// <summary>
        /// 报价不得高于原报价
        /// </summary>
        public bool GetIsRestrictExceedingBidPrice()
        {
            return GetSwitch("isRestrictExceedingBidPrice");
        }

        /// <summary>
        /// 项目允许投标人无CA（01）：不签章
        /// </summary>
        public static bool ISNoCaTender
        {
            get
            {
                TenderProjectPacks project = SecondPriceController.GetInstance.TenderProject;
                return project != null && project.ISNoCaTender == "01";
            }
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
