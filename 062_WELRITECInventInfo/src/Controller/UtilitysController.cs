/*
 * A lazily created singleton with paging and number-formatting helpers. Pages hold 10 items each.
 * GetPage turns a total into a page count and a remainder, and GetDigiGroup labels each group of
 * ten. GetRemainder gives the remainder for a total passed as a string. ToUpper renders a number
 * in Chinese numerals and returns an empty string on any failure.
 */
using System;
using WELRITEC.CommonMessage;
using Comm.Library.Log;

namespace WELRITEC.InventInfo.Controller
{
    internal class UtilitysController
    {

        #region 单例声明

        private static readonly object _obj = new object();

        private static UtilitysController instance = null;

        public static UtilitysController Instance
        {
            get
            {

                // The lock is taken only while the field is null, and a new instance is assigned
                // inside it.
                if (UtilitysController.instance == null)
                {
                    lock (UtilitysController._obj)
                    {
                        UtilitysController.instance = new UtilitysController();
                    }
                }
                return UtilitysController.instance;
            }
        }

        #endregion

        /// <summary>
        /// 私有构造方法
        /// </summary>
        private UtilitysController()
        {

        }


        /// <summary>
        /// 获取分页页数
        /// </summary>
        /// <param name="pageTotal">分页总数</param>
        /// <returns></returns>
        internal int GetPage(int pageTotal, ref int remainder)
        {
            int page = 0;

            try
            {
                // The remainder goes back through ref. With 23, the remainder is 3 and 3 pages
                // result; with 20, the remainder is 0 and 2 pages; with 0, there are 0 pages.
                remainder = pageTotal % 10;

                if (remainder != 0)
                {
                    page = pageTotal / 10 + 1;
                }
                else
                {
                    page = pageTotal / 10;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("邀请-获取分页页数失败", ex);
            }

            return page;
        }

        /// <summary>
        /// 获取分页数字名称
        /// </summary>
        /// <param name="i">分页排序</param>
        /// <param name="last">是否最后一个</param>
        /// <param name="remainder">余数</param>
        /// <returns></returns>
        internal string GetDigiGroup(int i, bool last, int remainder)
        {
            if (!last)
            {
                if (i == 1)
                {
                    // The first group is special-cased to start at 1 rather than 0.
                    return "1 - 9";
                }
                else
                {
                    // The label is (i-1) followed by a literal "0", so i=2 gives "10 - 19" and i=3
                    // gives "20 - 29".
                    return ((i - 1)).ToString() + "0 - " + (i * 10 - 1).ToString();
                }
            }
            else
            {
                // The last group ends at the remainder. For example, i=3 with remainder 4 gives
                // "20 - 24". With remainder 0 the group is full and it gives "20 - 30".
                return ((i - 1)).ToString() + "0 - " + ((i - 1) * 10 + (remainder == 0 ? 10 : remainder)).ToString();
            }
        }

        /// <summary>
        /// 获取余数
        /// </summary>
        /// <param name="pageTotal"></param>
        /// <returns></returns>
        internal int GetRemainder(string pageTotal)
        {
            // A null string converts to 0. Non-numeric text throws FormatException, which is not
            // caught here.
            return Convert.ToInt32(pageTotal) % 10;
        }


        public string ToUpper(object value)
        {
            string result;
            try
            {
                // A custom numeric format puts marker letters between the digits. The regex then
                // drops leading non-significant characters and collapses runs of zeros.
                string chineseStr = double.Parse(value.ToString()).ToString("#L#E#D#C#K#E#D#C#J#E#D#C#I#E#D#C#H#E#D#C#G#E#D#C#F#E#D#C#.0B0A");
                string chineseStr0 = System.Text.RegularExpressions.Regex.Replace(chineseStr, "((?<=-|^)[^1-9]*)|((?'z'0)[0A-E]*((?=[1-9])|(?'-z'(?=[F-L.]|$))))|((?'b'[F-L])(?'z'0)[0A-L]*((?=[1-9])|(?'-z'(?=[.]|$))))", "${b}${z}");
                chineseStr = System.Text.RegularExpressions.Regex.Replace(chineseStr0, ".", delegate(System.Text.RegularExpressions.Match m)
                {
                    // Each remaining character is swapped for the lookup-string character at its
                    // char code minus 45.
                    return "负点空〇一二三四五六七八九空空空空空空空分角十百千万亿兆京垓秭穰"[m.Value[0] - 45].ToString();
                });
                // A trailing 点 means there is no fractional part, so every 点 is removed. Otherwise
                // every 角 and 分 is removed.
                if (chineseStr.Substring(chineseStr.Length - 1, 1) == "点")
                {
                    chineseStr = chineseStr.Replace("点", "");

                    result = chineseStr;
                }
                else
                {
                    chineseStr = chineseStr.Replace("角", "").Replace("分", "");

                    result = chineseStr;
                }

                return result;
            }
            catch (Exception ex)
            {
                // A null value or non-numeric text is logged here, and an empty string is
                // returned.
                LogHelper.WriteLog("邀请函-查看邀请情况-转换大写失败",ex);
            }

            return string.Empty;
        }
    }
}
