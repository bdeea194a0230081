using System;
using System.Collections.Generic;
using Comm.Library.Log;
using Aspose.Words;
using Comm.Library.AsposeHelper.Model;
using Aspose.Words.Drawing;
using Aspose.Words.Tables;
using Aspose.Words.Bookmarks;
using Aspose.Words.Fields;
using Aspose.Words.Lists;
using Comm.Library.XML;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using Aspose.Words.Layout;


namespace Comm.Library.AsposeHelper
{
    public static partial class AsposeHelper
    {
        /// <summary>
        /// 利用样式集合创建自定义样式
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="bidfileStyles"></param>
        /// <param name="specialLevelstart"></param>
        private static void AddCustomStyle(Document doc, BidFileStyle bidfileStyles, int specialLevelstart = 1)
        {
            try
            {
                #region 创建多级编号
                List list = doc.Lists.Add(ListTemplate.NumberDefault);
                #endregion

                #region 段落（多级编号）
                //一级标题
                TextFont level1 = bidfileStyles.PTitleStyle.Find(o => o.FontCode == "F001");
                if (level1 != null && doc.Styles != null && doc.Styles[STYLE_LEVEL1] == null)
                {
                    Style styleLevel1 = doc.Styles.Add(StyleType.Paragraph, STYLE_LEVEL1);
                    styleLevel1.Font.Size = Double.Parse(level1.FontSize);
                    styleLevel1.Font.Name = level1.FontName;
                    styleLevel1.Font.Bold = level1.IsBold == "01" ? true : false;
                    string[] fontcolors = level1.ForeColor.Split(new char[] { ',' });
                    int r, g, b;
                    int.TryParse(fontcolors[0], out r);
                    int.TryParse(fontcolors[1], out g);
                    int.TryParse(fontcolors[2], out b);
                    styleLevel1.Font.Color = System.Drawing.Color.FromArgb(r, g, b);
                    styleLevel1.ParagraphFormat.SpaceAfter = 12;
                    styleLevel1.ParagraphFormat.KeepWithNext = true;
                    styleLevel1.ParagraphFormat.OutlineLevel = OutlineLevel.Level1;
                    styleLevel1.ListFormat.List = list;
                    styleLevel1.ListFormat.ListLevelNumber = 0;
                    styleLevel1.ListFormat.ListLevel.StartAt = specialLevelstart;//第N节
                    styleLevel1.ListFormat.ListLevel.NumberFormat = "\x0000";
                    styleLevel1.ListFormat.ListLevel.TextPosition = 0;
                    styleLevel1.ListFormat.ListLevel.TabPosition = 1;
                    styleLevel1.ListFormat.ListLevel.NumberPosition = 1;
                    styleLevel1.ListFormat.ListLevel.IsLegal = true;
                    styleLevel1.ListFormat.ListLevel.Alignment = Aspose.Words.Lists.ListLevelAlignment.Left;
                }
                else if (doc.Styles != null && doc.Styles[STYLE_LEVEL1] == null)
                {
                    Style styleLevel1 = doc.Styles.Add(StyleType.Paragraph, STYLE_LEVEL1);
                    styleLevel1.Font.Size = 21;
                    styleLevel1.Font.Name = "宋体";
                    styleLevel1.ParagraphFormat.SpaceAfter = 12;
                    styleLevel1.ParagraphFormat.KeepWithNext = true;
                    styleLevel1.ParagraphFormat.OutlineLevel = OutlineLevel.Level1;
                    styleLevel1.ListFormat.List = list;
                    styleLevel1.ListFormat.ListLevelNumber = 0;
                    styleLevel1.ListFormat.ListLevel.StartAt = 1;//第N节
                    styleLevel1.ListFormat.ListLevel.NumberFormat = "\x0000";
                    styleLevel1.ListFormat.ListLevel.TextPosition = 0;
                    styleLevel1.ListFormat.ListLevel.TabPosition = 1;
                    styleLevel1.ListFormat.ListLevel.NumberPosition = 1;
                    styleLevel1.ListFormat.ListLevel.IsLegal = true;
                    styleLevel1.ListFormat.ListLevel.Alignment = Aspose.Words.Lists.ListLevelAlignment.Left;
                }

                //二级标题
                TextFont level2 = bidfileStyles.PTitleStyle.Find(o => o.FontCode == "F002");
                if (level2 != null && doc.Styles != null && doc.Styles[STYLE_LEVEL2] == null)
                {
                    Style styleLevel2 = doc.Styles.Add(StyleType.Paragraph, STYLE_LEVEL2);
                    styleLevel2.Font.Size = Double.Parse(level2.FontSize);
                    styleLevel2.Font.Name = level2.FontName;
                    styleLevel2.Font.Bold = level2.IsBold == "01" ? true : false;
                    string[] fontcolors = level2.ForeColor.Split(new char[] { ',' });
                    int r, g, b;
                    int.TryParse(fontcolors[0], out r);
                    int.TryParse(fontcolors[1], out g);
                    int.TryParse(fontcolors[2], out b);
                    styleLevel2.Font.Color = System.Drawing.Color.FromArgb(r, g, b);
                    styleLevel2.ParagraphFormat.SpaceAfter = 12;
                    styleLevel2.ParagraphFormat.KeepWithNext = true;
                    styleLevel2.ParagraphFormat.OutlineLevel = OutlineLevel.Level2;
                    styleLevel2.ListFormat.List = list;
                    styleLevel2.ListFormat.ListLevelNumber = 1;
                    styleLevel2.ListFormat.ListLevel.StartAt = 1;
                    styleLevel2.ListFormat.ListLevel.RestartAfterLevel = 0;
                    styleLevel2.ListFormat.ListLevel.NumberFormat = "\x0000.\x0001";
                    styleLevel2.ListFormat.ListLevel.TextPosition = 0;
                    styleLevel2.ListFormat.ListLevel.TabPosition = 1;
                    styleLevel2.ListFormat.ListLevel.NumberPosition = 1;
                    styleLevel2.ListFormat.ListLevel.IsLegal = true;
                    styleLevel2.ListFormat.ListLevel.Alignment = Aspose.Words.Lists.ListLevelAlignment.Left;
                }
                else if (doc.Styles != null && doc.Styles[STYLE_LEVEL2] == null)
                {
                    Style styleLevel2 = doc.Styles.Add(StyleType.Paragraph, STYLE_LEVEL2);
                    styleLevel2.Font.Size = 16;
                    styleLevel2.Font.Name = "宋体";
                    styleLevel2.ParagraphFormat.SpaceAfter = 12;
                    styleLevel2.ParagraphFormat.KeepWithNext = true;
                    styleLevel2.ParagraphFormat.OutlineLevel = OutlineLevel.Level2;
                    styleLevel2.ListFormat.List = list;
                    styleLevel2.ListFormat.ListLevelNumber = 1;
                    styleLevel2.ListFormat.ListLevel.StartAt = 1;
                    styleLevel2.ListFormat.ListLevel.RestartAfterLevel = 0;
                    styleLevel2.ListFormat.ListLevel.NumberFormat = "\x0000.\x0001";
                    styleLevel2.ListFormat.ListLevel.TextPosition = 0;
                    styleLevel2.ListFormat.ListLevel.TabPosition = 1;
                    styleLevel2.ListFormat.ListLevel.NumberPosition = 1;
                    styleLevel2.ListFormat.ListLevel.IsLegal = true;
                    styleLevel2.ListFormat.ListLevel.Alignment = Aspose.Words.Lists.ListLevelAlignment.Left;
                }
                //三级标题
                TextFont level3 = bidfileStyles.PTitleStyle.Find(o => o.FontCode == "F003");
                if (level3 != null && doc.Styles!=null && doc.Styles[STYLE_LEVEL3]==null)
                {
                    Style styleLevel3 = doc.Styles.Add(StyleType.Paragraph, STYLE_LEVEL3);
                    styleLevel3.Font.Size = Double.Parse(level3.FontSize);
                    styleLevel3.Font.Name = level3.FontName;
                    styleLevel3.Font.Bold = level3.IsBold == "01" ? true : false;
                    string[] fontcolors = level3.ForeColor.Split(new char[] { ',' });
                    int r, g, b;
                    int.TryParse(fontcolors[0], out r);
                    int.TryParse(fontcolors[1], out g);
                    int.TryParse(fontcolors[2], out b);
                    styleLevel3.Font.Color = System.Drawing.Color.FromArgb(r, g, b);
                    styleLevel3.ParagraphFormat.SpaceAfter = 12;
                    styleLevel3.ParagraphFormat.KeepWithNext = true;
                    styleLevel3.ParagraphFormat.OutlineLevel = OutlineLevel.Level3;
                    styleLevel3.ListFormat.List = list;
                    styleLevel3.ListFormat.ListLevelNumber = 2;
                    styleLevel3.ListFormat.ListLevel.StartAt = 1;
                    styleLevel3.ListFormat.ListLevel.RestartAfterLevel = 1;
                    styleLevel3.ListFormat.ListLevel.NumberFormat = "\x0000.\x0001.\x0002";
                    styleLevel3.ListFormat.ListLevel.TextPosition = 0;
                    styleLevel3.ListFormat.ListLevel.TabPosition = 1;
                    styleLevel3.ListFormat.ListLevel.NumberPosition = 1;
                    styleLevel3.ListFormat.ListLevel.IsLegal = true;
                    styleLevel3.ListFormat.ListLevel.Alignment = Aspose.Words.Lists.ListLevelAlignment.Left;
                }
                else if (doc.Styles != null && doc.Styles[STYLE_LEVEL3] == null)
                {
                    Style styleLevel3 = doc.Styles.Add(StyleType.Paragraph, STYLE_LEVEL3);
                    styleLevel3.Font.Size = 14;
                    styleLevel3.Font.Name = "宋体";
                    styleLevel3.ParagraphFormat.SpaceAfter = 12;
                    styleLevel3.ParagraphFormat.KeepWithNext = true;
                    styleLevel3.ParagraphFormat.OutlineLevel = OutlineLevel.Level3;
                    styleLevel3.ListFormat.List = list;
                    styleLevel3.ListFormat.ListLevelNumber = 2;
                    styleLevel3.ListFormat.ListLevel.StartAt = 1;
                    styleLevel3.ListFormat.ListLevel.RestartAfterLevel = 1;
                    styleLevel3.ListFormat.ListLevel.NumberFormat = "\x0000.\x0001.\x0002";
                    styleLevel3.ListFormat.ListLevel.TextPosition = 0;
                    styleLevel3.ListFormat.ListLevel.TabPosition = 1;
                    styleLevel3.ListFormat.ListLevel.NumberPosition = 1;
                    styleLevel3.ListFormat.ListLevel.IsLegal = true;
                    styleLevel3.ListFormat.ListLevel.Alignment = Aspose.Words.Lists.ListLevelAlignment.Left;
                }
                //四级标题
                TextFont level4 = bidfileStyles.PTitleStyle.Find(o => o.FontCode == "F004");
                if (level4 != null && doc.Styles != null && doc.Styles[STYLE_LEVEL4]==null)
                {
                    Style styleLevel4 = doc.Styles.Add(StyleType.Paragraph, STYLE_LEVEL4);
                    styleLevel4.Font.Size = Double.Parse(level4.FontSize);
                    styleLevel4.Font.Name = level4.FontName;
                    styleLevel4.Font.Bold = level4.IsBold == "01" ? true : false;
                    string[] fontcolors = level4.ForeColor.Split(new char[] { ',' });
                    int r, g, b;
                    int.TryParse(fontcolors[0], out r);
                    int.TryParse(fontcolors[1], out g);
                    int.TryParse(fontcolors[2], out b);
                    styleLevel4.Font.Color = System.Drawing.Color.FromArgb(r, g, b);
                    styleLevel4.ParagraphFormat.SpaceAfter = 12;
                    styleLevel4.ParagraphFormat.KeepWithNext = true;
                    styleLevel4.ParagraphFormat.OutlineLevel = OutlineLevel.Level4;
                    styleLevel4.ListFormat.List = list;
                    styleLevel4.ListFormat.ListLevelNumber = 3;
                    styleLevel4.ListFormat.ListLevel.StartAt = 1;
                    styleLevel4.ListFormat.ListLevel.RestartAfterLevel = 2;
                    styleLevel4.ListFormat.ListLevel.NumberFormat = "";
                    styleLevel4.ListFormat.ListLevel.TextPosition = 0;
                    styleLevel4.ListFormat.ListLevel.TabPosition = 1;
                    styleLevel4.ListFormat.ListLevel.NumberPosition = 1;
                    styleLevel4.ListFormat.ListLevel.IsLegal = true;
                    styleLevel4.ListFormat.ListLevel.Alignment = Aspose.Words.Lists.ListLevelAlignment.Left;
                }
                else if (doc.Styles != null && doc.Styles[STYLE_LEVEL4] == null)
                {
                    Style styleLevel4 = doc.Styles.Add(StyleType.Paragraph, STYLE_LEVEL4);
                    styleLevel4.Font.Size = 14;
                    styleLevel4.Font.Name = "宋体";
                    styleLevel4.ParagraphFormat.SpaceAfter = 12;
                    styleLevel4.ParagraphFormat.KeepWithNext = true;
                    styleLevel4.ParagraphFormat.OutlineLevel = OutlineLevel.Level4;
                    styleLevel4.ListFormat.List = list;
                    styleLevel4.ListFormat.ListLevelNumber = 3;
                    styleLevel4.ListFormat.ListLevel.StartAt = 1;
                    styleLevel4.ListFormat.ListLevel.RestartAfterLevel = 2;
                    styleLevel4.ListFormat.ListLevel.NumberFormat = "";
                    styleLevel4.ListFormat.ListLevel.TextPosition = 0;
                    styleLevel4.ListFormat.ListLevel.TabPosition = 1;
                    styleLevel4.ListFormat.ListLevel.NumberPosition = 1;
                    styleLevel4.ListFormat.ListLevel.IsLegal = true;
                    styleLevel4.ListFormat.ListLevel.Alignment = Aspose.Words.Lists.ListLevelAlignment.Left;
                }
                //五级标题
                TextFont level5 = bidfileStyles.PTitleStyle.Find(o => o.FontCode == "F005");
                if (level5 != null && doc.Styles != null && doc.Styles[STYLE_LEVEL5]==null)
                {
                    Style styleLevel5 = doc.Styles.Add(StyleType.Paragraph, STYLE_LEVEL5);
                    styleLevel5.Font.Size = Double.Parse(level5.FontSize);
                    styleLevel5.Font.Name = level5.FontName;
                    styleLevel5.Font.Bold = level5.IsBold == "01" ? true : false;
                    string[] fontcolors = level5.ForeColor.Split(new char[] { ',' });
                    int r, g, b;
                    int.TryParse(fontcolors[0], out r);
                    int.TryParse(fontcolors[1], out g);
                    int.TryParse(fontcolors[2], out b);
                    styleLevel5.Font.Color = System.Drawing.Color.FromArgb(r, g, b);
                    styleLevel5.ParagraphFormat.SpaceAfter = 12;
                    styleLevel5.ParagraphFormat.KeepWithNext = true;
                    styleLevel5.ParagraphFormat.OutlineLevel = OutlineLevel.Level5;
                    styleLevel5.ListFormat.List = list;
                    styleLevel5.ListFormat.ListLevelNumber = 4;
                    styleLevel5.ListFormat.ListLevel.StartAt = 1;
                    styleLevel5.ListFormat.ListLevel.RestartAfterLevel = 3;
                    styleLevel5.ListFormat.ListLevel.NumberFormat = "";
                    styleLevel5.ListFormat.ListLevel.TextPosition = 0;
                    styleLevel5.ListFormat.ListLevel.TabPosition = 1;
                    styleLevel5.ListFormat.ListLevel.NumberPosition = 1;
                    styleLevel5.ListFormat.ListLevel.IsLegal = true;
                    styleLevel5.ListFormat.ListLevel.Alignment = Aspose.Words.Lists.ListLevelAlignment.Left;
                }
                else if (doc.Styles != null && doc.Styles[STYLE_LEVEL5] == null)
                {
                    Style styleLevel5 = doc.Styles.Add(StyleType.Paragraph, STYLE_LEVEL5);
                    styleLevel5.Font.Size = 14;
                    styleLevel5.Font.Name = "宋体";
                    styleLevel5.ParagraphFormat.SpaceAfter = 12;
                    styleLevel5.ParagraphFormat.KeepWithNext = true;
                    styleLevel5.ParagraphFormat.OutlineLevel = OutlineLevel.Level5;
                    styleLevel5.ListFormat.List = list;
                    styleLevel5.ListFormat.ListLevelNumber = 4;
                    styleLevel5.ListFormat.ListLevel.StartAt = 1;
                    styleLevel5.ListFormat.ListLevel.RestartAfterLevel = 3;
                    styleLevel5.ListFormat.ListLevel.NumberFormat = "";
                    styleLevel5.ListFormat.ListLevel.TextPosition = 0;
                    styleLevel5.ListFormat.ListLevel.TabPosition = 1;
                    styleLevel5.ListFormat.ListLevel.NumberPosition = 1;
                    styleLevel5.ListFormat.ListLevel.IsLegal = true;
                    styleLevel5.ListFormat.ListLevel.Alignment = Aspose.Words.Lists.ListLevelAlignment.Left;
                }
                //六级标题
                TextFont level6 = bidfileStyles.PTitleStyle.Find(o => o.FontCode == "F006");
                if (level6 != null && doc.Styles != null && doc.Styles[STYLE_LEVEL6]==null)
                {
                    Style styleLevel6 = doc.Styles.Add(StyleType.Paragraph, STYLE_LEVEL6);
                    styleLevel6.Font.Size = Double.Parse(level6.FontSize);
                    styleLevel6.Font.Name = level6.FontName;
                    styleLevel6.Font.Bold = level6.IsBold == "01" ? true : false;
                    string[] fontcolors = level6.ForeColor.Split(new char[] { ',' });
                    int r, g, b;
                    int.TryParse(fontcolors[0], out r);
                    int.TryParse(fontcolors[1], out g);
                    int.TryParse(fontcolors[2], out b);
                    styleLevel6.Font.Color = System.Drawing.Color.FromArgb(r, g, b);
                    styleLevel6.ParagraphFormat.SpaceAfter = 12;
                    styleLevel6.ParagraphFormat.KeepWithNext = true;
                    styleLevel6.ParagraphFormat.OutlineLevel = OutlineLevel.Level6;
                    styleLevel6.ListFormat.List = list;
                    styleLevel6.ListFormat.ListLevelNumber = 5;
                    styleLevel6.ListFormat.ListLevel.StartAt = 1;
                    styleLevel6.ListFormat.ListLevel.RestartAfterLevel = 4;
                    styleLevel6.ListFormat.ListLevel.NumberFormat = "";
                    styleLevel6.ListFormat.ListLevel.TextPosition = 0;
                    styleLevel6.ListFormat.ListLevel.TabPosition = 1;
                    styleLevel6.ListFormat.ListLevel.NumberPosition = 1;
                    styleLevel6.ListFormat.ListLevel.IsLegal = true;
                    styleLevel6.ListFormat.ListLevel.Alignment = Aspose.Words.Lists.ListLevelAlignment.Left;
                }
                else if (doc.Styles != null && doc.Styles[STYLE_LEVEL6] == null)
                {
                    Style styleLevel6 = doc.Styles.Add(StyleType.Paragraph, STYLE_LEVEL6);
                    styleLevel6.Font.Size = 14;
                    styleLevel6.Font.Name = "宋体";
                    styleLevel6.ParagraphFormat.SpaceAfter = 12;
                    styleLevel6.ParagraphFormat.KeepWithNext = true;
                    styleLevel6.ParagraphFormat.OutlineLevel = OutlineLevel.Level6;
                    styleLevel6.ListFormat.List = list;
                    styleLevel6.ListFormat.ListLevelNumber = 5;
                    styleLevel6.ListFormat.ListLevel.StartAt = 1;
                    styleLevel6.ListFormat.ListLevel.RestartAfterLevel = 4;
                    styleLevel6.ListFormat.ListLevel.NumberFormat = "";
                    styleLevel6.ListFormat.ListLevel.TextPosition = 0;
                    styleLevel6.ListFormat.ListLevel.TabPosition = 1;
                    styleLevel6.ListFormat.ListLevel.NumberPosition = 1;
                    styleLevel6.ListFormat.ListLevel.IsLegal = true;
                    styleLevel6.ListFormat.ListLevel.Alignment = Aspose.Words.Lists.ListLevelAlignment.Left;
                }
                #endregion

                #region 正文
                TextFont contentFont = bidfileStyles.PTitleStyle.Find(o => o.FontCode == "F007");
                if (contentFont != null && doc.Styles != null && doc.Styles[STYLE_CONTENT]==null)
                {
                    string[] fontcolors = contentFont.ForeColor.Split(new char[] { ',' });
                    int r, g, b;
                    int.TryParse(fontcolors[0], out r);
                    int.TryParse(fontcolors[1], out g);
                    int.TryParse(fontcolors[2], out b);

                    //内容
                    Style styleContent = doc.Styles.Add(StyleType.Paragraph, STYLE_CONTENT);
                    styleContent.Font.Size = Double.Parse(contentFont.FontSize);
                    styleContent.Font.Name = contentFont.FontName;
                    styleContent.Font.Bold = contentFont.IsBold == "01" ? true : false;
                    styleContent.Font.Color = System.Drawing.Color.FromArgb(r, g, b);
                    styleContent.ParagraphFormat.KeepWithNext = true;
                    styleContent.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                    //右端
                    Style styleContentRight = doc.Styles.Add(StyleType.Paragraph, STYLE_CONTENT_RIGHT);
                    styleContentRight.Font.Size = Double.Parse(contentFont.FontSize);
                    styleContentRight.Font.Name = contentFont.FontName;
                    styleContentRight.Font.Bold = contentFont.IsBold == "01" ? true : false;
                    styleContentRight.Font.Color = System.Drawing.Color.FromArgb(r, g, b);
                    styleContentRight.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                    styleContentRight.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                    //居中
                    Style styleContentCenter = doc.Styles.Add(StyleType.Paragraph, STYLE_CONTENT_CENTER);
                    styleContentCenter.Font.Size = Double.Parse(contentFont.FontSize);
                    styleContentCenter.Font.Name = contentFont.FontName;
                    styleContentCenter.Font.Bold = contentFont.IsBold == "01" ? true : false;
                    styleContentCenter.Font.Color = System.Drawing.Color.FromArgb(r, g, b);
                    styleContentCenter.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                    styleContentCenter.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
                    styleContentCenter.ParagraphFormat.LineSpacingRule = LineSpacingRule.Multiple;
                    styleContentCenter.ParagraphFormat.LineSpacing = 12;

                    //正常
                    Style styleContentNoLevel = doc.Styles.Add(StyleType.Paragraph, STYLE_CONTENT_NoLEVEL);
                    styleContentNoLevel.Font.Size = 10.5;
                    styleContentNoLevel.Font.Name = contentFont.FontName;
                    styleContentNoLevel.Font.Bold = contentFont.IsBold == "01" ? true : false;
                    styleContentNoLevel.ParagraphFormat.KeepWithNext = true;
                    styleContentNoLevel.Font.Color = System.Drawing.Color.FromArgb(r, g, b);
                    styleContentNoLevel.ParagraphFormat.Alignment = ParagraphAlignment.Justify;
                    styleContentNoLevel.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
                    styleContentNoLevel.ParagraphFormat.LineSpacingRule = LineSpacingRule.Multiple;
                    styleContentNoLevel.ParagraphFormat.LineSpacing = 12;
                }
                else if (doc.Styles != null && doc.Styles[STYLE_CONTENT]==null)
                {
                    //内容段落
                    Style styleContent = doc.Styles.Add(StyleType.Paragraph, STYLE_CONTENT);
                    styleContent.Font.Size = 10.5;
                    styleContent.Font.Name = "宋体";
                    styleContent.ParagraphFormat.KeepWithNext = true;
                    styleContent.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                    //右端
                    Style styleContentRight = doc.Styles.Add(StyleType.Paragraph, STYLE_CONTENT_RIGHT);
                    styleContentRight.Font.Size = 10.5;
                    styleContentRight.Font.Name = "宋体";
                    styleContentRight.ParagraphFormat.KeepWithNext = true;
                    styleContentRight.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                    styleContentRight.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                    //居中
                    Style styleContentCenter = doc.Styles.Add(StyleType.Paragraph, STYLE_CONTENT_CENTER);
                    styleContentCenter.Font.Size = 10.5;
                    styleContentCenter.Font.Name = "宋体";
                    styleContentCenter.ParagraphFormat.KeepWithNext = true;
                    styleContentCenter.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                    styleContentCenter.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
                    styleContentCenter.ParagraphFormat.LineSpacingRule = LineSpacingRule.Multiple;
                    styleContentCenter.ParagraphFormat.LineSpacing = 12;

                    //正常
                    Style styleContentNoLevel = doc.Styles.Add(StyleType.Paragraph, STYLE_CONTENT_NoLEVEL);
                    styleContentNoLevel.Font.Size = 10.5;
                    styleContentNoLevel.Font.Name = "宋体";
                    styleContentNoLevel.ParagraphFormat.KeepWithNext = true;
                    styleContentNoLevel.ParagraphFormat.Alignment = ParagraphAlignment.Justify;
                    styleContentNoLevel.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
                    styleContentNoLevel.ParagraphFormat.LineSpacingRule = LineSpacingRule.Multiple;
                    styleContentNoLevel.ParagraphFormat.LineSpacing = 12;
                }
                #endregion

                //无编号一级标题
                TextFont tableContentFont = bidfileStyles.TableStyle.TStyle.TFont;
                if (tableContentFont != null && doc.Styles!=null && doc.Styles[STYLE_LEVEL1_WITHOUT_LEVEL]==null)
                {
                    Style styleLevel1WithOutLevel = doc.Styles.Add(StyleType.Paragraph, STYLE_LEVEL1_WITHOUT_LEVEL);
                    styleLevel1WithOutLevel.Font.Size = Double.Parse(tableContentFont.FontSize);
                    styleLevel1WithOutLevel.Font.Name = tableContentFont.FontName;
                    styleLevel1WithOutLevel.Font.Bold = tableContentFont.IsBold == "01" ? true : false;
                    string[] fontcolors = tableContentFont.ForeColor.Split(new char[] { ',' });
                    int r, g, b;
                    int.TryParse(fontcolors[0], out r);
                    int.TryParse(fontcolors[1], out g);
                    int.TryParse(fontcolors[2], out b);
                    styleLevel1WithOutLevel.Font.Color = System.Drawing.Color.FromArgb(r, g, b);
                    if (bidfileStyles.TableStyle.TStyle.HorizontalAlign == PageNumberStyle.LeftStyleStr)
                    {
                        styleLevel1WithOutLevel.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                    }
                    else if (bidfileStyles.TableStyle.TStyle.HorizontalAlign == PageNumberStyle.CenterStyleStr)
                    {
                        styleLevel1WithOutLevel.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                    }
                    else if (bidfileStyles.TableStyle.TStyle.HorizontalAlign == PageNumberStyle.RightStyleStr)
                    {
                        styleLevel1WithOutLevel.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                    }
                    styleLevel1WithOutLevel.ParagraphFormat.SpaceAfter = 12;
                    styleLevel1WithOutLevel.ParagraphFormat.KeepWithNext = true;
                }
                else if (doc.Styles != null && doc.Styles[STYLE_LEVEL1_WITHOUT_LEVEL]==null)
                {
                    Style styleLevel1WithOutLevel = doc.Styles.Add(StyleType.Paragraph, STYLE_LEVEL1_WITHOUT_LEVEL);
                    styleLevel1WithOutLevel.Font.Size = 21;
                    styleLevel1WithOutLevel.Font.Name = "宋体";
                    styleLevel1WithOutLevel.ParagraphFormat.SpaceAfter = 12;
                    styleLevel1WithOutLevel.ParagraphFormat.KeepWithNext = true;
                }
                //表格头部
                TextFont headerFont = bidfileStyles.TableStyle.HStyle.TFont;
                HeaderRowHeight = int.Parse(bidfileStyles.TableStyle.HStyle.Height);
                if (headerFont != null && doc.Styles != null && doc.Styles[STYLE_TABLE_HEADER_CENTER]==null)
                {
                    string[] fontcolors = headerFont.ForeColor.Split(new char[] { ',' });
                    int r, g, b;
                    int.TryParse(fontcolors[0], out r);
                    int.TryParse(fontcolors[1], out g);
                    int.TryParse(fontcolors[2], out b);

                    //表格头部居中
                    Style styleTableHeaderCenter = doc.Styles.Add(StyleType.Paragraph, STYLE_TABLE_HEADER_CENTER);
                    styleTableHeaderCenter.Font.Size = Double.Parse(headerFont.FontSize);
                    styleTableHeaderCenter.Font.Name = headerFont.FontName;
                    styleTableHeaderCenter.Font.Bold = headerFont.IsBold == "01" ? true : false;
                    
                    styleTableHeaderCenter.Font.Color = System.Drawing.Color.FromArgb(r, g, b);
                    styleTableHeaderCenter.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                    styleTableHeaderCenter.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                    //表格头部左对齐
                    Style styleTableHeaderLeft = doc.Styles.Add(StyleType.Paragraph, STYLE_TABLE_HEADER_LEFT);
                    styleTableHeaderLeft.Font.Size = Double.Parse(headerFont.FontSize);
                    styleTableHeaderLeft.Font.Name = headerFont.FontName;
                    styleTableHeaderLeft.Font.Bold = headerFont.IsBold == "01" ? true : false;
                    
                    styleTableHeaderLeft.Font.Color = System.Drawing.Color.FromArgb(r, g, b);
                    styleTableHeaderLeft.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                    styleTableHeaderLeft.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                    //表格头部右对齐
                    Style styleTableHeaderRight = doc.Styles.Add(StyleType.Paragraph, STYLE_TABLE_HEADER_RIGHT);
                    styleTableHeaderRight.Font.Size = Double.Parse(headerFont.FontSize);
                    styleTableHeaderRight.Font.Name = headerFont.FontName;
                    styleTableHeaderRight.Font.Bold = headerFont.IsBold == "01" ? true : false;
                    
                    styleTableHeaderRight.Font.Color = System.Drawing.Color.FromArgb(r, g, b);
                    styleTableHeaderRight.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                    styleTableHeaderRight.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
                }
                else if (doc.Styles != null && doc.Styles[STYLE_TABLE_HEADER_CENTER]==null)
                {
                    //表格头部居中
                    Style styleTableHeaderCenter = doc.Styles.Add(StyleType.Paragraph, STYLE_TABLE_HEADER_CENTER);
                    styleTableHeaderCenter.Font.Size = 10.5;
                    styleTableHeaderCenter.Font.Bold = true;
                    styleTableHeaderCenter.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                    styleTableHeaderCenter.Font.Name = "宋体";
                    styleTableHeaderCenter.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                    //表格头部左对齐
                    Style styleTableHeaderLeft = doc.Styles.Add(StyleType.Paragraph, STYLE_TABLE_HEADER_LEFT);
                    styleTableHeaderLeft.Font.Size = 10.5;
                    styleTableHeaderLeft.Font.Bold = true;
                    styleTableHeaderLeft.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                    styleTableHeaderLeft.Font.Name = "宋体";
                    styleTableHeaderLeft.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;


                    //表格头部右对齐
                    Style styleTableHeaderRight = doc.Styles.Add(StyleType.Paragraph, STYLE_TABLE_HEADER_RIGHT);
                    styleTableHeaderRight.Font.Size = 10.5;
                    styleTableHeaderRight.Font.Bold = true;
                    styleTableHeaderRight.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                    styleTableHeaderRight.Font.Name = "宋体";
                    styleTableHeaderRight.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
                }

                TextFont rowContentFont = bidfileStyles.TableStyle.DRStyle.TFont;
                DataRowHeight = int.Parse(bidfileStyles.TableStyle.DRStyle.Height);
                if (rowContentFont != null && doc.Styles != null && doc.Styles[STYLE_TABLE_CELL_LEFT]==null)
                {

                    string[] fontcolors = rowContentFont.ForeColor.Split(new char[] { ',' });
                    int r, g, b;
                    int.TryParse(fontcolors[0], out r);
                    int.TryParse(fontcolors[1], out g);
                    int.TryParse(fontcolors[2], out b);


                    //表格内容左对齐
                    Style styleTableCellLeft = doc.Styles.Add(StyleType.Paragraph, STYLE_TABLE_CELL_LEFT);
                    styleTableCellLeft.Font.Size = Double.Parse(rowContentFont.FontSize);
                    styleTableCellLeft.Font.Name = rowContentFont.FontName;
                    styleTableCellLeft.Font.Bold = rowContentFont.IsBold == "01" ? true : false;
                    styleTableCellLeft.Font.Color = System.Drawing.Color.FromArgb(r, g, b);
                    styleTableCellLeft.ParagraphFormat.Alignment = ParagraphAlignment.Left;

                    //表格内容居中
                    Style styleTableCellCenter = doc.Styles.Add(StyleType.Paragraph, STYLE_TABLE_CELL_CENTER);
                    styleTableCellCenter.Font.Size = Double.Parse(rowContentFont.FontSize);
                    styleTableCellCenter.Font.Name = rowContentFont.FontName;
                    styleTableCellCenter.Font.Bold = rowContentFont.IsBold == "01" ? true : false;
                    styleTableCellCenter.Font.Color = System.Drawing.Color.FromArgb(r, g, b);
                    styleTableCellCenter.ParagraphFormat.Alignment = ParagraphAlignment.Center;

                    //表格内容右对齐
                    Style styleTableCellRight = doc.Styles.Add(StyleType.Paragraph, STYLE_TABLE_CELL_RIGHT);
                    styleTableCellRight.Font.Size = Double.Parse(rowContentFont.FontSize);
                    styleTableCellRight.Font.Name = rowContentFont.FontName;
                    styleTableCellRight.Font.Bold = rowContentFont.IsBold == "01" ? true : false;
                    styleTableCellRight.Font.Color = System.Drawing.Color.FromArgb(r, g, b);
                    styleTableCellRight.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                }
                else if (doc.Styles != null && doc.Styles[STYLE_TABLE_CELL_LEFT]==null)
                {
                    //表格内容左对齐
                    Style styleTableCellLeft = doc.Styles.Add(StyleType.Paragraph, STYLE_TABLE_CELL_LEFT);
                    styleTableCellLeft.Font.Size = 10.5;
                    styleTableCellLeft.Font.Bold = false;
                    styleTableCellLeft.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                    styleTableCellLeft.Font.Name = "宋体";

                    //表格内容居中
                    Style styleTableCellCenter = doc.Styles.Add(StyleType.Paragraph, STYLE_TABLE_CELL_CENTER);
                    styleTableCellCenter.Font.Size = 10.5;
                    styleTableCellCenter.Font.Bold = false;
                    styleTableCellCenter.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                    styleTableCellCenter.Font.Name = "宋体";

                    //表格内容右对齐
                    Style styleTableCellRight = doc.Styles.Add(StyleType.Paragraph, STYLE_TABLE_CELL_RIGHT);
                    styleTableCellRight.Font.Size = 10.5;
                    styleTableCellRight.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                    styleTableCellRight.Font.Name = "宋体";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
            }
        }
    }
}
