/*
 * Adds tender packages to the shopping cart by calling the remote cart service's
 * addShoppingCartByPack method. AddToCart builds an '&'-separated key=value string from its
 * arguments and the logged-in account. FormatParametersToJson turns that string into a
 * "json:"-prefixed JSON object. The shared commonServiceNormal proxy then sends it, and the
 * outcome is handed to the caller's callback.
 */
namespace WELRITEC.ShoppingCartAndOrderV2.Controller
{
    using WELRITEC.CommonMessage;
    using WELRITEC.CommonService;
    using WELRITEC.Membership;
    using WELRITEC.ServiceProxy;
    using WELRITEC.ShoppingCartAndOrderService;
    using Interface;
    using System;
    using System.Text;

    public partial class CartController : ICart
    {
        private ICommonServiceNormal commonServiceNormal = ServiceProxyFactory.Create();

        public bool AddToCart(string tenderNoNumber, string packInfoListVo, ShoppingCartGoods shoppingCartGoods)
        {
            return true;
        }

        /// <summary>
        /// Returns true whatever the service answers. The real success flag and the filled
        /// MessageInfo reach the caller only through callBack, and are dropped when callBack is
        /// null.
        /// </summary>
        public bool AddToCart(string tenderNoNumber, string packInfoListVo, string goodsType, Action<bool, MessageInfo> callBack)
        {
            MessageInfo messageInfo = new MessageInfo();
            string tags = "";
            string requestUrl = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetShoppingCarUrl(), "addShoppingCartByPack");
            // Login name and access token both come from the current Membership login account.
            // Each key must be free of '&' and '=' to survive the split in FormatParametersToJson.
            string theParameter = string.Format("&tenderNoNumber={0}&packInfoListVo={1}&userName={2}&accessToken={3}&goodsType={4}", new object[] { tenderNoNumber, packInfoListVo, Membership.GetIMemberShip().LoginAccount.LoginAccount, Membership.GetIMemberShip().LoginAccount.AccessToken, goodsType });
            theParameter = this.FormatParametersToJson(theParameter);
            bool flag = this.commonServiceNormal.GetResult(requestUrl, theParameter, out tags, ref messageInfo);
            if (callBack != null)
            {
                callBack(flag, messageInfo);
            }
            return true;
        }

        /// <summary>
        /// Splits on '&amp;' and, for each piece with an '=', writes "name": value. For example
        /// "&amp;a=1&amp;b=[2]" gives json:{"a":"1","b":[2]}. The empty first piece has no '=' and
        /// is skipped.
        /// </summary>
        public string FormatParametersToJson(string parameterString)
        {
            // Null or empty input yields "" without the "json:" prefix.
            if (string.IsNullOrEmpty(parameterString))
            {
                return "";
            }
            StringBuilder builder = new StringBuilder();
            builder.Append("{");
            string[] strArray = parameterString.Split(new char[] { '&' });
            for (int i = 0; i < strArray.Length; i++)
            {
                string str = strArray[i];
                // Splitting at the first '=' keeps any further '=' characters inside the value.
                int index = str.IndexOf('=');
                if (index != -1)
                {
                    builder.Append("\"");
                    string name = str.Substring(0, index);
                    string value = str.Substring(index + 1, (str.Length - index) - 1);
                    builder.Append(name);
                    builder.Append("\":");
                    // Values starting with '[' are treated as JSON arrays and written unquoted.
                    // Every other value, including an empty one, is quoted, so "k=" becomes
                    // "k":"".
                    if ((value != "") && (value != null))
                    {
                        if (value[0].ToString() != "[")
                        {
                            builder.Append("\"");
                        }
                    }
                    else
                    {
                        builder.Append("\"");
                    }
                    // Array-like values are copied verbatim; all others pass through
                    // EscapeJsonText so quotes and control characters stay valid inside the
                    // string.
                    builder.Append(((value != "") && (value != null)) && (value[0].ToString() == "[") ? value : EscapeJsonText(value));
                    if ((value != "") && (value != null))
                    {
                        if (value[0].ToString() != "[")
                        {
                            builder.Append("\"");
                        }
                    }
                    else
                    {
                        builder.Append("\"");
                    }
                    if (i < (strArray.Length - 1))
                    {
                        builder.Append(",");
                    }
                }
            }
            builder.Append("}");
            return ("json:" + builder.ToString());
        }

        /// <summary>
        /// JsonConvert.ToString returns a quoted JSON string literal. Stripping its first and last
        /// characters leaves only the escaped body, e.g. a"b becomes a\"b. Null is treated as
        /// empty.
        /// </summary>
        private static string EscapeJsonText(string value)
        {
            string quoted = Newtonsoft.Json.JsonConvert.ToString(value ?? "");
            return quoted.Substring(1, quoted.Length - 2);
        }
    }
}
