/*
 * Exposes order operations to host applications. CreateOrderAndPay opens the shared main window on
 * its payment form, while the cancel, list and detail calls pass straight through to the
 * controller from ShoppingCartController.GetMainController(). After CreateOrderAndPay has run,
 * each CallbackRefData raised by the main window is relayed to CallbackMessage subscribers.
 */
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.ShoppingCarAndOrderService.Model;
using System;
using System.Collections.Generic;

namespace WELRITEC.ShoppingCartAndOrder.Interface
{
    /// <summary>
    /// 订单中心
    /// </summary>
    public class OrderCenter : IOrderCenter
    {
        private static readonly object _obj = new object();
        private static OrderCenter instance = null;
        /// <summary>
        /// 单例
        /// </summary>
        public static OrderCenter Instance
        {
            get
            {
                // The object is built on a read of Instance that finds the field null, and that
                // same object is returned on later reads.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new OrderCenter();
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// 信息反馈给应用程序。
        /// </summary>
        public delegate void CallbackMessageHandle();

        /// <summary>
        /// 信息反馈给应用程序。
        /// </summary>
        public event CallbackMessageHandle CallbackMessage;

        /// <summary>
        /// 创建订单 。
        /// </summary>
        /// <param name="tenderNoNumber">业务编码：待如发改委来存放从发改委抽取来的标的编码。如果平台自己的标包，就置为空</param>
        /// <param name="stageIds">阶段id串，以','分隔，'tenderId'+'stageId'</param>
        /// <param name="saleMethod">售卖方式。销售方式 00按标包成交 01按阶段成交</param>
        /// <param name="goodsType">商品类型。00购买标书 01 采购页面 02 应用市场（该商品是服务商的商品，商品中包含采购y应用）04：质疑 05:年会员</param>
        public void CreateOrderAndPay(string tenderNoNumber, string tenderId, string stageIds, string saleMethod, string goodsType)
        {
            try
            {
                // The business number is stored on the shared Consts object, where it stays until
                // the next call overwrites it.
                Consts.Instance._tenderNoNumber = tenderNoNumber;
                FrmMain.Instance.Init(tenderNoNumber);
                // Removing the handler before adding it keeps one subscription however many times
                // this method runs, so CallbackMessage fires once per refresh.
                FrmMain.Instance.CallbackRefData -= FrmMain_CallbackRefData;
                FrmMain.Instance.CallbackRefData += FrmMain_CallbackRefData;
                FrmMain.Instance.Show();
                // Only one identifier is passed on. With saleMethod "01" the stage list is cleared
                // and tenderId kept, and any other value, including null or empty, clears
                // tenderId. Example: saleMethod "01", tenderId "T1", stageIds "S1" loads the pay
                // form with ("T1", "").
                if (!string.IsNullOrEmpty(saleMethod) && saleMethod == "01")
                {
                    stageIds = "";
                }
                else
                {
                    tenderId = "";
                }
                FrmMain.Instance.LoadFrmPayInfo(tenderId, stageIds, goodsType);
            }
            catch (Exception ex)
            {
                // Failures are logged and shown in a modal box but not rethrown, so the caller
                // gets no error from this method.
                Comm.Library.Log.LogHelper.WriteLog("订单中心——加载支付界面出错。" + ex.Message, ex);
                FrmMessageBox.FrmMessage.ShowModal("加载支付界面！" + ex.Message);
            }
        }
        private void FrmMain_CallbackRefData()
        {
            // Does nothing when no one has subscribed to CallbackMessage.
            CallbackMessage?.Invoke();
        }

        /// <summary>
        /// 取消订单
        /// </summary>
        /// <param name="goodsType">订单类型：允许为空。00购买标书 01 采购页面 02 应用市场 04：质疑 05：年会员</param>
        /// <param name="orderNo">订单号</param>
        public bool CancelOrder(string goodsType, string orderNo, ref MessageInfo messageInfo)
        {
            bool flag = ShoppingCartController.GetMainController().CancelPayOrder(goodsType, orderNo,ref messageInfo);
            return flag;
        }

        /// <summary>
        /// 订单查询
        /// </summary>
        /// <param name="orderType">订单类型:00 普通 01 普通强制反采购 02 集中（公共资源平台）</param>
        /// <param name="keyWords">全部：1；待支付：,2；已支付：3；（全部传1即可，去掉状态查询对应状态单据或者扩展状态查询）</param>
        public List<OrderInfo> GetOrderList(string orderNo, string tenderNo, string tenderName, string orderType, string goodsType, string startTime, string endTime,
                              string keyWords, ref PageInfo pageInfo, ref MessageInfo messageInfo)
        {
            // The filters are forwarded unchanged. Page and message info go by reference so the
            // controller can fill them, and the last controller argument is always null here.
            return ShoppingCartController.GetMainController().GetOrderList(orderNo, tenderNo, tenderName, orderType, goodsType, startTime, endTime, keyWords, ref pageInfo, ref messageInfo, null);
        }

        /// <summary>
        /// 根据订单号查询订单详情
        /// </summary>
        /// <param name="goodsType">订单类型。允许为空。允许为空。商品类型。00购买标书 01 采购页面 02 应用市场（该商品是服务商的商品，商品中包含采购y应用）04：质疑 05:年会员</param>
        /// <param name="orderNo">订单号</param>
        public OrderDetail GetOrderDetail(string goodsType, string orderNo, ref MessageInfo messageInfo)
        {
            return ShoppingCartController.GetMainController().GetOrderDetail(goodsType, orderNo, ref messageInfo);
        }
    }
}
