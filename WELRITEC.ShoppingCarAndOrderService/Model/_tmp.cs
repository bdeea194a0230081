namespace WELRITEC.ShoppingCarAndOrderService.Model { public class OrderInfo{} public class OrderDetail{} public class PayModeInfo{} }
