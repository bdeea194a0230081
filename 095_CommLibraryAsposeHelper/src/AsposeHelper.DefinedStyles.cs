using System.Collections.Generic;
using Aspose.Words;
using Aspose.Words.Lists;
using Aspose.Words.Drawing;
using Comm.Controls;

namespace Comm.Library.AsposeHelper
{
    public static partial class AsposeHelper
    {
        private static void AddDefinedStyle(Document doc, bool isHaveSN = true)
        {
            try
            {

                //创建项目符号，添加6级标题
                List list = doc.Lists.Add(ListTemplate.NumberDefault);

                #region 1级标题
                Style oneLevelStyle = doc.Styles.Add(Aspose.Words.StyleType.Paragraph, AsposeHelper.STYLE_LEVEL1);
                oneLevelStyle.Font.Size = 21;
                oneLevelStyle.Font.Name = "宋体";
                oneLevelStyle.ParagraphFormat.SpaceAfter = 12;
                oneLevelStyle.ParagraphFormat.KeepWithNext = true;
                oneLevelStyle.ParagraphFormat.OutlineLevel = OutlineLevel.Level1;
                
                if (isHaveSN)
                {
                    oneLevelStyle.ListFormat.List = list;
                    oneLevelStyle.ListFormat.ListLevelNumber = 0;
                    oneLevelStyle.ListFormat.ListLevel.StartAt = 1;
                    oneLevelStyle.ListFormat.ListLevel.NumberFormat = "\x0000";
                    oneLevelStyle.ListFormat.ListLevel.TextPosition = 0;
                    oneLevelStyle.ListFormat.ListLevel.TabPosition = 1;
                    oneLevelStyle.ListFormat.ListLevel.NumberPosition = 1.0;
                    oneLevelStyle.ListFormat.ListLevel.IsLegal = true;
                    oneLevelStyle.ListFormat.ListLevel.Alignment = ListLevelAlignment.Left;
                }

                #endregion

                #region 1级标题（起草人）

                Style oneLevelStyleWithouLevel = doc.Styles.Add(Aspose.Words.StyleType.Paragraph, AsposeHelper.STYLE_LEVEL1_WITHOUT_LEVEL);
                oneLevelStyleWithouLevel.Font.Size = 21;
                oneLevelStyleWithouLevel.Font.Name = "宋体";
                oneLevelStyleWithouLevel.ParagraphFormat.SpaceAfter = 12;
                oneLevelStyleWithouLevel.ParagraphFormat.KeepWithNext = true;
                oneLevelStyleWithouLevel.ParagraphFormat.OutlineLevel = OutlineLevel.Level1;
                oneLevelStyleWithouLevel.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                oneLevelStyleWithouLevel.Font.Color = System.Drawing.Color.Black;

                
                #endregion
                #region 2级标题
                Style twoLevelStyle = doc.Styles.Add(Aspose.Words.StyleType.Paragraph, AsposeHelper.STYLE_LEVEL2);
                twoLevelStyle.Font.Size = 16;
                twoLevelStyle.Font.Name = "宋体";
                twoLevelStyle.ParagraphFormat.SpaceAfter = 12;
                twoLevelStyle.ParagraphFormat.KeepWithNext = true;
                twoLevelStyle.ParagraphFormat.OutlineLevel = OutlineLevel.Level2;
                if (isHaveSN)
                {
                    twoLevelStyle.ListFormat.List = list;
                    twoLevelStyle.ListFormat.ListLevelNumber = 1;
                    twoLevelStyle.ListFormat.ListLevel.StartAt = 1;
                    twoLevelStyle.ListFormat.ListLevel.RestartAfterLevel = 0;
                    twoLevelStyle.ListFormat.ListLevel.NumberFormat = "\x0000.\x0001";
                    twoLevelStyle.ListFormat.ListLevel.TextPosition = 0;
                    twoLevelStyle.ListFormat.ListLevel.TabPosition = 1;
                    twoLevelStyle.ListFormat.ListLevel.NumberPosition = 1.0;
                    twoLevelStyle.ListFormat.ListLevel.IsLegal = true;
                    twoLevelStyle.ListFormat.ListLevel.Alignment = ListLevelAlignment.Left;
                }
                #endregion
                #region 3级标题
                Style threeLevelStyle = doc.Styles.Add(Aspose.Words.StyleType.Paragraph, AsposeHelper.STYLE_LEVEL3);
                threeLevelStyle.Font.Size = 14;
                threeLevelStyle.Font.Name = "宋体";
                threeLevelStyle.ParagraphFormat.SpaceAfter = 12;
                threeLevelStyle.ParagraphFormat.KeepWithNext = true;
                threeLevelStyle.ParagraphFormat.OutlineLevel = OutlineLevel.Level3;
                if (isHaveSN)
                {
                    threeLevelStyle.ListFormat.List = list;
                    threeLevelStyle.ListFormat.ListLevelNumber = 2;
                    threeLevelStyle.ListFormat.ListLevel.StartAt = 1;
                    threeLevelStyle.ListFormat.ListLevel.RestartAfterLevel = 1;
                    threeLevelStyle.ListFormat.ListLevel.NumberFormat = "\x0000.\x0001.\x0002";
                    threeLevelStyle.ListFormat.ListLevel.TextPosition = 0;
                    threeLevelStyle.ListFormat.ListLevel.TabPosition = 1;
                    threeLevelStyle.ListFormat.ListLevel.NumberPosition = 1.0;
                    threeLevelStyle.ListFormat.ListLevel.IsLegal = true;
                    threeLevelStyle.ListFormat.ListLevel.Alignment = ListLevelAlignment.Left;
                }
                #endregion
                #region 4级标题
                Style fourLevelStyle = doc.Styles.Add(Aspose.Words.StyleType.Paragraph, AsposeHelper.STYLE_LEVEL4);
                fourLevelStyle.Font.Size = 14;
                fourLevelStyle.Font.Name = "宋体";
                fourLevelStyle.ParagraphFormat.SpaceAfter = 12;
                fourLevelStyle.ParagraphFormat.KeepWithNext = true;
                fourLevelStyle.ParagraphFormat.OutlineLevel = OutlineLevel.Level4;
                if (isHaveSN)
                {
                    fourLevelStyle.ListFormat.List = list;
                    fourLevelStyle.ListFormat.ListLevelNumber = 3;
                    fourLevelStyle.ListFormat.ListLevel.StartAt = 1;
                    fourLevelStyle.ListFormat.ListLevel.RestartAfterLevel = 2;
                    fourLevelStyle.ListFormat.ListLevel.NumberFormat = "";
                    fourLevelStyle.ListFormat.ListLevel.TextPosition = 0;
                    fourLevelStyle.ListFormat.ListLevel.TabPosition = 1;
                    fourLevelStyle.ListFormat.ListLevel.NumberPosition = 1.0;
                    fourLevelStyle.ListFormat.ListLevel.IsLegal = true;
                    fourLevelStyle.ListFormat.ListLevel.Alignment = ListLevelAlignment.Left;
                }
                #endregion
                #region 5级标题
                Style fiveLevelStyle = doc.Styles.Add(Aspose.Words.StyleType.Paragraph, AsposeHelper.STYLE_LEVEL5);
                fiveLevelStyle.Font.Size = 14;
                fiveLevelStyle.Font.Name = "宋体";
                fiveLevelStyle.ParagraphFormat.SpaceAfter = 12;
                fiveLevelStyle.ParagraphFormat.KeepWithNext = true;
                fiveLevelStyle.ParagraphFormat.OutlineLevel = OutlineLevel.Level5;
                if (isHaveSN)
                {
                    fiveLevelStyle.ListFormat.List = list;
                    fiveLevelStyle.ListFormat.ListLevelNumber = 4;
                    fiveLevelStyle.ListFormat.ListLevel.StartAt = 1;
                    fiveLevelStyle.ListFormat.ListLevel.RestartAfterLevel = 3;
                    fiveLevelStyle.ListFormat.ListLevel.NumberFormat = "";
                    fiveLevelStyle.ListFormat.ListLevel.TextPosition = 0;
                    fiveLevelStyle.ListFormat.ListLevel.TabPosition = 1;
                    fiveLevelStyle.ListFormat.ListLevel.NumberPosition = 1.0;
                    fiveLevelStyle.ListFormat.ListLevel.IsLegal = true;
                    fiveLevelStyle.ListFormat.ListLevel.Alignment = ListLevelAlignment.Left;
                }
                #endregion
                #region 6级标题
                Style sixLevelStyle = doc.Styles.Add(Aspose.Words.StyleType.Paragraph, AsposeHelper.STYLE_LEVEL6);
                sixLevelStyle.Font.Size = 14;
                sixLevelStyle.Font.Name = "宋体";
                sixLevelStyle.ParagraphFormat.SpaceAfter = 12;
                sixLevelStyle.ParagraphFormat.KeepWithNext = true;
                sixLevelStyle.ParagraphFormat.OutlineLevel = OutlineLevel.Level6;
                if (isHaveSN)
                {
                    sixLevelStyle.ListFormat.List = list;
                    sixLevelStyle.ListFormat.ListLevelNumber = 5;
                    sixLevelStyle.ListFormat.ListLevel.StartAt = 1;
                    sixLevelStyle.ListFormat.ListLevel.RestartAfterLevel = 4;
                    sixLevelStyle.ListFormat.ListLevel.TextPosition = 0;
                    sixLevelStyle.ListFormat.ListLevel.TabPosition = 1;
                    sixLevelStyle.ListFormat.ListLevel.NumberPosition = 1.0;
                    sixLevelStyle.ListFormat.ListLevel.IsLegal = true;
                    sixLevelStyle.ListFormat.ListLevel.Alignment = ListLevelAlignment.Left;
                }
                #endregion
                #region 正文灰块样式
                Style styleContent = doc.Styles.Add(Aspose.Words.StyleType.Paragraph, AsposeHelper.STYLE_CONTENT);
                styleContent.Font.Size = 10.5;
                styleContent.Font.Name = "宋体";
                styleContent.ParagraphFormat.KeepWithNext = true;
                styleContent.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                styleContent.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                #endregion
                #region 正文灰块样式(右对齐)
                Style styleContentRight = doc.Styles.Add(Aspose.Words.StyleType.Paragraph, AsposeHelper.STYLE_CONTENT_RIGHT);
                styleContentRight.Font.Size = 10.5;
                styleContentRight.Font.Name = "宋体";
                styleContentRight.ParagraphFormat.KeepWithNext = true;
                styleContentRight.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                styleContentRight.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
                #endregion
                #region 正文灰块样式(居中)
                Style styleContentCenter = doc.Styles.Add(Aspose.Words.StyleType.Paragraph, AsposeHelper.STYLE_CONTENT_CENTER);
                styleContentCenter.Font.Size = 10.5;
                styleContentCenter.Font.Name = "宋体";
                styleContentCenter.ParagraphFormat.KeepWithNext = true;
                styleContentCenter.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                styleContentCenter.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
                styleContentCenter.ParagraphFormat.LineSpacingRule = LineSpacingRule.Exactly;
                styleContentCenter.ParagraphFormat.LineSpacing = 12;
                #endregion
                #region 正文灰块样式(非LEVEL)
                Style styleContentNoLevel = doc.Styles.Add(Aspose.Words.StyleType.Paragraph, AsposeHelper.STYLE_CONTENT_NoLEVEL);
                styleContentNoLevel.Font.Size = 10.5;
                styleContentNoLevel.Font.Name = "宋体";
                styleContentNoLevel.ParagraphFormat.KeepWithNext = false;
                styleContentNoLevel.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                styleContentNoLevel.ParagraphFormat.LineSpacingRule = LineSpacingRule.Exactly;
                styleContentNoLevel.ParagraphFormat.LineSpacing = 12;
                #endregion
                #region 表格标题样式
                Style TableTitleStyleCenter = doc.Styles.Add(Aspose.Words.StyleType.Paragraph, AsposeHelper.STYLE_TABLE_HEADER_CENTER);
                TableTitleStyleCenter.Font.Size = 10.5;
                TableTitleStyleCenter.Font.Bold = true;
                TableTitleStyleCenter.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                TableTitleStyleCenter.Font.Name = "宋体";
                TableTitleStyleCenter.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
                Style TableTitleStyleLeft = doc.Styles.Add(Aspose.Words.StyleType.Paragraph, AsposeHelper.STYLE_TABLE_HEADER_LEFT);
                TableTitleStyleLeft.Font.Size = 10.5;
                TableTitleStyleLeft.Font.Bold = true;
                TableTitleStyleLeft.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                TableTitleStyleLeft.Font.Name = "宋体";
                TableTitleStyleLeft.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
                Style TableTitleStyleLRight = doc.Styles.Add(Aspose.Words.StyleType.Paragraph, AsposeHelper.STYLE_TABLE_HEADER_RIGHT);
                TableTitleStyleLRight.Font.Size = 10.5;
                TableTitleStyleLRight.Font.Bold = true;
                TableTitleStyleLRight.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                TableTitleStyleLRight.Font.Name = "宋体";
                TableTitleStyleLRight.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
                #endregion
                #region 表格内容区域
                Style TableContentStyleLeft = doc.Styles.Add(Aspose.Words.StyleType.Paragraph, AsposeHelper.STYLE_TABLE_CELL_LEFT);
                TableContentStyleLeft.Font.Size = 10.5;
                TableContentStyleLeft.Font.Bold = false;
                TableContentStyleLeft.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                TableContentStyleLeft.Font.Name = "宋体";
                TableContentStyleLeft.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
                Style TableContentStyleCenter = doc.Styles.Add(Aspose.Words.StyleType.Paragraph, AsposeHelper.STYLE_TABLE_CELL_CENTER);
                TableContentStyleCenter.Font.Size = 10.5;
                TableContentStyleCenter.Font.Bold = false;
                TableContentStyleCenter.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                TableContentStyleCenter.Font.Name = "宋体";
                TableContentStyleCenter.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
                Style styleCellTextRight = doc.Styles.Add(Aspose.Words.StyleType.Paragraph, AsposeHelper.STYLE_TABLE_CELL_RIGHT);
                styleCellTextRight.Font.Size = 10.5;
                styleCellTextRight.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                styleCellTextRight.Font.Name = "宋体";
                styleCellTextRight.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
                #endregion
            }
            catch
            { 
            
            }

        }

        public static void ReplaceDocumentStyle(Document doc)
        {
            NodeCollection paragraphs = doc.GetChildNodes(NodeType.Paragraph, true);

            foreach (Paragraph p in paragraphs)
            {
                if (p.ParagraphFormat.OutlineLevel == OutlineLevel.Level1)
                {
                    p.ParagraphFormat.Style = doc.Styles[AsposeHelper.STYLE_LEVEL1];
                }
                else if (p.ParagraphFormat.OutlineLevel == OutlineLevel.Level2)
                {
                    p.ParagraphFormat.Style = doc.Styles[AsposeHelper.STYLE_LEVEL2];
                }
                else if (p.ParagraphFormat.OutlineLevel == OutlineLevel.Level3)
                {
                    p.ParagraphFormat.Style = doc.Styles[AsposeHelper.STYLE_LEVEL3];
                }
                else if (p.ParagraphFormat.OutlineLevel == OutlineLevel.Level4)
                {
                    p.ParagraphFormat.Style = doc.Styles[AsposeHelper.STYLE_LEVEL4];
                }
                else if (p.ParagraphFormat.OutlineLevel == OutlineLevel.Level5)
                {
                    p.ParagraphFormat.Style = doc.Styles[AsposeHelper.STYLE_LEVEL5];
                }
                else if (p.ParagraphFormat.OutlineLevel == OutlineLevel.Level6)
                {
                    p.ParagraphFormat.Style = doc.Styles[AsposeHelper.STYLE_LEVEL6];
                }

            }
        }

        /// <summary>
        /// 移除Document中所有指定级别的标题
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="level">级别</param>
        public static void RemoveDocumnetLevelTitle(Document doc, int level)
        {
            NodeCollection paragraphs = doc.GetChildNodes(NodeType.Paragraph, true);

            foreach (Paragraph p in paragraphs)
            {
                if (level == -1)
                {
                    if (p.ParagraphFormat.OutlineLevel == OutlineLevel.Level1 
                        && p.ParagraphFormat.OutlineLevel == (OutlineLevel)level)
                    {
                        paragraphs.Remove(p);
                    }
                    else if (p.ParagraphFormat.OutlineLevel == OutlineLevel.Level2 
                        && p.ParagraphFormat.OutlineLevel == (OutlineLevel)level)
                    {
                        paragraphs.Remove(p);
                    }
                    else if (p.ParagraphFormat.OutlineLevel == OutlineLevel.Level3 
                        && p.ParagraphFormat.OutlineLevel == (OutlineLevel)level)
                    {
                        paragraphs.Remove(p);
                    }
                    else if (p.ParagraphFormat.OutlineLevel ==OutlineLevel.Level4 
                        && p.ParagraphFormat.OutlineLevel == (OutlineLevel)level)
                    {
                        paragraphs.Remove(p);
                    }
                    else if (p.ParagraphFormat.OutlineLevel == OutlineLevel.Level5 
                        && p.ParagraphFormat.OutlineLevel == (OutlineLevel)level)
                    {
                        paragraphs.Remove(p);
                    }
                    else if (p.ParagraphFormat.OutlineLevel == OutlineLevel.Level6 
                        && p.ParagraphFormat.OutlineLevel == (OutlineLevel)level)
                    {
                        paragraphs.Remove(p);
                    }
                }
                else {
                    if (p.ParagraphFormat.OutlineLevel == OutlineLevel.Level1
                        || p.ParagraphFormat.OutlineLevel == OutlineLevel.Level2
                        || p.ParagraphFormat.OutlineLevel == OutlineLevel.Level3
                        || p.ParagraphFormat.OutlineLevel == OutlineLevel.Level4
                        || p.ParagraphFormat.OutlineLevel == OutlineLevel.Level5
                        || p.ParagraphFormat.OutlineLevel == OutlineLevel.Level6)
                    {
                        paragraphs.Remove(p);
                    }
                }
            }
        }
    }
}
