/*
 * Singleton entry point for orders: it opens the main form's payment view and relays the form's
 * refresh callback through CallbackMessage, and hands order listing, detail and cancellation to
 * the main ShoppingCartController, with result details returned through ref MessageInfo.
 */
using WELRITEC.CommonMessage;
using WELRITEC.FrmMessageBox;
using WELRITEC.ShoppingCartAndOrder.Controller;
using System;
using System.Collections.Generic;
using Comm.Library.Log;

namespace WELRITEC.ShoppingCartAndOrder.Interface
{
    public class OrderCenter : IOrderCenter
    {
        private static readonly object _obj = new object();
        private static OrderCenter instance = null;

        /// <summary>
        /// Creates the instance on first access; later reads return the same object.
        /// </summary>
        public static OrderCenter Instance
        {
            get
            {
                if (OrderCenter.instance == null)
                {
                    lock (OrderCenter._obj)
                    {
                        OrderCenter.instance = new OrderCenter();
                    }
                }
                return OrderCenter.instance;
            }
        }
        /// <summary>
        /// Takes no arguments, so subscribers to CallbackMessage learn only that a refresh
        /// happened.
        /// </summary>
        public delegate void CallbackMessageHandle();
        //声明事件
        public event CallbackMessageHandle CallbackMessage;
        /// <summary>
        /// 加载支付界面
        /// </summary>
        /// <param name="tenderNoNumber">编号</param>
        /// <param name="tenderId">标段编号</param>
        /// <param name="stageIds">阶段编号</param>
        /// <param name="saleMethod">发售方式</param>
        /// <param name="goodsType">商品类型</param>
        public void CreateOrderAndPay(string tenderNoNumber, string tenderId, string stageIds, string saleMethod, string goodsType)
        {
            // Any exception during setup is logged and shown in a modal message instead of
            // reaching the caller.
            try
            {
                //保存编号，支付成功后刷新时用
                Consts.Instance._tenderNoNumber = tenderNoNumber;
                // Init gets the same number stored in Consts and runs before the form is shown or
                // its payment view loaded.
                FrmMain.Instance.Init(tenderNoNumber);
                //注册回调事件
                FrmMain.Instance.CallbackRefData -= FrmMain_CallbackRefData;
                // Removing before adding keeps a single subscription however often this method
                // runs, so CallbackMessage fires once per form callback.
                FrmMain.Instance.CallbackRefData += FrmMain_CallbackRefData;
                //加载界面
                FrmMain.Instance.Show();

                // saleMethod "01" keeps tenderId and clears stageIds; any other value, including
                // null or empty, keeps stageIds and clears tenderId.
                if (!string.IsNullOrEmpty(saleMethod) && saleMethod == "01")
                {
                    stageIds = "";
                }
                else
                {
                    tenderId = "";
                }
                // Loads the payment view with an empty account id and false as the last flag, then
                // marks the shopping cart for refresh in the controller.
                FrmMain.Instance.LoadFrmPayInfo(tenderId, stageIds, goodsType, "", false);
                ShoppingCartController.GetMainController().IsNeedRefreshShoppingCar = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("订单中心——加载支付界面出错。" + ex.Message, ex);
                FrmMessage.ShowModal("加载支付界面！" + ex.Message);
            }
        }

        /// <summary>
        /// 当发生变化时，执行方法
        /// </summary>
        private void FrmMain_CallbackRefData()
        {
            // With no subscribers the callback is dropped.
            CallbackMessage?.Invoke();
        }

        /// <summary>
        /// 取消订单
        /// </summary>
        /// <param name="orderNo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public bool CancelOrder(string goodsType, string orderNo, ref MessageInfo messageInfo)
        {
            // Returns the controller's result unchanged; failure details come back through
            // messageInfo.
            bool isOk = ShoppingCartController.GetMainController().CancelPayOrder(goodsType, orderNo,ref messageInfo);
            return isOk;
        }

        /// <summary>
        /// 获取订单列表
        /// </summary>
        /// <param name="orderNo"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderName"></param>
        /// <param name="orderType"></param>
        /// <param name="goodsType"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="keyWords"></param>
        /// <param name="pageInfo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public List<ShoppingCarAndOrderService.Model.OrderInfo> GetOrderList(string orderNo, string tenderNo, string tenderName, string orderType, string goodsType, string startTime, string endTime, string keyWords, ref BaseModel.PageInfo pageInfo, ref MessageInfo messageInfo)
        {
            // pageInfo goes by reference so paging data set by the controller reaches the caller.
            return ShoppingCartController.GetMainController().GetOrderList(orderNo, tenderNo, tenderName, orderType, goodsType, startTime, endTime, keyWords, ref pageInfo, ref messageInfo);
        }

        /// <summary>
        /// 订单详情
        /// </summary>
        /// <param name="orderNo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public ShoppingCarAndOrderService.Model.OrderDetail GetOrderDetail(string goodsType, string orderNo, ref MessageInfo messageInfo)
        {
            // Pass-through to the controller for the given goods type and order number.
            return ShoppingCartController.GetMainController().GetOrderDetail(goodsType, orderNo, ref messageInfo);
        }
   
    }
}
