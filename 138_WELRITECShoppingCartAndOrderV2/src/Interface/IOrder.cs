/*
 * Declares order operations: list by time range and page, create, cancel, and fetch details or
 * payment info by OrderInfo or order id.
 */
namespace WELRITEC.ShoppingCartAndOrderV2.Interface
{
    using WELRITEC.ShoppingCarAndOrderService.Model;
    using System;

    public interface IOrder
    {
        /// <summary>
        /// Times and paging values are all passed as strings.
        /// </summary>
        bool GetOrderList(string startTime, string endTime, string pageSize, string pageNumber, string orderType, Func<bool> func);
        bool CreateOrder(OrderInfo orderInfo, Func<bool> func);
        bool CancelOrder(OrderInfo orderInfo, Func<bool> func);
        bool GetOrderInfo(OrderInfo orderInfo, Func<OrderInfo> func);
        bool GetOrderInfo(string orderId, Func<OrderInfo> func);
        bool GetOrderPayInfo(OrderInfo orderInfo, Func<string> func);
        bool GetOrderPayInfo(string orderId, Func<string> func);
    }
}
