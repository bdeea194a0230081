using System.Collections.Generic;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.ShoppingCarAndOrderService.Model;

namespace WELRITEC.ShoppingCartAndOrder.Interface
{
    /// <summary>
    /// 订单中心接口
    /// </summary>
    public interface IOrderCenter
    {
        /// <summary>
        /// 订单支付
        /// </summary>
        /// <param name="tenderNoNumber">项目编号</param>
        /// <param name="tenderId">投标单位Id</param>
        /// <param name="stageIds">阶段ids</param>
        /// <param name="saleMethod">部分发售类型 0：全阶段 1：部分阶段</param>
        /// <param name="goodsType">
        /// 项目文档费:202
        /// 项目文档费服务费:201
        /// 电招项目文档费：203
        /// 电招项目文档费服务费：204
        /// 平台使用服务费：206
        /// 其他采购项目文档费：205
        /// 保证金账户余额：104
        /// 竞价保函：105
        /// 余额充值：106
        /// CA年费：106
        /// </param>
        void CreateOrderAndPay(string tenderNoNumber, string tenderId, string stageIds, string saleMethod, string goodsType);

        /// <summary>
        /// 取消订单
        /// </summary>
        /// <param name="goodsType">
        /// 招标，代理费：201
        /// 技术标文档费与技术标服务费一起支付：202
        /// 商务标文档费与商务标服务费一起支付：203
        /// 财务标文档费与商务标服务费一起支付：206
        /// 电招，文档费：204 
        /// 电招，服务费：205
        /// 平台使用服务费：207
        /// 其他采购项目，单独的附件文档费用支付：208 
        /// 其他采购项目，代理服务费：210
        /// CA年费:211
        /// </param>
        /// <param name="orderNo">订单编号</param>
        /// <param name="messageInfo">消息参数</param>
        /// <returns>成功返回true</returns>
        bool CancelOrder(string goodsType, string orderNo, ref MessageInfo messageInfo);

        /// <summary>
        /// 获得订单列表
        /// </summary>
        /// <param name="orderNo">订单编号</param>
        /// <param name="tenderNo">标段编号</param>
        /// <param name="tenderName">标段名称</param>
        /// <param name="orderType">订单状态</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="goodsType">
        /// 默认 ：电招
        /// 2：文档
        /// </param>
        /// <param name="keyWords">关键字</param>
        /// <param name="pageInfo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        List<OrderInfo> GetOrderList(string orderNo, string tenderNo, string tenderName, string orderType, string goodsType, string startTime, string endTime, string keyWords, ref PageInfo pageInfo, ref MessageInfo messageInfo);

        /// <summary>
        /// 订单详细信息
        /// </summary>
        /// <param name="goodsType">
        /// 招标，代理费：201
        /// 技术标文档费与技术标服务费一起支付：202
        /// 商务标文档费与商务标服务费一起支付：203
        /// 财务标文档费与商务标服务费一起支付：206
        /// 电招，文档费：204 
        /// 电招，服务费：205
        /// 平台使用服务费：207
        /// 其他采购项目，单独的附件文档费用支付：208 
        /// 其他采购项目，代理服务费：210
        /// </param>
        /// <param name="orderNo">订单编号</param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        OrderDetail GetOrderDetail(string goodsType, string orderNo, ref MessageInfo messageInfo);
    }
}
