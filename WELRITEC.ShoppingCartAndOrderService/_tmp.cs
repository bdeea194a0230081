namespace WELRITEC.ShoppingCartAndOrderService { public class ShoppingCartGoods{} }
