/*
 * Adds an extension method that turns a chapter list into text, one line per chapter.
 */
using System;
using System.Collections.Generic;

namespace WELRITEC.BidResponseV2.Controller
{
    /// <summary>
    /// 对List类的功能扩展
    /// </summary>
    public static class ListExController
    {
        /// <summary>
        /// 把chapters转化为字符串
        /// </summary>
        /// <param name="chapters"></param>
        /// <returns></returns>
        public static string ToStrings(this List<WELRITEC.ProjectService.Model.Chapter> chapters)
        {
            string str = "";
            if (chapters != null && chapters.Count > 0)
            {
                for (int i = 0; i < chapters.Count; i++)
                {
                    // Each line is the zero-based index, then 名称： and the name, then Title： and
                    // the title, with no spaces, for example 0名称：ATitle：B. Null or empty input
                    // gives an empty string.
                    str += i.ToString() + "名称：" + chapters[i].Name + "Title：" + chapters[i].Title + Environment.NewLine;
                }
            }
            return str;
        }
    }
}
