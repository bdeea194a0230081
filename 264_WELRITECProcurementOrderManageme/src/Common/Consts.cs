/*
 * Holds process-wide static values shared by the procurement order module: the plugin host, the
 * current membership, a lazily created language helper, a title width with a fallback, and a few
 * settable properties. A second static class defines the purchase unit enumeration, whose members
 * each carry a DescriptionAttribute label. It also defines the FetchDescription extension method,
 * which reads that label by reflection and falls back to the member name. Host,
 * tenderProjectPacks, DicTimeType and TimeUnit are auto-properties with no initializer, so they
 * are null until some caller assigns them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.Internationalized;
using WELRITEC.Membership;
using WELRITEC.AppFrame;
using WELRITEC.ProjectManager.NonTender.Models;
using System.ComponentModel;
using System.Reflection;
using WELRITEC.BaseLibrary;

namespace WELRITEC.ProcurementOrderManagement.Common
{
    /// <summary>
    /// 常量
    /// </summary>
    class Consts
    {

        /// <summary>
        /// 是否被确认了
        /// </summary>
        public enum OperTypes
        {
            /// <summary>
            /// 确认
            /// </summary>
            Confirm = 1,
        }
        /// <summary>
        /// 通用状态
        /// </summary>
        public enum PhaseState
        {
            /// <summary>
            /// 进行中
            /// </summary>
            OnGoing = 0,
            /// <summary>
            /// 暂停
            /// </summary>
            Suspend = 1,
            /// <summary>
            /// 停止
            /// </summary>
            End = 2,
        }

        /// <summary>
        /// A public static field that is not readonly, so any code in the process can reassign it,
        /// and every reader sees the latest value.
        /// </summary>
        public static string OrderTermsFile = "procurement_order_terms_file_template_base";

        /// <summary>
        /// 宿主程序
        /// </summary>
        public static ISmartPluginContainer Host { get; set; }

        /// <summary>
        /// Cached LangHelper. It is null until the first call to GetLangHelperInstance and is
        /// reused after that.
        /// </summary>
        private static LangHelper langHelper = null;
        /// <summary>
        /// 当前用户
        /// </summary>
        public static IMemberShip MeberShip
        {
            get
            {
                // Nothing is stored here: each read calls GetIMemberShip again, so a check such as
                // MeberShip != null followed by MeberShip.LoginAccount makes two separate calls.
                return WELRITEC.Membership.Membership.GetIMemberShip();
            }
        }

        /// <summary>
        /// 去确认
        /// </summary>
        public static string ConfirmStr
        {
            // The getter returns the same literal on every read.
            get { return "去确认"; }
            // Values assigned through the internal setter are discarded, so ConfirmStr never
            // changes.
            internal set { }
        }
        /// <summary>
        /// 获取语言
        /// </summary>
        /// <returns></returns>
        public static LangHelper GetLangHelperInstance()
        {
            string langtype = SettingConfig.SystemConfigManager().GetLanguage();
            // The helper is created on the first call with a fixed resource name and returned
            // unchanged on every later call.
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.BiddingInfo");
            return langHelper;
        }

        /// <summary>
        /// 标题的长度
        /// </summary>
        private static int biddingInfoTitleDefaultWidth = 243;

        /// <summary>
        /// 标题的长度
        /// </summary>
        public static int BiddingInfoTitleDefaultWidth
        {
            get
            {
                // A stored value of zero or less falls back to 243. For example, after setting -5
                // the getter returns 243, while after setting 300 it returns 300.
                return biddingInfoTitleDefaultWidth > 0 ? biddingInfoTitleDefaultWidth : 243;
            }
            set
            {
                // Any int is stored without a check, including zero and negatives; only the
                // getter's fallback keeps reads positive.
                biddingInfoTitleDefaultWidth = value;
            }
        }

        /// <summary>
        /// Shared project pack state for the module, held in a static property so every screen
        /// reads the same object.
        /// </summary>
        public static NonTenderTenderProjectPacks tenderProjectPacks { get; set; }

        /// <summary>
        /// A string-to-string map that is null until a caller assigns a dictionary, so readers have
        /// to handle the null case.
        /// </summary>
        public static Dictionary<string, string> DicTimeType { get; set; }

        /// <summary>
        /// Static string with no default value; it is null until assigned.
        /// </summary>
        public static string TimeUnit { get; set; }
    }

    /// <summary>
    /// 单位
    /// </summary>
    public static class Units
    {
        /// <summary>
        /// Members are numbered 1 through 88 with no gaps and no zero member. As a result,
        /// default(PurchaseUnitEnum) matches no name and FetchDescription returns "0" for it.
        /// </summary>
        public enum PurchaseUnitEnum
        {
            /// <summary>
            /// Member names carry only a number; the text shown to users is the Description string.
            /// Renumbering a member therefore changes which label a stored number maps to.
            /// </summary>
            [Description("个")]
            PurchaseUnit1 = 1,
            [Description("件")]
            PurchaseUnit2 = 2,
            [Description("套")]
            PurchaseUnit3 = 3,
            [Description("千克")]
            PurchaseUnit4 = 4,
            [Description("块")]
            PurchaseUnit5 = 5,
            [Description("根")]
            PurchaseUnit6 = 6,
            [Description("付")]
            PurchaseUnit7 = 7,
            [Description("只")]
            PurchaseUnit8 = 8,
            [Description("支")]
            PurchaseUnit9 = 9,
            [Description("台")]
            PurchaseUnit10 = 10,
            [Description("把")]
            PurchaseUnit11 = 11,
            [Description("袋")]
            PurchaseUnit12 = 12,
            [Description("盒")]
            PurchaseUnit13 = 13,
            [Description("片")]
            PurchaseUnit14 = 14,
            [Description("圈")]
            PurchaseUnit15 = 15,
            [Description("米")]
            PurchaseUnit16 = 16,
            [Description("张")]
            PurchaseUnit17 = 17,
            [Description("顶")]
            PurchaseUnit18 = 18,
            [Description("双")]
            PurchaseUnit19 = 19,
            [Description("对")]
            PurchaseUnit20 = 20,
            [Description("组")]
            PurchaseUnit21 = 21,
            [Description("罐")]
            PurchaseUnit22 = 22,
            [Description("桶")]
            PurchaseUnit23 = 23,
            [Description("瓶")]
            PurchaseUnit24 = 24,
            [Description("条")]
            PurchaseUnit25 = 25,
            [Description("节")]
            PurchaseUnit26 = 26,
            [Description("卷")]
            PurchaseUnit27 = 27,
            [Description("包")]
            PurchaseUnit28 = 28,
            [Description("担")]
            PurchaseUnit29 = 29,
            [Description("本")]
            PurchaseUnit30 = 30,
            [Description("箱")]
            PurchaseUnit31 = 31,
            [Description("部")]
            PurchaseUnit32 = 32,
            [Description("壶")]
            PurchaseUnit33 = 33,
            [Description("环")]
            PurchaseUnit34 = 34,
            [Description("辆")]
            PurchaseUnit35 = 35,
            [Description("面")]
            PurchaseUnit36 = 36,
            [Description("排")]
            PurchaseUnit37 = 37,
            [Description("盘")]
            PurchaseUnit38 = 38,
            [Description("屏")]
            PurchaseUnit39 = 39,
            [Description("升")]
            PurchaseUnit40 = 40,
            [Description("听")]
            PurchaseUnit41 = 41,
            [Description("筒")]
            PurchaseUnit42 = 42,
            [Description("英寸")]
            PurchaseUnit43 = 43,
            [Description("克")]
            PurchaseUnit44 = 44,
            [Description("吨")]
            PurchaseUnit45 = 45,
            [Description("床")]
            PurchaseUnit46 = 46,
            [Description("方")]
            PurchaseUnit47 = 47,
            [Description("扎")]
            PurchaseUnit48 = 48,
            [Description("盏")]
            PurchaseUnit49 = 49,
            [Description("柱")]
            PurchaseUnit50 = 50,
            [Description("捆")]
            PurchaseUnit51 = 51,
            [Description("粒")]
            PurchaseUnit52 = 52,
            [Description("带")]
            PurchaseUnit53 = 53,
            [Description("毫克")]
            PurchaseUnit54 = 54,
            [Description("毫米")]
            PurchaseUnit55 = 55,
            [Description("毫升")]
            PurchaseUnit56 = 56,
            [Description("厘米")]
            PurchaseUnit57 = 57,
            [Description("厘升")]
            PurchaseUnit58 = 58,
            [Description("千米")]
            PurchaseUnit59 = 59,
            [Description("平方厘米")]
            PurchaseUnit60 = 60,
            [Description("平方米")]
            PurchaseUnit61 = 61,
            [Description("平方千米")]
            PurchaseUnit62 = 62,
            [Description("千摩尔")]
            PurchaseUnit63 = 63,
            [Description("兆焦耳")]
            PurchaseUnit64 = 64,
            [Description("立方分米")]
            PurchaseUnit65 = 65,
            [Description("立方毫米")]
            PurchaseUnit66 = 66,
            [Description("立方厘米")]
            PurchaseUnit67 = 67,
            [Description("立方米")]
            PurchaseUnit68 = 68,
            [Description("分米")]
            PurchaseUnit69 = 69,
            [Description("架")]
            PurchaseUnit70 = 70,
            [Description("扇")]
            PurchaseUnit71 = 71,
            [Description("棵")]
            PurchaseUnit72 = 72,
            [Description("百件")]
            PurchaseUnit73 = 73,
            [Description("标立米")]
            PurchaseUnit74 = 74,
            [Description("千标立米")]
            PurchaseUnit75 = 75,
            [Description("樘")]
            PurchaseUnit76 = 76,
            [Description("亿千瓦时")]
            PurchaseUnit77 = 77,
            [Description("元")]
            PurchaseUnit78 = 78,
            [Description("次")]
            PurchaseUnit79 = 79,
            [Description("场")]
            PurchaseUnit80 = 80,
            [Description("期")]
            PurchaseUnit81 = 81,
            [Description("批")]
            PurchaseUnit82 = 82,
            [Description("项")]
            PurchaseUnit83 = 83,
            [Description("台班")]
            PurchaseUnit84 = 84,
            [Description("年")]
            PurchaseUnit85 = 85,
            [Description("月")]
            PurchaseUnit86 = 86,
            [Description("日")]
            PurchaseUnit87 = 87,
            [Description("副")]
            PurchaseUnit88 = 88,
        }
        /// <summary>
        /// Works as an extension on any Enum, not only PurchaseUnitEnum. It looks up the field
        /// whose name is the value's ToString, then returns that field's first DescriptionAttribute
        /// text. For example, PurchaseUnitEnum.PurchaseUnit3 yields the label from its attribute.
        /// </summary>
        public static string FetchDescription(this Enum value)
        {
            // GetType on the boxed value gives the concrete enum type, so the field lookup runs
            // against that type. Calling this on a null Enum throws here.
            Type type = value.GetType();
            // A value that matches no named member, such as (PurchaseUnitEnum)0 or a combined
            // flag, has no field of that name. GetField then returns null and the name is returned
            // instead.
            FieldInfo fieldInfo = type.GetField(value.ToString());
            if (fieldInfo == null)
                return value.ToString();
            // Only attributes declared on the field itself are read, because inherit is false.
            DescriptionAttribute[] attribs = (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
            // A member that has no DescriptionAttribute gives an empty array, so its plain name is
            // returned.
            return attribs.Length > 0 ? attribs[0].Description : value.ToString();
        }

    }
}
