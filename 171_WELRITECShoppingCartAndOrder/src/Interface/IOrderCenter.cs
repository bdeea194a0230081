/*
 * Defines order operations: creating and paying an order for tender stages, cancelling an order, a
 * paged list filtered by order, tender, type, time and keywords, and a detail lookup. PageInfo and
 * MessageInfo are passed by ref so that implementers can write them back.
 */
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.ShoppingCarAndOrderService.Model;
using WELRITEC.InvoiceService;
using System.Collections.Generic;


namespace WELRITEC.ShoppingCartAndOrder.Interface
{
    public interface IOrderCenter
    {
        void CreateOrderAndPay(string tenderNoNumber, string tenderId, string stageIds, string saleMethod, string goodsType);
        bool CancelOrder(string goodsType, string orderNo, ref MessageInfo messageInfo);
        List<OrderInfo> GetOrderList(string orderNo, string tenderNo, string tenderName, string orderType,
                                    string goodsType, string startTime, string endTime, string keyWords, ref PageInfo pageInfo, ref MessageInfo messageInfo);
        OrderDetail GetOrderDetail(string goodsType, string orderNo, ref MessageInfo messageInfo);
    }
}
