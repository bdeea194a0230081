/*
 * Wraps the VIP fee steps of the tool service for the payment window. These are reading VIP
 * status, set meals and payment modes, creating, paying and cancelling an order, and listing
 * payment records by order number or by user. Every method reads Consts.UserId, passes empty token
 * and secName strings and forwards its own arguments unchanged. None of them catches exceptions,
 * so service errors reach the caller.
 */
using WELRITEC.ToolService;
using WELRITEC.ToolService.Model;
using System.Collections.Generic;

namespace WELRITEC.BiddingInfoV2
{
    public class FrmPayVipFeeControl
    {
        /// <summary>
        /// Obtained once for each FrmPayVipFeeControl when it is constructed.
        /// </summary>
        IToolService _payVipFeeService = ToolServiceFactory.GetToolService();

        public UserVipInfo GetUserVipInfo(ref string lInfo)
        {
            string userId = Consts.UserId;
            string token = string.Empty;
            string secName = string.Empty;
            return _payVipFeeService.GetUserVipInfo(userId, token, secName, ref lInfo);
        }
        /// <summary>
        /// 获取套餐列表
        /// </summary>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<VipSetMeal> GetVipSetMealList(ref string lInfo)
        {
            string userId = Consts.UserId;
            string token = string.Empty;
            string secName = string.Empty;
            return _payVipFeeService.GetVipSetMealList(userId, token, secName, ref lInfo);
        }

        /// <summary>
        /// 获取支付方式
        /// </summary>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<PayModeInfo> GetPayTypes(ref string lInfo)
        {
            string userId = Consts.UserId;
            string token = string.Empty;
            string secName = string.Empty;
            return _payVipFeeService.GetPayTypes(userId, token, secName, ref lInfo);
        }

        /// <summary>
        /// 生成支付单号
        /// </summary>
        /// <returns></returns>
        public string CreateVipPayOrder(string payMode, string orderNo, string invoiceTitle, string invoiceTaxNum, string mailboxUrl, string setMealType, ref string lInfo)
        {
            string userId = Consts.UserId;
            string token = string.Empty;
            string secName = string.Empty;
            // PayVipPayOrder takes the same parameter list, so the values used here can be passed
            // to it unchanged. The returned string and lInfo come straight from the service.
            return _payVipFeeService.CreateVipPayOrder(userId, token, secName, payMode, orderNo, invoiceTitle, invoiceTaxNum, mailboxUrl, setMealType, ref lInfo);
        }

        /// <summary>
        /// 支付
        /// </summary>
        /// <returns></returns>
        public void PayVipPayOrder(string payMode, string orderNo, string invoiceTitle, string invoiceTaxNum, string mailboxUrl, string setMealType)
        {
            string userId = Consts.UserId;
            string token = string.Empty;
            string secName = string.Empty;
            // Returns nothing and takes no lInfo, so the call itself reports no result. Payment
            // records can be read back with GetPayInfoListByOrderNo.
            _payVipFeeService.PayVipPayOrder(userId, token, secName, payMode, orderNo, invoiceTitle, invoiceTaxNum, mailboxUrl, setMealType);
        }

        /// <summary>
        /// 根据订单号获取支付订单支付信息
        /// </summary>
        /// <returns></returns>
        public List<VipPayInfo> GetPayInfoListByOrderNo(string orderNo, ref string lInfo)
        {
            string userId = Consts.UserId;
            string token = string.Empty;
            string secName = string.Empty;
            return _payVipFeeService.GetPayInfoListByOrderNo(userId, token, secName, orderNo, ref lInfo);
        }

        public bool CancelPayOrderNo(string orderNo, ref string lInfo)
        {
            string userId = Consts.UserId;
            string token = string.Empty;
            string secName = string.Empty;
            // The service's bool is returned as is, and lInfo carries the service's message.
            return _payVipFeeService.CancelPayOrderNo(userId, token, secName, orderNo, ref lInfo);
        }

        /// <summary>
        /// 根据用户获取支付订单列表
        /// </summary>
        /// <returns></returns>
        public List<VipPayInfo> GetPayInfoListByUserId(ref string lInfo)
        {
            string userId = Consts.UserId;
            string token = string.Empty;
            string secName = string.Empty;
            // Lists payment records for the current user instead of for a single order number.
            return _payVipFeeService.GetPayInfoListByUserId(userId, token, secName, ref lInfo);
        }
    }
}
