/*
 * Holds shared constants for the form library: order and payment status codes, display strings for
 * cart and payment buttons, and enums for button text and checkbox state. It also lazily creates
 * one language helper, which localizes the price unit, and reads the configured language from the
 * system settings each time that property is used.
 */
using WELRITEC.Internationalized;
using System;

namespace WELRITEC.FormBase.Common
{
    public class FormBaseConsts
    {
        public static bool HasLoading { get; set; }

        /// <summary>
        ///  未支付状态
        /// </summary>
        public static string NotPay { get { return "00"; } }

        /// <summary>
        /// 未生成订单状态
        /// </summary>
        public static string CartNotOrder { get { return "01"; } }

        /// <summary>
        /// 已生成订单未支付状态
        /// </summary>
        public static string OrderNotPay { get { return "02"; } }

        /// <summary>
        /// 支付成功状态
        /// </summary>
        public static string PaySuccess { get { return "03"; } }

        /// <summary>
        /// 购物车加入标签
        /// </summary>
        public static string AddCart { get { return "加入购物车"; } }

        #region 按钮显示字段

        /// <summary>
        /// None is the first member and so has value 0, which is also the default for an
        /// uninitialized ButtonText.
        /// </summary>
        public enum ButtonText
        {
            None,
            AddCart,
            ToPay,
            ToPayBidServiceFee,
            Choose
        }
        #endregion

        /// <summary>
        /// Any non-empty unit is returned unchanged, so "USD" gives "USD". Null or "" falls back to
        /// the helper's "yuan" entry, with the literal yuan character passed as the second
        /// argument.
        /// </summary>
        internal static string PriceUnitStr(string bidPriceUnit)
        {
            if (!String.IsNullOrEmpty(bidPriceUnit))
                return bidPriceUnit;
            else
                return GetLangHelperInstance().GetValueByKey("yuan", "元");
        }

        /// <summary>
        /// The first call creates the helper for the "WELRITEC.FormBase" name, and later calls
        /// return that same instance.
        /// </summary>
        public static LangHelper GetLangHelperInstance()
        {
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.FormBase");
            return langHelper;
        }

        /// <summary>
        /// 去支付
        /// </summary>
        public static string ToPay { get { return "去支付"; } }

        /// <summary>
        /// 免费
        /// </summary>
        public static string FreeStr { get { return "免费"; } }

        /// <summary>
        /// 已添加购物车
        /// </summary>
        public static string AddStr { get { return "已加入购物车"; } }

        /// <summary>
        /// 已生成订单
        /// </summary>
        public static string OrderStr { get { return "已生成订单"; } }

        /// <summary>
        /// 已购买
        /// </summary>
        public static string BuyStr { get { return "已购买"; } }

        /// <summary>
        /// Stays null until GetLangHelperInstance first runs.
        /// </summary>
        private static LangHelper langHelper = null;

        /// <summary>
        /// 操作列表中，checkbox的值
        /// </summary>
        public enum OperTypes
        {
            /// <summary>
            /// The values are explicit and not consecutive, so stored or compared values are 1, 2
            /// and 4 rather than positions in the enum.
            /// </summary>
            CheckBoxChecked = 1,
            CheckBoxUnchecked = 2,
            NullCheck = 4
        }

		/// <summary>
		/// Queries the system config manager on every read instead of caching the result.
		/// </summary>
		public static string language {
			get { //Local Language
				return WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetLanguage();
			}
		}
    }
}
