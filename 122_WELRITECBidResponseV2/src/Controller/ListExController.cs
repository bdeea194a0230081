/*
 * Extension that turns a chapter list into text, one line per chapter with its zero-based index,
 * Name and Title; a null or empty list yields an empty string.
 */
using WELRITEC.ProjectService.Model;
using WELRITEC.BidResponseV2.Model;
using System;
using System.Collections.Generic;

namespace WELRITEC.BidResponseV2.Controller
{
    public static class ListExController
    {
        public static string ToStrings(this List<Chapter> chapters)
        {
            string chaptersStr = "";
            if (chapters != null && chapters.Count > 0)
            {
                for (int i = 0; i < chapters.Count; i++)
                {
                    chaptersStr += i.ToString() + "名称：" + chapters[i].Name + "Title：" + chapters[i].Title + Environment.NewLine;
                }
            }
            return chaptersStr;
        }
    }
}
