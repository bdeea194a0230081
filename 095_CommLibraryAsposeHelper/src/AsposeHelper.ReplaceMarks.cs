/*
 * Fills the bookmarks of a Word document, loaded with Aspose.Words, from a dictionary of
 * replacement values and saves the result to a new path. Both ReplaceMark overloads check the
 * license, load the template, attach a warning handler, add styles and optionally reset the page
 * margins. They then walk every bookmark whose name has at least three underscore-separated parts
 * and compare it with every dictionary entry. Each entry's array holds the content at index 0, a
 * type code at index 1 and "true" flags at indexes 2 and 3, which together choose whether text, a
 * page number, a table, an image, a checkbox or a group of images is written. The overload taking
 * ListIndex also sets list numbering, and any exception is logged and turned into a false result
 * without saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Aspose.Words;
using Aspose.Words.Tables;
using Aspose.Words.Drawing;
using Comm.Library.AsposeHelper.Common;
using System.Drawing;
using Comm.Library.Log;
using Comm.Library.XML;
using System.Security.Cryptography.X509Certificates;

namespace Comm.Library.AsposeHelper
{
    public static partial class AsposeHelper
    {
        #region 替换书签

        /// <summary>
        /// 替换书签中的内容
        /// </summary>
        /// <param name="dict">要替换的内容</param>
        /// <param name="filePath">原文件路径</param>
        /// <param name="destfilePath">目标文件路径</param>
        /// <param name="WaringFunc">警告事件</param>
        /// <param name="isSetMargin">是否设置页边距</param>
        /// <returns>是否成功</returns>
        public static bool ReplaceMark(Dictionary<string,string[]> dict, string filePath, string destfilePath, Action<string,int> WaringFunc,bool isSetMargin=true)
        {
            try
            {
                // The license check comes first; when it fails nothing is loaded or written and
                // the caller only gets false.
                if (!AuthorizationLicense())
                {
                    return false;
                }

                // filePath is only read as the template; destfilePath is written by the final Save
                // and also locates the filesTmp folder used for images.
                Document doc = new Document(filePath);
                // The handler wraps WaringFunc. The same instance is later passed to the table
                // insertion helpers, so document warnings and table warnings reach one callback.
                HandleDocumentWarnings alerts = new HandleDocumentWarnings(WaringFunc);
                // Assigned before AddStyle and any editing, so warnings raised by every later step
                // go through the handler.
                doc.WarningCallback = alerts;
                
                AddStyle(doc, true, 1, true);

                //插入文字或文件
                DocumentBuilder builder = new DocumentBuilder(doc);

                // Only the first section's page setup is changed; any further sections keep the
                // template's settings.
                if (isSetMargin)
                {
                    //设置页面上下左右边距
                    PageSetup pageSetup = doc.Sections[0].PageSetup;
                    pageSetup.PaperSize = PaperSize.A4;
                    // Left and right margins are fixed at 13 mm and converted to points by
                    // ConvertUtil.
                    pageSetup.LeftMargin = ConvertUtil.MillimeterToPoint(13);
                    pageSetup.RightMargin = ConvertUtil.MillimeterToPoint(13);
                    double HeaderDistance = 5;
                    // The header height text is read as millimetres for the top margin. When it
                    // does not parse, double.TryParse sets the out value to 0, so the preset 5
                    // does not survive a failed parse.
                    double.TryParse(Consts.bidfileStyle.PHeaderStyle.Height, out HeaderDistance);
                    pageSetup.TopMargin = ConvertUtil.MillimeterToPoint(HeaderDistance);
                    double FooterDistance = 5;
                    // Same rule for the bottom margin from the footer height: "8" gives 8 mm,
                    // unparsable text gives 0 mm.
                    double.TryParse(Consts.bidfileStyle.PFooterStyle.Height, out FooterDistance);
                    pageSetup.BottomMargin = ConvertUtil.MillimeterToPoint(FooterDistance);
                }


                // Each bookmark is compared with every dictionary entry, so one bookmark can
                // receive output from several entries and one entry can fill several bookmarks.
                foreach (Bookmark mark in doc.Range.Bookmarks)
                {
                    // The color is reset for each bookmark so text written for an earlier bookmark
                    // does not carry another color forward.
                    builder.Font.Color = Color.Black;
                    string[] markArr = mark.Name.Split('_');
                    // Only names with at least two underscores are handled; "t_name_1" splits into
                    // three parts and qualifies, while "t_name" is left untouched.
                    if (markArr.Length > 2)
                    {
                        //纯书签判断标识
                        mark.Text = "";
                        // key1 is the text between the first and last underscore. For "t_name_1",
                        // IndexOf gives 1 and LastIndexOf gives 6, so Substring(2, 4) is "name";
                        // for "t_a_b_1" the result is "a_b".
                        string key1 = mark.Name.Substring(mark.Name.IndexOf("_") + 1, mark.Name.LastIndexOf("_") - mark.Name.IndexOf("_") - 1);


                        foreach (var item in dict)
                        {
                            // Null arrays are skipped. Non-null arrays are read up to index 3
                            // below, so an array with fewer than four elements throws
                            // IndexOutOfRangeException, which the outer catch turns into false.
                            if (item.Value == null)
                            {
                                continue;
                            }
                            //替换页码
                            if (!string.IsNullOrEmpty(item.Value[2]) && item.Value[2].ToLower() == "true" && mark.Name == item.Key)
                            {
                                // This branch needs the whole bookmark name to equal the key, not
                                // just the middle part. The content is written at the bookmark
                                // start and continue keeps the entry out of the type-code branches
                                // below.
                                builder.MoveTo(mark.BookmarkStart);
                                builder.Font.Color = Color.Black;
                                mark.Text = "";
                                builder.Write(item.Value[0]);
                                continue;
                            }
                            //插入表格
                            if (!string.IsNullOrEmpty(item.Value[3]) && item.Value[3].ToLower() == "true" && mark.Name == item.Key)
                            {
                                // A flagged table entry's content is "path|orientation|third",
                                // with at least three parts; the path, the orientation code and
                                // the third part go to the insert helpers. Fewer than three parts
                                // throws the "type unclear" exception.
                                string[] tableValue = item.Value[0].Split(new char[] { '|' });
                                if (tableValue.Length > 2)
                                {
                                    // A missing data file throws, which aborts the whole
                                    // replacement: the catch logs it, the method returns false and
                                    // nothing is saved.
                                    if (!File.Exists(tableValue[0]))
                                    {
                                        throw new Exception("表格数据文件丢失，无法生成。");
                                    }

                                    //为了前后空行设计的样式，此样式属于标准格式
                                    builder.ParagraphFormat.Style = doc.Styles[AsposeHelper.STYLE_CONTENT];
                                    // The blank paragraph is written at the builder's current
                                    // position, before the builder is moved to the bookmark below.
                                    builder.Writeln();

                                    // "01" goes to InsertPortaitTableToDoc with the level style
                                    // and "02" to InsertHorizontalTableToDoc; any other code
                                    // inserts nothing, but the style is still reset and the loop
                                    // continues.
                                    if (tableValue[1] == "01")//竖向表格
                                    {
                                        builder.MoveTo(mark.BookmarkEnd);//使用bookmarkend可有效避免样式应用到书签后一段
                                        builder.ParagraphFormat.Style = doc.Styles[AsposeHelper.STYLE_CONTENT];
                                        mark.Text = "";
                                        // The entry key and the shared warning handler are passed
                                        // so the helper can work with the key and report through
                                        // the same callback.
                                        InsertPortaitTableToDoc(doc, builder, tableValue[0], item.Key, tableValue[2], alerts, STYLE_LEVEL1_WITHOUT_LEVEL);
                                    }
                                    else if (tableValue[1] == "02")//横向表格
                                    {
                                        builder.MoveTo(mark.BookmarkEnd);
                                        mark.Text = "";
                                        InsertHorizontalTableToDoc(doc, builder, tableValue[0], item.Key, tableValue[2], alerts);
                                    }
                                    // After the insert the paragraph style is set back to the
                                    // content style, so later writes do not inherit whatever the
                                    // table helper left on the builder.
                                    builder.ParagraphFormat.Style = doc.Styles[AsposeHelper.STYLE_CONTENT];
                                }
                                else
                                {
                                    throw new Exception("表格类型不明确，无法生成。");
                                }
                                // continue keeps this entry out of the type-code branches below,
                                // whatever code it has at index 1.
                                continue;
                            }

                            //文本
                            if (item.Value[1] == "01")
                            {
                                string[] markitemArr = item.Key.Split('_');
                                if (markitemArr.Length > 2)
                                {
                                    // key2 is taken from the entry key the same way key1 is taken
                                    // from the bookmark name, so "a_name_1" and "b_name_2" both
                                    // give "name" and match each other.
                                    string key2 = item.Key.Substring(item.Key.IndexOf("_") + 1, item.Key.LastIndexOf("_") - item.Key.IndexOf("_") - 1);                                    
                                    // unionstr and unionlist form one group. Both are longer than
                                    // 5 characters and share the first five, "union", so the two
                                    // checks below pass for any pairing of them, and the output
                                    // form is chosen by key1, the bookmark's key.
                                    if ((key1 == "unionstr" || key1 == "unionlist") && (key2 == "unionstr" || key2 == "unionlist"))
                                    {
                                        if (key2.Length > 5)
                                        {
                                            if (key2.Substring(0, 5) == key1.Substring(0, 5))
                                            {
                                                string v = "";
                                                if (key1 == "unionstr")
                                                {
                                                    // For a "unionstr" bookmark the content is a comma
                                                    // list of "name|other" entries. Only the first field
                                                    // of each is kept and the fields are joined with
                                                    // commas, so "A|x,B|y" becomes "A,B".
                                                    string[] valuearr1 = item.Value[0].Split(',');
                                                    // With a single comma entry this block is skipped, v
                                                    // stays empty and the bookmark is written blank.
                                                    if (valuearr1.Count() > 1)
                                                    {
                                                        for (int i = 0; i < valuearr1.Length; i++)
                                                        {
                                                            string[] temparr = valuearr1[i].Split('|');
                                                            v = v + temparr[0] + ",";
                                                        }
                                                        if (v.Length > 0)
                                                        {
                                                            // Drops the trailing comma added after the last name
                                                            // by the loop.
                                                            v = v.Substring(0, v.Length - 1);
                                                        }
                                                    }
                                                    builder.MoveTo(mark.BookmarkStart);
                                                    builder.Font.Color = Color.Black;
                                                    mark.Text = "";
                                                    builder.Write(v);
                                                }
                                                else if (key1 == "unionlist")
                                                {
                                                    // For a "unionlist" bookmark each comma entry needs
                                                    // at least two '|' fields, the name and the
                                                    // representative. An entry with only one field
                                                    // throws IndexOutOfRangeException when the list has
                                                    // several entries.
                                                    string[] valuearr1 = item.Value[0].Split(',');
                                                    for (int i = 0; i < valuearr1.Length; i++)
                                                    {
                                                        string[] temparr = valuearr1[i].Split('|');
                                                        // Lines are built only when there are two or more
                                                        // entries; a single entry leaves v empty and writes
                                                        // a blank.
                                                        if (valuearr1.Length > 1)
                                                        {
                                                            if (i == 0)
                                                            {
                                                                // The first entry gets the lead label and each later
                                                                // entry the member label, each block ending with an
                                                                // empty line. "A|p,B|q" yields a lead block for A
                                                                // and p, then a member block for B and q.
                                                                v = v + "牵头人名称：" + temparr[0] + "（盖单位章）\n" + "法定代表人或其委托代理人：" + temparr[1] + "（签字）\n\n";
                                                            }
                                                            else
                                                            {
                                                                v = v + "成  员名称：" + temparr[0] + "（盖单位章）\n" + "法定代表人或其委托代理人：" + temparr[1] + "（签字）\n\n";
                                                            }
                                                        }
                                                    }
                                                    builder.MoveTo(mark.BookmarkStart);
                                                    builder.Font.Color = Color.Black;
                                                    mark.Text = "";
                                                    builder.Write(v);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Outside the union group the middle parts must be equal
                                        // and the page-number flag must not be "true", because
                                        // entries with that flag were already handled by the
                                        // exact-name branch above.
                                        if (key2 == key1 && (string.IsNullOrEmpty(item.Value[2]) || !(item.Value[2].ToLower() == "true")))
                                        {
                                            builder.MoveTo(mark.BookmarkStart);
                                            builder.Font.Color = Color.Black;
                                            mark.Text = "";
                                            builder.Write(item.Value[0]);
                                        }
                                    }
                                }
                            }
                            else if (item.Value[1] == "02")//图片
                            {
                                string[] markitemArr = item.Key.Split('_');
                                if (markitemArr.Length > 2)
                                {
                                    // Image entries match on the middle part of the key, like text
                                    // entries.
                                    string key2 = item.Key.Substring(item.Key.IndexOf("_") + 1, item.Key.LastIndexOf("_") - item.Key.IndexOf("_") - 1);
                                    if (key2 == key1)
                                    {
                                        var vals = item.Value[0].Split('|');
                                        if (vals.Length > 0)
                                        {
                                            string destpath = Path.GetDirectoryName(destfilePath);
                                            string temppath = Path.Combine(destpath, "filesTmp");
                                            // Only the file name of the first '|' field is kept,
                                            // and it is looked up in a filesTmp folder beside the
                                            // destination. A destination in folder "out" with
                                            // content "img/p.png|x" gives "out/filesTmp/p.png".
                                            string datafilepath = Path.Combine(temppath, Path.GetFileName(vals[0]));
                                            List<string> filestemp = new List<string>();
                                            filestemp.Add(datafilepath);
                                            // ReplaceMarkToImage receives a list with exactly this
                                            // one path.
                                            ReplaceMarkToImage(mark, builder, doc, filestemp);
                                        }
                                    }
                                }
                            }
                            else if (item.Value[1] == "03")//单选框
                            {
                                string[] markitemArr = item.Key.Split('_');
                                if (markitemArr.Length > 2)
                                {
                                    string key2 = item.Key.Substring(item.Key.IndexOf("_") + 1, item.Key.LastIndexOf("_") - item.Key.IndexOf("_") - 1);
                                    if (key2 == key1)
                                    {
                                        //构建域元素
                                        string fontName = builder.Font.Name;
                                        builder.MoveTo(mark.BookmarkStart);
                                        builder.Font.Name = "Wingdings 2";
                                        // Content is "symbol$text": the part before the first '$'
                                        // is written in Wingdings 2, the rest in the restored
                                        // font. Without a '$', IndexOf returns -1, Substring
                                        // throws and the run ends in the catch.
                                        string temp = item.Value[0].Substring(0, item.Value[0].IndexOf('$'));
                                        builder.Write(temp);
                                        builder.Font.Name = fontName;
                                        // The start skips the '$' and the length is the total
                                        // minus the symbol part and the '$'. For "x$Yes", temp is
                                        // "x", the start is 2 and the length 5 - 1 - 1 = 3 gives
                                        // "Yes".
                                        string value = item.Value[0].Substring(item.Value[0].IndexOf('$') + 1, item.Value[0].Length - temp.Length - 1);
                                        builder.Write(value);
                                        mark.Text = "";
                                    }
                                }
                            }
                            else if (item.Value[1] == "05")//表格
                            {
                                //替换纯文本部分
                                string[] markitemArr = item.Key.Split('_');
                                if (markitemArr.Length > 2)
                                {
                                    string key2 = item.Key.Substring(item.Key.IndexOf("_") + 1, item.Key.LastIndexOf("_") - item.Key.IndexOf("_") - 1);
                                    // "05" entries are handled here only when the table flag at
                                    // index 3 is not "true", since flagged ones already went
                                    // through the exact-name branch; matching uses the middle part
                                    // of the key.
                                    if (key2 == key1 && (string.IsNullOrEmpty(item.Value[3]) || !(item.Value[3].ToLower() == "true")))
                                    {

                                        // Same "path|orientation|third" layout and failure rules
                                        // as the flagged branch: a missing file or fewer than
                                        // three parts throws and the run returns false.
                                        string[] tableValue = item.Value[0].Split('|');
                                        if (tableValue.Length > 2)
                                        {
                                            if (!File.Exists(tableValue[0]))
                                            {
                                                throw new Exception("表格数据文件丢失，无法生成。");
                                            }

                                            if (tableValue[1] == "01")//竖向表格
                                            {
                                                // Here the table is placed from the bookmark start,
                                                // with no blank paragraph or style reset around it
                                                // as in the flagged branch.
                                                builder.MoveTo(mark.BookmarkStart);
                                                mark.Text = "";
                                                InsertPortaitTableToDoc(doc, builder, tableValue[0], item.Key, tableValue[2], alerts, STYLE_LEVEL1_WITHOUT_LEVEL);
                                            }
                                            else if (tableValue[1] == "02")//横向表格
                                            {
                                                builder.MoveTo(mark.BookmarkStart);
                                                mark.Text = "";
                                                InsertHorizontalTableToDoc(doc, builder, tableValue[0], item.Key, tableValue[2], alerts);
                                            }
                                        }
                                        else
                                        {
                                            throw new Exception("表格类型不明确，无法生成。");
                                        }
                                    }
                                }
                            }
                            //替换二维码
                            else if (item.Value[1] == "06")
                            {
                                List<string> strTemp=new List<string>();
                                string[] markitemArr = item.Key.Split('_');
                                if (markitemArr.Length > 2)
                                {
                                    string key2 = item.Key.Substring(item.Key.IndexOf("_") + 1, item.Key.LastIndexOf("_") - item.Key.IndexOf("_") - 1);
                                    if (key2 == key1)
                                    {
                                        // Content is a comma list of "file|..." entries. Each
                                        // entry's first field is reduced to its file name and
                                        // placed in filesTmp beside the destination, so
                                        // "a.png|x,b.png|y" gives two paths.
                                        string[] imgs = item.Value[0].Split(',');
                                        foreach (string img in imgs)
                                        {
                                            var vals = img.Split('|');
                                            if (vals.Length > 0)
                                            {
                                                string destpath = Path.GetDirectoryName(destfilePath);
                                                string temppath = Path.Combine(destpath, "filesTmp");
                                                string datafilepath = Path.Combine(temppath, Path.GetFileName(vals[0]));
                                                  strTemp.Add(datafilepath);
                                                
                                            }
                                        }
                                        // All collected paths are handed to ReplaceMarkToIDCard in
                                        // one call for this bookmark.
                                        ReplaceMarkToIDCard(mark, builder, doc, strTemp);
                                    }
                                }
                            }
                        }
                    }
                }

                //清楚无用的常规表格中的书签
                ClearGeneralTableBookMarkAncestor(doc, dict);
                // Saving happens only after every bookmark and the table bookmark cleanup have
                // finished; Aspose.Words picks the output format from the extension of
                // destfilePath.
                doc.Save(destfilePath);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from loading, replacing or saving ends here. It is logged and the
                // caller sees only false, with no further detail.
                LogHelper.WriteLog("替换书签出错", ex);
                return false;
            }
        }

       /// <summary>
        ///替换书签中的内容 
        /// </summary>
        /// <param name="dict">要替换的内容</param>
        /// <param name="filePath">原文件路径</param>
        /// <param name="destfilePath">目标文件路径</param>
        /// <param name="WaringFunc">警告事件</param>
        /// <param name="ListIndex">范本中有序列表的起始编号</param>
        /// <param name="isSetMargin">是否设置页边距</param>
        /// <returns>是否成功</returns>
        public static bool ReplaceMark(Dictionary<string, string[]> dict, string filePath, string destfilePath, Action<string, int> WaringFunc, List<int> ListIndex, bool isSetMargin = true)
        {
            // Follows the same flow as the first overload, but sets list numbering right after
            // loading and writes no blank paragraph before a flagged table.
            try
            {
                if (!AuthorizationLicense())
                {
                    return false;
                }

                Document doc = new Document(filePath);
                // A null or empty ListIndex leaves the template's numbering unchanged.
                if (ListIndex != null && ListIndex.Count > 0)
                {
                    if (doc.Lists != null && doc.Lists.Count > 0)
                    {
                        // Every list in the document is changed: level n of each list starts at
                        // ListIndex[n]. With ListIndex [3, 1], level 0 of every list starts at 3
                        // and level 1 at 1.
                        for (int m = 0; m < doc.Lists.Count; m++)
                        {
                            if (doc.Lists[m].ListLevels != null && doc.Lists[m].ListLevels.Count > 0)
                            {
                                for (int n = 0; n < doc.Lists[m].ListLevels.Count; n++)
                                {
                                    // Levels at or beyond the count of ListIndex keep their own
                                    // start values.
                                    if (n < ListIndex.Count)
                                    {
                                        doc.Lists[m].ListLevels[n].StartAt = ListIndex[n];
                                    }
                                }
                            }
                        }
                    }
                }

                HandleDocumentWarnings alerts = new HandleDocumentWarnings(WaringFunc);
                // The handler is attached after numbering is set, so warnings from styling and
                // every bookmark replacement go to WaringFunc.
                doc.WarningCallback = alerts;
                AddStyle(doc, true, 1, true);

                //插入文字或文件
                DocumentBuilder builder = new DocumentBuilder(doc);

                if (isSetMargin)
                {
                    //设置页面上下左右边距
                    PageSetup pageSetup = doc.Sections[0].PageSetup;
                    pageSetup.PaperSize = PaperSize.A4;
                    pageSetup.LeftMargin = ConvertUtil.MillimeterToPoint(13);
                    pageSetup.RightMargin = ConvertUtil.MillimeterToPoint(13);
                    double HeaderDistance = 5;
                    // Top and bottom margins come from the header and footer heights in
                    // millimetres; unparsable text leaves 0 because TryParse overwrites the preset
                    // 5.
                    double.TryParse(Consts.bidfileStyle.PHeaderStyle.Height, out HeaderDistance);
                    pageSetup.TopMargin = ConvertUtil.MillimeterToPoint(HeaderDistance);
                    double FooterDistance = 5;
                    double.TryParse(Consts.bidfileStyle.PFooterStyle.Height, out FooterDistance);
                    pageSetup.BottomMargin = ConvertUtil.MillimeterToPoint(FooterDistance);
                }


                // As in the first overload, every bookmark is tried against every entry, and one
                // entry can fill several bookmarks.
                foreach (Bookmark mark in doc.Range.Bookmarks)
                {
                    builder.Font.Color = Color.Black;
                    string[] markArr = mark.Name.Split('_');
                    if (markArr.Length > 2)
                    {
                        //纯书签判断标识
                        mark.Text = "";
                        // Middle part of the name: "p_code_2" gives IndexOf 1, LastIndexOf 6 and
                        // Substring(2, 4), which is "code".
                        string key1 = mark.Name.Substring(mark.Name.IndexOf("_") + 1, mark.Name.LastIndexOf("_") - mark.Name.IndexOf("_") - 1);


                        foreach (var item in dict)
                        {
                            // Null arrays are skipped; any non-null array shorter than four
                            // elements throws at the index reads below and the run returns false.
                            if (item.Value == null)
                            {
                                continue;
                            }
                             //插入页码
                            if (!string.IsNullOrEmpty(item.Value[2]) && item.Value[2].ToLower() == "true" && mark.Name == item.Key)
                            {
                                // The page-number value needs an exact key match with the bookmark
                                // name and is written at the bookmark start.
                                builder.MoveTo(mark.BookmarkStart);
                                builder.Font.Color = Color.Black;
                                mark.Text = "";
                                builder.Write(item.Value[0]);
                                continue;
                            }

                            //表格
                            if (!string.IsNullOrEmpty(item.Value[3]) && item.Value[3].ToLower() == "true" && mark.Name == item.Key)
                            {
                                // Content must be "path|orientation|third"; fewer than three parts
                                // throws the "type unclear" exception.
                                string[] tableValue = item.Value[0].Split(new char[] { '|' });
                                if (tableValue.Length > 2)
                                {
                                    if (!File.Exists(tableValue[0]))
                                    {
                                        // A missing table data file aborts the whole run through
                                        // the catch, and nothing is saved.
                                        throw new Exception("表格数据文件丢失，无法生成。");
                                    }

                                    if (tableValue[1] == "01")//竖向表格
                                    {
                                        // Moving to the bookmark end and setting the content style
                                        // happen before the table helper is called.
                                        builder.MoveTo(mark.BookmarkEnd);//使用bookmarkend可有效避免样式应用到书签后一段
                                        builder.ParagraphFormat.Style = doc.Styles[AsposeHelper.STYLE_CONTENT];
                                        mark.Text = "";
                                        InsertPortaitTableToDoc(doc, builder, tableValue[0], item.Key, tableValue[2], alerts,AsposeHelper.STYLE_LEVEL1_WITHOUT_LEVEL);
                                    }
                                    else if (tableValue[1] == "02")//横向表格
                                    {
                                        builder.MoveTo(mark.BookmarkEnd);
                                        mark.Text = "";
                                        InsertHorizontalTableToDoc(doc, builder, tableValue[0], item.Key, tableValue[2], alerts);
                                    }
                                    // The content style is restored after either insert, so later
                                    // text does not inherit the helper's formatting.
                                    builder.ParagraphFormat.Style = doc.Styles[AsposeHelper.STYLE_CONTENT];
                                }
                                else
                                {
                                    throw new Exception("表格类型不明确，无法生成。");
                                }
                                // Skips the type-code branches for this entry.
                                continue;
                            }

                            //文本
                            if (item.Value[1] == "01")
                            { 
                                string[] markitemArr = item.Key.Split('_');
                                if (markitemArr.Length > 2)
                                {
                                    // Key taken the same way as key1, so entries match bookmarks
                                    // sharing the same middle part even when prefix and suffix
                                    // differ.
                                    string key2 = item.Key.Substring(item.Key.IndexOf("_") + 1, item.Key.LastIndexOf("_") - item.Key.IndexOf("_") - 1);
                                    // Any pairing of unionstr and unionlist passes the checks
                                    // below, because both share the first five characters; the
                                    // bookmark's key1 decides the output form.
                                    if ((key1 == "unionstr" || key1 == "unionlist") && (key2 == "unionstr" || key2 == "unionlist"))
                                    {
                                        if (key2.Length > 5)
                                        {
                                            if (key2.Substring(0, 5) == key1.Substring(0, 5))
                                            {
                                                string v = "";
                                                if (key1 == "unionstr")
                                                {
                                                    // Joins the first '|' field of each comma entry with
                                                    // commas, so "A|x,B|y" gives "A,B"; a single entry
                                                    // leaves v empty.
                                                    string[] valuearr1 = item.Value[0].Split(',');
                                                    if (valuearr1.Count() > 1)
                                                    {
                                                        for (int i = 0; i < valuearr1.Length; i++)
                                                        {
                                                            string[] temparr = valuearr1[i].Split('|');
                                                            v = v + temparr[0] + ",";
                                                        }
                                                        if (v.Length > 0)
                                                        {
                                                            v = v.Substring(0, v.Length - 1);
                                                        }
                                                    }
                                                    builder.MoveTo(mark.BookmarkStart);
                                                    builder.Font.Color = Color.Black;
                                                    mark.Text = "";
                                                    builder.Write(v);
                                                }
                                                else if (key1 == "unionlist")
                                                {
                                                    // Each comma entry needs a second '|' field for the
                                                    // representative when the list has two or more
                                                    // entries; otherwise IndexOutOfRangeException ends
                                                    // the run.
                                                    string[] valuearr1 = item.Value[0].Split(',');
                                                    for (int i = 0; i < valuearr1.Length; i++)
                                                    {
                                                        string[] temparr = valuearr1[i].Split('|');
                                                        if (valuearr1.Length > 1)
                                                        {
                                                            if (i == 0)
                                                            {
                                                                // Lead label for the first entry, member label for
                                                                // the rest, each block ending with an empty line.
                                                                v = v + "牵头人名称：" + temparr[0] + "（盖单位章）\n" + "法定代表人或其委托代理人：" + temparr[1] + "（签字）\n\n";
                                                            }
                                                            else
                                                            {
                                                                v = v + "成  员名称：" + temparr[0] + "（盖单位章）\n" + "法定代表人或其委托代理人：" + temparr[1] + "（签字）\n\n";
                                                            }
                                                        }
                                                    }
                                                    builder.MoveTo(mark.BookmarkStart);
                                                    builder.Font.Color = Color.Black;
                                                    mark.Text = "";
                                                    builder.Write(v);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Plain text is written only when the middle parts match
                                        // and the page-number flag is not "true".
                                        if (key2 == key1 && (string.IsNullOrEmpty(item.Value[2]) || !(item.Value[2].ToLower() == "true")))
                                        {
                                            builder.MoveTo(mark.BookmarkStart);
                                            builder.Font.Color = Color.Black;
                                            mark.Text = "";
                                            builder.Write(item.Value[0]);
                                        }
                                    }
                                }
                            }
                            else if (item.Value[1] == "02")//图片
                            {
                                string[] markitemArr = item.Key.Split('_');
                                if (markitemArr.Length > 2)
                                {
                                    string key2 = item.Key.Substring(item.Key.IndexOf("_") + 1, item.Key.LastIndexOf("_") - item.Key.IndexOf("_") - 1);
                                    if (key2 == key1)
                                    {
                                        var vals = item.Value[0].Split('|');
                                        if (vals.Length > 0)
                                        {
                                            string destpath = Path.GetDirectoryName(destfilePath);
                                            string temppath = Path.Combine(destpath, "filesTmp");
                                            // The image is looked up by file name only in filesTmp
                                            // beside the destination, ignoring the directory given
                                            // in the content.
                                            string datafilepath = Path.Combine(temppath, Path.GetFileName(vals[0]));
                                             List<string> filestemp=new List<string>(); 
                                             filestemp.Add(datafilepath);
                                            ReplaceMarkToImage(mark, builder, doc, filestemp);

                                        }
                                    }
                                }
                            }
                            else if (item.Value[1] == "03")//单选框
                            {
                                string[] markitemArr = item.Key.Split('_');
                                if (markitemArr.Length > 2)
                                {
                                    string key2 = item.Key.Substring(item.Key.IndexOf("_") + 1, item.Key.LastIndexOf("_") - item.Key.IndexOf("_") - 1);
                                    if (key2 == key1)
                                    {
                                        //构建域元素
                                        string fontName = builder.Font.Name;
                                        builder.MoveTo(mark.BookmarkStart);
                                        builder.Font.Name = "Wingdings 2";
                                        // Symbol before the first '$' in Wingdings 2, text after
                                        // it in the saved font; "x$Yes" writes "x" then "Yes", and
                                        // a value without '$' throws.
                                        string temp = item.Value[0].Substring(0, item.Value[0].IndexOf('$'));
                                        builder.Write(temp);
                                        builder.Font.Name = fontName;
                                        string value = item.Value[0].Substring(item.Value[0].IndexOf('$') + 1, item.Value[0].Length - temp.Length - 1);
                                        builder.Write(value);
                                        mark.Text = "";
                                    }
                                }
                            }
                            else if (item.Value[1] == "05")//表格
                            {
                                //替换纯文本部分
                                string[] markitemArr = item.Key.Split('_');
                                if (markitemArr.Length > 2)
                                {
                                    string key2 = item.Key.Substring(item.Key.IndexOf("_") + 1, item.Key.LastIndexOf("_") - item.Key.IndexOf("_") - 1);
                                    // Only unflagged table entries whose middle key part matches
                                    // the bookmark reach this branch.
                                    if (key2 == key1 && (string.IsNullOrEmpty(item.Value[3]) || !(item.Value[3].ToLower() == "true")))
                                    {

                                        string[] tableValue = item.Value[0].Split('|');
                                        if (tableValue.Length > 2)
                                        {
                                            if (!File.Exists(tableValue[0]))
                                            {
                                                throw new Exception("表格数据文件丢失，无法生成。");
                                            }

                                            if (tableValue[1] == "01")//竖向表格
                                            {
                                                // The table is placed from the bookmark start,
                                                // without the style handling of the flagged branch.
                                                builder.MoveTo(mark.BookmarkStart);
                                                mark.Text = "";
                                                InsertPortaitTableToDoc(doc, builder, tableValue[0], item.Key, tableValue[2], alerts,AsposeHelper.STYLE_LEVEL1_WITHOUT_LEVEL);
                                            }
                                            else if (tableValue[1] == "02")//横向表格
                                            {
                                                builder.MoveTo(mark.BookmarkStart);
                                                mark.Text = "";
                                                InsertHorizontalTableToDoc(doc, builder, tableValue[0], item.Key, tableValue[2], alerts);
                                            }
                                        }
                                        else
                                        {
                                            throw new Exception("表格类型不明确，无法生成。");
                                        }
                                    }
                                }
                            }
                            //替换二维码
                            else if (item.Value[1] == "06")
                            {
                                List<string> strTemp = new List<string>();
                                string[] markitemArr = item.Key.Split('_');
                                if (markitemArr.Length > 2)
                                {
                                    string key2 = item.Key.Substring(item.Key.IndexOf("_") + 1, item.Key.LastIndexOf("_") - item.Key.IndexOf("_") - 1);
                                    if (key2 == key1)
                                    {
                                        // Every comma entry adds one filesTmp path built from its
                                        // first field's file name.
                                        string[] imgs = item.Value[0].Split(',');
                                        foreach (string img in imgs)
                                        {
                                            var vals = img.Split('|');
                                            if (vals.Length > 0)
                                            {
                                                string destpath = Path.GetDirectoryName(destfilePath);
                                                string temppath = Path.Combine(destpath, "filesTmp");
                                                string datafilepath = Path.Combine(temppath, Path.GetFileName(vals[0]));
                                                strTemp.Add(datafilepath);

                                            }
                                        }
                                        // The whole path list goes to ReplaceMarkToIDCard in one
                                        // call.
                                        ReplaceMarkToIDCard(mark, builder, doc, strTemp);
                                    }
                                }
                            }
                        }
                    }
                }

                //清楚无用的常规表格中的书签
                ClearGeneralTableBookMarkAncestor(doc, dict);
                // Save runs only after the cleanup helper has processed the document with the same
                // dictionary.
                doc.Save(destfilePath);
                return true;
            }
            catch (Exception ex)
            {
                // Errors from any step are logged here and reported to the caller only as false.
                LogHelper.WriteLog("替换书签出错", ex);
                return false;
            }
        }

        #endregion
    }
}
