using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Aspose.Words;
using Aspose.Words.Tables;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.ComplaintsObjection;
using Aspose.Words.Lists;
using Row = Aspose.Words.Tables.Row;
using Aspose.Words.Drawing;
using WELRITEC.QueryClarifyForPM.Model;
using Aspose.Words.Saving;
using WELRITEC.ComplaintsObjectionModels;
using WELRITEC.PDFSignModels;

namespace WELRITEC.ComplaintsObjection.Common
{
    public static class AsposeHelper
    {

        public const string MSG_OK = "OK";
        public const string STYLE_LEVEL1 = "StyleLevel1";
        public const string STYLE_LEVEL2 = "StyleLevel2";
        public const string STYLE_LEVEL3 = "StyleLevel3";
        public const string STYLE_LEVEL4 = "StyleLevel4";
        public const string STYLE_LEVEL5 = "StyleLevel5";
        public const string STYLE_LEVEL6 = "StyleLevel6";
        public const string STYLE_CONTENT = "StyleContent";
        public const string STYLE_TABLE_HEADER_LEFT = "StyletTitleLeft";
        public const string STYLE_TABLE_HEADER_CENTER = "StyletTitleCenter";
        public const string STYLE_TABLE_HEADER_RIGHT = "StyletTitleRight";
        public const string STYLE_TABLE_CELL_LEFT = "styleCellTextLeft";
        public const string STYLE_TABLE_CELL_CENTER = "styleCellTextCenter";
        public const string STYLE_TABLE_CELL_RIGHT = "styleCellTextRight";
        public static string StylePath = SettingConfig.SystemConfigManager().GetWorkPath() + @"\Qualifications\BidFileStyle.xml";

        #region 操作Word的通用方法

        /// <summary>
        /// 创建Word文档
        /// </summary>
        public static Document CreateDocument(string path, out string Msg)
        {
            try
            {
                Document doc = new Document(path);
                AsposeHelper.AddStyle(doc);
                Msg = MSG_OK;
                return doc;
            }
            catch (Exception ex)
            {
                Msg = ex.Message;
            }
            return null;
        }

        public static Document CreateDocument(out string Msg)
        {
            try
            {
                Document doc = new Document();
                AsposeHelper.AddStyle(doc);
                Msg = MSG_OK;
                return doc;
            }
            catch (Exception ex)
            {
                Msg = ex.Message;
            }
            return null;
        }

        /// <summary>
        /// 授权
        /// </summary>
        public static Boolean AuthorizationLicense()
        {
            try
            {
                Aspose.Words.License lic = new Aspose.Words.License();
                if (!lic.IsLicensed)
                {
                    lic.SetLicense("Aspose.Words.lic");
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static Boolean SetPage(Document doc, DocumentBuilder builder, int startNum)
        {
            try
            {
                //设置页眉页脚、起始页码和页码式样阿拉伯数字
                PageSetup pageSetup2 = doc.Sections[0].PageSetup;

                pageSetup2.PageStartingNumber = startNum;
                pageSetup2.PageNumberStyle = NumberStyle.Arabic;

                //创建页脚
                builder.MoveToHeaderFooter(HeaderFooterType.FooterPrimary);
                builder.ParagraphFormat.Alignment = ParagraphAlignment.Center;

                builder.InsertField("PAGE", "");
                builder.Write("/");
                builder.InsertField("NUMPAGES", "");
            }
            catch
            { return false; }

            return true;
        }

        #region 样式设置

        /// <summary>
        /// 为文档添加样式
        /// </summary>
        public static void AddStyle(Document doc)
        {
            try
            {
                if (Consts.language != null)
                {
                    StylePath = SettingConfig.SystemConfigManager().GetWorkPath() + @"\ComplaintsObjection\BidFileStyle." + Consts.language + ".xml";
                    if (!File.Exists(StylePath))
                    {
                        string sourceStyle = Path.Combine(ApplicationConsts.GetApplicationStartupRootPath(), @"Template\BidLibrary\ComplaintsObjection\BidFileStyle." + Consts.language + ".xml");
                        if (File.Exists(sourceStyle))
                        {
                            File.Copy(sourceStyle, StylePath, true);
                        }
                        else
                        {
                            StylePath = SettingConfig.SystemConfigManager().GetWorkPath() + @"\ComplaintsObjection\BidFileStyle.xml";
                        }
                    }
                }
                if (File.Exists(StylePath))
                {
                    List<QueryClarifyForPM.Model.WordStyle> listword = XmlSerializerHelper.DeserializerFromFile<List<WordStyle>>(StylePath, "BidFileStyles");
                    AddCustomStyle(doc, listword);
                }
                else
                {
                    AddDefinedStyle(doc);
                }

            }
            catch
            {
                AddDefinedStyle(doc);
            }
        }

        /// <summary>
        /// 设置Word的默认样式
        /// </summary>
        private static void AddDefinedStyle(Document doc)
        {
            try
            {
                //为文档创建列表模板
                Aspose.Words.Lists.List list = doc.Lists.Add(ListTemplate.NumberDefault);

                //创建一级标题样式
                Style headStyle1 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_LEVEL1);
                headStyle1.Font.Size = 21;
                headStyle1.Font.Name = "宋体";
                headStyle1.ParagraphFormat.SpaceAfter = 12;
                headStyle1.ParagraphFormat.KeepWithNext = true;
                headStyle1.ParagraphFormat.OutlineLevel = OutlineLevel.Level1;
                headStyle1.ListFormat.List = list;
                headStyle1.ListFormat.ListLevelNumber = 0;
                headStyle1.ListFormat.ListLevel.StartAt = 1;
                headStyle1.ListFormat.ListLevel.NumberFormat = "\u0000";
                headStyle1.ListFormat.ListLevel.TextPosition = 0;
                headStyle1.ListFormat.ListLevel.TabPosition = 1;
                headStyle1.ListFormat.ListLevel.NumberPosition = 1;
                headStyle1.ListFormat.ListLevel.IsLegal = true;
                headStyle1.ListFormat.ListLevel.Alignment = ListLevelAlignment.Left;

                //创建二级标题样式
                Style headStyle2 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_LEVEL2);
                headStyle2.Font.Size = 16;
                headStyle2.Font.Name = "宋体";
                headStyle2.ParagraphFormat.SpaceAfter = 12;
                headStyle2.ParagraphFormat.KeepWithNext = true;
                headStyle2.ParagraphFormat.OutlineLevel = OutlineLevel.Level2;
                headStyle2.ListFormat.List = list;
                headStyle2.ListFormat.ListLevelNumber = 1;
                headStyle2.ListFormat.ListLevel.StartAt = 1;
                headStyle2.ListFormat.ListLevel.RestartAfterLevel = 0;
                headStyle2.ListFormat.ListLevel.NumberFormat = "\u0000.\u0001";
                headStyle2.ListFormat.ListLevel.TextPosition = 0;
                headStyle2.ListFormat.ListLevel.TabPosition = 1;
                headStyle2.ListFormat.ListLevel.NumberPosition = 1;
                headStyle2.ListFormat.ListLevel.IsLegal = true;
                headStyle2.ListFormat.ListLevel.Alignment = ListLevelAlignment.Left;

                //创建三级标题样式
                Style headStyle3 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_LEVEL3);
                headStyle3.Font.Size = 14;
                headStyle3.Font.Name = "宋体";
                headStyle3.ParagraphFormat.SpaceAfter = 12;
                headStyle3.ParagraphFormat.KeepWithNext = true;
                headStyle3.ParagraphFormat.OutlineLevel = OutlineLevel.Level3;
                headStyle3.ListFormat.List = list;
                headStyle3.ListFormat.ListLevelNumber = 2;
                headStyle3.ListFormat.ListLevel.StartAt = 1;
                headStyle3.ListFormat.ListLevel.RestartAfterLevel = 1;
                headStyle3.ListFormat.ListLevel.NumberFormat = "\u0000.\u0001.\u0002";
                headStyle3.ListFormat.ListLevel.TextPosition = 0;
                headStyle3.ListFormat.ListLevel.TabPosition = 1;
                headStyle3.ListFormat.ListLevel.NumberPosition = 1;
                headStyle3.ListFormat.ListLevel.IsLegal = true;
                headStyle3.ListFormat.ListLevel.Alignment = ListLevelAlignment.Left;

                //创建四级标题样式
                Style headStyle4 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_LEVEL4);
                headStyle4.Font.Size = 14;
                headStyle4.Font.Name = "宋体";
                headStyle4.ParagraphFormat.SpaceAfter = 12;
                headStyle4.ParagraphFormat.KeepWithNext = true;
                headStyle4.ParagraphFormat.OutlineLevel = OutlineLevel.Level4;
                headStyle4.ListFormat.List = list;
                headStyle4.ListFormat.ListLevelNumber = 3;
                headStyle4.ListFormat.ListLevel.StartAt = 1;
                headStyle4.ListFormat.ListLevel.RestartAfterLevel = 2;
                headStyle4.ListFormat.ListLevel.NumberFormat = "";
                headStyle4.ListFormat.ListLevel.TextPosition = 0;
                headStyle4.ListFormat.ListLevel.TabPosition = 1;
                headStyle4.ListFormat.ListLevel.NumberPosition = 1;
                headStyle4.ListFormat.ListLevel.IsLegal = true;
                headStyle4.ListFormat.ListLevel.Alignment = ListLevelAlignment.Left;

                //创建五级标题样式
                Style headStyle5 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_LEVEL5);
                headStyle5.Font.Size = 14;
                headStyle5.Font.Name = "宋体";
                headStyle5.ParagraphFormat.SpaceAfter = 12;
                headStyle5.ParagraphFormat.KeepWithNext = true;
                headStyle5.ParagraphFormat.OutlineLevel = OutlineLevel.Level5;
                headStyle5.ListFormat.List = list;
                headStyle5.ListFormat.ListLevelNumber = 4;
                headStyle5.ListFormat.ListLevel.StartAt = 1;
                headStyle5.ListFormat.ListLevel.RestartAfterLevel = 3;
                headStyle5.ListFormat.ListLevel.NumberFormat = "";
                headStyle5.ListFormat.ListLevel.TextPosition = 0;
                headStyle5.ListFormat.ListLevel.TabPosition = 1;
                headStyle5.ListFormat.ListLevel.NumberPosition = 1;
                headStyle5.ListFormat.ListLevel.IsLegal = true;
                headStyle5.ListFormat.ListLevel.Alignment = ListLevelAlignment.Left;

                //创建六级标题样式
                Style headStyle6 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_LEVEL6);
                headStyle6.Font.Size = 14;
                headStyle6.Font.Name = "宋体";
                headStyle6.ParagraphFormat.SpaceAfter = 12;
                headStyle6.ParagraphFormat.KeepWithNext = true;
                headStyle6.ParagraphFormat.OutlineLevel = OutlineLevel.Level6;
                headStyle6.ListFormat.List = list;
                headStyle6.ListFormat.ListLevelNumber = 5;
                headStyle6.ListFormat.ListLevel.StartAt = 1;
                headStyle6.ListFormat.ListLevel.RestartAfterLevel = 4;
                headStyle6.ListFormat.ListLevel.NumberFormat = "";
                headStyle6.ListFormat.ListLevel.TextPosition = 0;
                headStyle6.ListFormat.ListLevel.TabPosition = 1;
                headStyle6.ListFormat.ListLevel.NumberPosition = 1;
                headStyle6.ListFormat.ListLevel.IsLegal = true;
                headStyle6.ListFormat.ListLevel.Alignment = ListLevelAlignment.Left;

                //内容样式
                Style contentStyle = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_CONTENT);
                contentStyle.Font.Size = 10.5;
                contentStyle.Font.Name = "宋体";
                contentStyle.ParagraphFormat.KeepWithNext = true;
                contentStyle.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;


                //表头样式-文字居中
                Style tableHeaderStyle = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_TABLE_HEADER_CENTER);
                tableHeaderStyle.Font.Size = 10.5;
                tableHeaderStyle.Font.Bold = false;
                tableHeaderStyle.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                tableHeaderStyle.Font.Name = "宋体";
                tableHeaderStyle.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                //表头样式-文字左对齐
                Style tableHeaderStyle1 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_TABLE_HEADER_LEFT);
                tableHeaderStyle1.Font.Size = 10.5;
                tableHeaderStyle1.Font.Bold = false;
                tableHeaderStyle1.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                tableHeaderStyle1.Font.Name = "宋体";
                tableHeaderStyle1.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                //表头样式-文字右对齐
                Style tableHeaderStyle2 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_TABLE_HEADER_RIGHT);
                tableHeaderStyle2.Font.Size = 10.5;
                tableHeaderStyle2.Font.Bold = false;
                tableHeaderStyle2.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                tableHeaderStyle2.Font.Name = "宋体";
                tableHeaderStyle2.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                //表格内容样式-文字左对齐
                Style tableCellStyle = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_TABLE_CELL_LEFT);
                tableCellStyle.Font.Size = 10.5;
                tableCellStyle.Font.Bold = false;
                tableCellStyle.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                tableCellStyle.Font.Name = "宋体";
                tableCellStyle.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                //表格内容样式-文字居中对齐
                Style tableCellStyle1 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_TABLE_CELL_CENTER);
                tableCellStyle1.Font.Size = 10.5;
                tableCellStyle1.Font.Bold = false;
                tableCellStyle1.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                tableCellStyle1.Font.Name = "宋体";
                tableCellStyle1.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                //表格内容样式-文字右对齐
                Style tableCellStyle2 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_TABLE_CELL_RIGHT);
                tableCellStyle2.Font.Size = 10.5;
                tableCellStyle2.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                tableCellStyle2.Font.Name = "宋体";
                tableCellStyle2.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
            }
            catch
            { }
        }

        /// <summary>
        /// 替换文档的段落样式从而控制字体
        /// </summary>
        /// <param name="doc">替换的文档</param>
        public static void ReplaceDocumentStyle(Document doc)
        {
            NodeCollection paraList = doc.GetChildNodes(NodeType.Paragraph, true);
            foreach (Paragraph para in paraList)
            {
                if (para.ParagraphFormat.OutlineLevel == OutlineLevel.Level1)
                {
                    para.ParagraphFormat.Style = doc.Styles[AsposeHelper.STYLE_LEVEL1];
                }
                else if (para.ParagraphFormat.OutlineLevel == OutlineLevel.Level2)
                {
                    para.ParagraphFormat.Style = doc.Styles[AsposeHelper.STYLE_LEVEL2];
                }
                else if (para.ParagraphFormat.OutlineLevel == OutlineLevel.Level3)
                {
                    para.ParagraphFormat.Style = doc.Styles[AsposeHelper.STYLE_LEVEL3];
                }
                else if (para.ParagraphFormat.OutlineLevel == OutlineLevel.Level4)
                {
                    para.ParagraphFormat.Style = doc.Styles[AsposeHelper.STYLE_LEVEL4];
                }
                else if (para.ParagraphFormat.OutlineLevel == OutlineLevel.Level5)
                {
                    para.ParagraphFormat.Style = doc.Styles[AsposeHelper.STYLE_LEVEL5];
                }
                else if (para.ParagraphFormat.OutlineLevel == OutlineLevel.Level6)
                {
                    para.ParagraphFormat.Style = doc.Styles[AsposeHelper.STYLE_LEVEL6];
                }
            }
        }

        #endregion

        #region 对文档做进一步操作

        /// <summary>
        /// 删除文档中的标题
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="level">标题级别</param>
        public static void RemoveDocumnetLevelTitle(Document doc, int level)
        {
            NodeCollection paraList = doc.GetChildNodes(NodeType.Paragraph, true);
            foreach (Paragraph para in paraList)
            {
                if (level == -1)
                {
                    if (para.ParagraphFormat.OutlineLevel == OutlineLevel.Level1 && para.ParagraphFormat.OutlineLevel == ((OutlineLevel)level))
                    {
                        paraList.Remove(para);
                    }
                    else if (para.ParagraphFormat.OutlineLevel == OutlineLevel.Level2 && para.ParagraphFormat.OutlineLevel == ((OutlineLevel)level))
                    {
                        paraList.Remove(para);
                    }
                    else if (para.ParagraphFormat.OutlineLevel == OutlineLevel.Level3 && para.ParagraphFormat.OutlineLevel == ((OutlineLevel)level))
                    {
                        paraList.Remove(para);
                    }
                    else if (para.ParagraphFormat.OutlineLevel == OutlineLevel.Level4 && para.ParagraphFormat.OutlineLevel == ((OutlineLevel)level))
                    {
                        paraList.Remove(para);
                    }
                    else if (para.ParagraphFormat.OutlineLevel == OutlineLevel.Level5 && para.ParagraphFormat.OutlineLevel == ((OutlineLevel)level))
                    {
                        paraList.Remove(para);
                    }
                    else if (para.ParagraphFormat.OutlineLevel == OutlineLevel.Level6 && para.ParagraphFormat.OutlineLevel == ((OutlineLevel)level))
                    {
                        paraList.Remove(para);
                    }
                }
                else
                {
                    if (para.ParagraphFormat.OutlineLevel == OutlineLevel.Level1 ||
                         para.ParagraphFormat.OutlineLevel == OutlineLevel.Level2 ||
                         para.ParagraphFormat.OutlineLevel == OutlineLevel.Level3 ||
                         para.ParagraphFormat.OutlineLevel == OutlineLevel.Level4 ||
                         para.ParagraphFormat.OutlineLevel == OutlineLevel.Level5 ||
                         para.ParagraphFormat.OutlineLevel == OutlineLevel.Level6)
                    {
                        paraList.Remove(para);
                    }
                }
            }
        }

        /// <summary>
        /// 加载自定义样式
        /// </summary>
        private static void AddCustomStyle(Document doc, List<WordStyle> listword)
        {
            string topic = "正文";
            string tableHead = "表头";
            string tableCell = "单元格";
            string capation = "标题";
            Consts.GetLangHelperInstance().GetValueByKey("FrmSetDocumentStyle_lab7", ref topic);
            Consts.GetLangHelperInstance().GetValueByKey("FrmSetDocumentStyle_lab8", ref tableHead);
            Consts.GetLangHelperInstance().GetValueByKey("FrmSetDocumentStyle_lab9", ref tableCell);
            Consts.GetLangHelperInstance().GetValueByKey("FrmSetDocumentStyle_title", ref capation);
            try
            {
                //为文档创建列表模板
                Aspose.Words.Lists.List list = doc.Lists.Add(ListTemplate.NumberDefault);

                //创建一级标题样式
                WordStyle ws = FindStyle(capation + "1", listword);
                if (ws != null)
                {
                    Style headStyle1 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_LEVEL1);
                    headStyle1.Font.Size = (double)(ws.FontSize);
                    headStyle1.Font.Name = (ws.FontName);
                    headStyle1.Font.Bold = (ws.IsBold);
                    headStyle1.ParagraphFormat.SpaceAfter = 12;
                    headStyle1.ParagraphFormat.KeepWithNext = true;
                    headStyle1.ParagraphFormat.OutlineLevel = OutlineLevel.Level1;
                    headStyle1.ListFormat.List = list;
                    headStyle1.ListFormat.ListLevelNumber = 0;
                    headStyle1.ListFormat.ListLevel.StartAt = 1;
                    headStyle1.ListFormat.ListLevel.NumberFormat = "\u0000";
                    headStyle1.ListFormat.ListLevel.TextPosition = 0;
                    headStyle1.ListFormat.ListLevel.TabPosition = 1;
                    headStyle1.ListFormat.ListLevel.NumberPosition = 1;
                    headStyle1.ListFormat.ListLevel.IsLegal = true;
                    headStyle1.ListFormat.ListLevel.Alignment = ListLevelAlignment.Left;
                }
                else
                {
                    Style headStyle1 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_LEVEL1);
                    headStyle1.Font.Size = 21;
                    headStyle1.Font.Name = "宋体";
                    headStyle1.ParagraphFormat.SpaceAfter = 12;
                    headStyle1.ParagraphFormat.KeepWithNext = true;
                    headStyle1.ParagraphFormat.OutlineLevel = OutlineLevel.Level1;
                    headStyle1.ListFormat.List = list;
                    headStyle1.ListFormat.ListLevelNumber = 0;
                    headStyle1.ListFormat.ListLevel.StartAt = 1;
                    headStyle1.ListFormat.ListLevel.NumberFormat = "\u0000";
                    headStyle1.ListFormat.ListLevel.TextPosition = 0;
                    headStyle1.ListFormat.ListLevel.TabPosition = 1;
                    headStyle1.ListFormat.ListLevel.NumberPosition = 1;
                    headStyle1.ListFormat.ListLevel.IsLegal = true;
                    headStyle1.ListFormat.ListLevel.Alignment = ListLevelAlignment.Left;
                }

                //创建二级标题样式
                ws = FindStyle(capation + "2", listword);
                if (ws != null)
                {
                    Style headStyle2 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_LEVEL2);
                    headStyle2.Font.Size = (double)(ws.FontSize);
                    headStyle2.Font.Name = (ws.FontName);
                    headStyle2.Font.Bold = (ws.IsBold);
                    headStyle2.ParagraphFormat.SpaceAfter = 12;
                    headStyle2.ParagraphFormat.KeepWithNext = true;
                    headStyle2.ParagraphFormat.OutlineLevel = OutlineLevel.Level2;
                    headStyle2.ListFormat.List = list;
                    headStyle2.ListFormat.ListLevelNumber = 1;
                    headStyle2.ListFormat.ListLevel.StartAt = 1;
                    headStyle2.ListFormat.ListLevel.RestartAfterLevel = 0;
                    headStyle2.ListFormat.ListLevel.NumberFormat = "\u0000.\u0001";
                    headStyle2.ListFormat.ListLevel.TextPosition = 0;
                    headStyle2.ListFormat.ListLevel.TabPosition = 1;
                    headStyle2.ListFormat.ListLevel.NumberPosition = 1;
                    headStyle2.ListFormat.ListLevel.IsLegal = true;
                    headStyle2.ListFormat.ListLevel.Alignment = ListLevelAlignment.Left;
                }
                else
                {
                    Style headStyle2 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_LEVEL2);
                    headStyle2.Font.Size = 16;
                    headStyle2.Font.Name = "宋体";
                    headStyle2.ParagraphFormat.SpaceAfter = 12;
                    headStyle2.ParagraphFormat.KeepWithNext = true;
                    headStyle2.ParagraphFormat.OutlineLevel = OutlineLevel.Level2;
                    headStyle2.ListFormat.List = list;
                    headStyle2.ListFormat.ListLevelNumber = 1;
                    headStyle2.ListFormat.ListLevel.StartAt = 1;
                    headStyle2.ListFormat.ListLevel.RestartAfterLevel = 0;
                    headStyle2.ListFormat.ListLevel.NumberFormat = "\u0000.\u0001";
                    headStyle2.ListFormat.ListLevel.TextPosition = 0;
                    headStyle2.ListFormat.ListLevel.TabPosition = 1;
                    headStyle2.ListFormat.ListLevel.NumberPosition = 1;
                    headStyle2.ListFormat.ListLevel.IsLegal = true;
                    headStyle2.ListFormat.ListLevel.Alignment = ListLevelAlignment.Left;
                }
                //创建三级标题样式
                ws = FindStyle(capation + "3", listword);
                if (ws != null)
                {
                    Style headStyle3 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_LEVEL3);
                    headStyle3.Font.Size = (double)(ws.FontSize);
                    headStyle3.Font.Name = (ws.FontName);
                    headStyle3.Font.Bold = (ws.IsBold);
                    headStyle3.ParagraphFormat.SpaceAfter = 12;
                    headStyle3.ParagraphFormat.KeepWithNext = true;
                    headStyle3.ParagraphFormat.OutlineLevel = OutlineLevel.Level3;
                    headStyle3.ListFormat.List = list;
                    headStyle3.ListFormat.ListLevelNumber = 2;
                    headStyle3.ListFormat.ListLevel.StartAt = 1;
                    headStyle3.ListFormat.ListLevel.RestartAfterLevel = 1;
                    headStyle3.ListFormat.ListLevel.NumberFormat = "\u0000.\u0001.\u0002";
                    headStyle3.ListFormat.ListLevel.TextPosition = 0;
                    headStyle3.ListFormat.ListLevel.TabPosition = 1;
                    headStyle3.ListFormat.ListLevel.NumberPosition = 1;
                    headStyle3.ListFormat.ListLevel.IsLegal = true;
                    headStyle3.ListFormat.ListLevel.Alignment = ListLevelAlignment.Left;
                }
                else
                {
                    Style headStyle3 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_LEVEL3);
                    headStyle3.Font.Size = 14;
                    headStyle3.Font.Name = "宋体";
                    headStyle3.ParagraphFormat.SpaceAfter = 12;
                    headStyle3.ParagraphFormat.KeepWithNext = true;
                    headStyle3.ParagraphFormat.OutlineLevel = OutlineLevel.Level3;
                    headStyle3.ListFormat.List = list;
                    headStyle3.ListFormat.ListLevelNumber = 2;
                    headStyle3.ListFormat.ListLevel.StartAt = 1;
                    headStyle3.ListFormat.ListLevel.RestartAfterLevel = 1;
                    headStyle3.ListFormat.ListLevel.NumberFormat = "\u0000.\u0001.\u0002";
                    headStyle3.ListFormat.ListLevel.TextPosition = 0;
                    headStyle3.ListFormat.ListLevel.TabPosition = 1;
                    headStyle3.ListFormat.ListLevel.NumberPosition = 1;
                    headStyle3.ListFormat.ListLevel.IsLegal = true;
                    headStyle3.ListFormat.ListLevel.Alignment = ListLevelAlignment.Left;
                }
                //创建四级标题样式
                ws = FindStyle(capation + "4", listword);
                if (ws != null)
                {
                    Style headStyle4 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_LEVEL4);
                    headStyle4.Font.Size = (double)(ws.FontSize);
                    headStyle4.Font.Name = (ws.FontName);
                    headStyle4.Font.Bold = (ws.IsBold);
                    headStyle4.ParagraphFormat.SpaceAfter = 12;
                    headStyle4.ParagraphFormat.KeepWithNext = true;
                    headStyle4.ParagraphFormat.OutlineLevel = OutlineLevel.Level4;
                    headStyle4.ListFormat.List = list;
                    headStyle4.ListFormat.ListLevelNumber = 3;
                    headStyle4.ListFormat.ListLevel.StartAt = 1;
                    headStyle4.ListFormat.ListLevel.RestartAfterLevel = 2;
                    headStyle4.ListFormat.ListLevel.NumberFormat = "";
                    headStyle4.ListFormat.ListLevel.TextPosition = 0;
                    headStyle4.ListFormat.ListLevel.TabPosition = 1;
                    headStyle4.ListFormat.ListLevel.NumberPosition = 1;
                    headStyle4.ListFormat.ListLevel.IsLegal = true;
                    headStyle4.ListFormat.ListLevel.Alignment = ListLevelAlignment.Left;
                }
                else
                {
                    Style headStyle4 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_LEVEL4);
                    headStyle4.Font.Size = 14;
                    headStyle4.Font.Name = "宋体";
                    headStyle4.ParagraphFormat.SpaceAfter = 12;
                    headStyle4.ParagraphFormat.KeepWithNext = true;
                    headStyle4.ParagraphFormat.OutlineLevel = OutlineLevel.Level4;
                    headStyle4.ListFormat.List = list;
                    headStyle4.ListFormat.ListLevelNumber = 3;
                    headStyle4.ListFormat.ListLevel.StartAt = 1;
                    headStyle4.ListFormat.ListLevel.RestartAfterLevel = 2;
                    headStyle4.ListFormat.ListLevel.NumberFormat = "";
                    headStyle4.ListFormat.ListLevel.TextPosition = 0;
                    headStyle4.ListFormat.ListLevel.TabPosition = 1;
                    headStyle4.ListFormat.ListLevel.NumberPosition = 1;
                    headStyle4.ListFormat.ListLevel.IsLegal = true;
                    headStyle4.ListFormat.ListLevel.Alignment = ListLevelAlignment.Left;
                }
                //创建五级标题样式
                ws = FindStyle(capation + "5", listword);
                if (ws != null)
                {
                    Style headStyle5 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_LEVEL5);
                    headStyle5.Font.Size = (double)(ws.FontSize);
                    headStyle5.Font.Name = (ws.FontName);
                    headStyle5.Font.Bold = (ws.IsBold);
                    headStyle5.ParagraphFormat.SpaceAfter = 12;
                    headStyle5.ParagraphFormat.KeepWithNext = true;
                    headStyle5.ParagraphFormat.OutlineLevel = OutlineLevel.Level5;
                    headStyle5.ListFormat.List = list;
                    headStyle5.ListFormat.ListLevelNumber = 4;
                    headStyle5.ListFormat.ListLevel.StartAt = 1;
                    headStyle5.ListFormat.ListLevel.RestartAfterLevel = 3;
                    headStyle5.ListFormat.ListLevel.NumberFormat = "";
                    headStyle5.ListFormat.ListLevel.TextPosition = 0;
                    headStyle5.ListFormat.ListLevel.TabPosition = 1;
                    headStyle5.ListFormat.ListLevel.NumberPosition = 1;
                    headStyle5.ListFormat.ListLevel.IsLegal = true;
                    headStyle5.ListFormat.ListLevel.Alignment = ListLevelAlignment.Left;
                }
                else
                {
                    Style headStyle5 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_LEVEL5);
                    headStyle5.Font.Size = 14;
                    headStyle5.Font.Name = "宋体";
                    headStyle5.ParagraphFormat.SpaceAfter = 12;
                    headStyle5.ParagraphFormat.KeepWithNext = true;
                    headStyle5.ParagraphFormat.OutlineLevel = OutlineLevel.Level5;
                    headStyle5.ListFormat.List = list;
                    headStyle5.ListFormat.ListLevelNumber = 4;
                    headStyle5.ListFormat.ListLevel.StartAt = 1;
                    headStyle5.ListFormat.ListLevel.RestartAfterLevel = 3;
                    headStyle5.ListFormat.ListLevel.NumberFormat = "";
                    headStyle5.ListFormat.ListLevel.TextPosition = 0;
                    headStyle5.ListFormat.ListLevel.TabPosition = 1;
                    headStyle5.ListFormat.ListLevel.NumberPosition = 1;
                    headStyle5.ListFormat.ListLevel.IsLegal = true;
                    headStyle5.ListFormat.ListLevel.Alignment = ListLevelAlignment.Left;
                }
                //创建六级标题样式
                ws = FindStyle(capation + "6", listword);
                if (ws != null)
                {
                    Style headStyle6 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_LEVEL6);
                    headStyle6.Font.Size = (double)(ws.FontSize);
                    headStyle6.Font.Name = (ws.FontName);
                    headStyle6.Font.Bold = (ws.IsBold);
                    headStyle6.ParagraphFormat.SpaceAfter = 12;
                    headStyle6.ParagraphFormat.KeepWithNext = true;
                    headStyle6.ParagraphFormat.OutlineLevel = OutlineLevel.Level6;
                    headStyle6.ListFormat.List = list;
                    headStyle6.ListFormat.ListLevelNumber = 5;
                    headStyle6.ListFormat.ListLevel.StartAt = 1;
                    headStyle6.ListFormat.ListLevel.RestartAfterLevel = 4;
                    headStyle6.ListFormat.ListLevel.NumberFormat = "";
                    headStyle6.ListFormat.ListLevel.TextPosition = 0;
                    headStyle6.ListFormat.ListLevel.TabPosition = 1;
                    headStyle6.ListFormat.ListLevel.NumberPosition = 1;
                    headStyle6.ListFormat.ListLevel.IsLegal = true;
                    headStyle6.ListFormat.ListLevel.Alignment = ListLevelAlignment.Left;
                }
                else
                {
                    Style headStyle6 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_LEVEL6);
                    headStyle6.Font.Size = 14;
                    headStyle6.Font.Name = "宋体";
                    headStyle6.ParagraphFormat.SpaceAfter = 12;
                    headStyle6.ParagraphFormat.KeepWithNext = true;
                    headStyle6.ParagraphFormat.OutlineLevel = OutlineLevel.Level6;
                    headStyle6.ListFormat.List = list;
                    headStyle6.ListFormat.ListLevelNumber = 5;
                    headStyle6.ListFormat.ListLevel.StartAt = 1;
                    headStyle6.ListFormat.ListLevel.RestartAfterLevel = 4;
                    headStyle6.ListFormat.ListLevel.NumberFormat = "";
                    headStyle6.ListFormat.ListLevel.TextPosition = 0;
                    headStyle6.ListFormat.ListLevel.TabPosition = 1;
                    headStyle6.ListFormat.ListLevel.NumberPosition = 1;
                    headStyle6.ListFormat.ListLevel.IsLegal = true;
                    headStyle6.ListFormat.ListLevel.Alignment = ListLevelAlignment.Left;
                }
                //内容样式
                WordStyle ws2 = FindStyle(topic, listword);
                if (ws2 != null)
                {
                    Style contentStyle = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_CONTENT);
                    contentStyle.Font.Size = (double)(ws2.FontSize);
                    contentStyle.Font.Name = (ws2.FontName);
                    contentStyle.Font.Bold = (ws2.IsBold);
                    contentStyle.ParagraphFormat.KeepWithNext = true;
                    contentStyle.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
                }
                else
                {
                    Style contentStyle = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_CONTENT);
                    contentStyle.Font.Size = 10.5;
                    contentStyle.Font.Name = "宋体";
                    contentStyle.ParagraphFormat.KeepWithNext = true;
                    contentStyle.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
                }
                //表头样式-文字居中
                WordStyle ws3 = FindStyle(tableHead, listword);
                if (ws3 != null)
                {

                    Style tableHeaderStyle = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_TABLE_HEADER_CENTER);
                    tableHeaderStyle.Font.Size = ((double)(ws3.FontSize));
                    tableHeaderStyle.Font.Name = ((ws3.FontName));

                    tableHeaderStyle.Font.Bold = (ws3.IsBold);
                    tableHeaderStyle.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                    tableHeaderStyle.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                    //表头样式-文字左对齐
                    Style tableHeaderStyle1 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_TABLE_HEADER_LEFT);
                    tableHeaderStyle1.Font.Size = ((double)(ws3.FontSize));
                    tableHeaderStyle1.Font.Name = ((ws3.FontName));
                    tableHeaderStyle1.Font.Bold = (ws3.IsBold);
                    tableHeaderStyle1.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                    tableHeaderStyle1.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                    //表头样式-文字右对齐
                    Style tableHeaderStyle2 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_TABLE_HEADER_RIGHT);
                    tableHeaderStyle2.Font.Size = ((double)(ws3.FontSize));
                    tableHeaderStyle2.Font.Name = ((ws3.FontName));
                    tableHeaderStyle2.Font.Bold = (ws3.IsBold);
                    tableHeaderStyle2.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                    tableHeaderStyle2.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
                }
                else
                {
                    Style tableHeaderStyle = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_TABLE_HEADER_CENTER);
                    tableHeaderStyle.Font.Size = 10.5;
                    tableHeaderStyle.Font.Bold = false;
                    tableHeaderStyle.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                    tableHeaderStyle.Font.Name = "宋体";
                    tableHeaderStyle.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                    //表头样式-文字左对齐
                    Style tableHeaderStyle1 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_TABLE_HEADER_LEFT);
                    tableHeaderStyle1.Font.Size = 10.5;
                    tableHeaderStyle1.Font.Bold = false;
                    tableHeaderStyle1.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                    tableHeaderStyle1.Font.Name = "宋体";
                    tableHeaderStyle1.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                    //表头样式-文字右对齐
                    Style tableHeaderStyle2 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_TABLE_HEADER_RIGHT);
                    tableHeaderStyle2.Font.Size = 10.5;
                    tableHeaderStyle2.Font.Bold = false;
                    tableHeaderStyle2.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                    tableHeaderStyle2.Font.Name = "宋体";
                    tableHeaderStyle2.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
                }
                //表格内容样式-文字左对齐
                WordStyle ws4 = FindStyle(tableCell, listword);
                if (ws4 != null)
                {
                    Style tableCellStyle = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_TABLE_CELL_LEFT);
                    tableCellStyle.Font.Size = ((double)(ws4.FontSize));
                    tableCellStyle.Font.Name = ((ws4.FontName));
                    tableCellStyle.Font.Bold = (ws4.IsBold);
                    tableCellStyle.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                    tableCellStyle.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                    //表格内容样式-文字居中对齐
                    Style tableCellStyle1 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_TABLE_CELL_CENTER);
                    tableCellStyle1.Font.Size = ((double)(ws4.FontSize));
                    tableCellStyle1.Font.Name = ((ws4.FontName));
                    tableCellStyle1.Font.Bold = (ws4.IsBold);
                    tableCellStyle1.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                    tableCellStyle1.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                    //表格内容样式-文字右对齐
                    Style tableCellStyle2 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_TABLE_CELL_RIGHT);
                    tableCellStyle2.Font.Size = ((double)(ws4.FontSize));
                    tableCellStyle2.Font.Name = ((ws4.FontName));
                    tableCellStyle2.Font.Bold = (ws4.IsBold);
                    tableCellStyle2.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                    tableCellStyle2.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
                }
                else
                {
                    Style tableCellStyle = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_TABLE_CELL_LEFT);
                    tableCellStyle.Font.Size = 10.5;
                    tableCellStyle.Font.Bold = false;
                    tableCellStyle.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                    tableCellStyle.Font.Name = "宋体";
                    tableCellStyle.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                    //表格内容样式-文字居中对齐
                    Style tableCellStyle1 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_TABLE_CELL_CENTER);
                    tableCellStyle1.Font.Size = 10.5;
                    tableCellStyle1.Font.Bold = false;
                    tableCellStyle1.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                    tableCellStyle1.Font.Name = "宋体";
                    tableCellStyle1.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                    //表格内容样式-文字右对齐
                    Style tableCellStyle2 = doc.Styles.Add(StyleType.Paragraph, AsposeHelper.STYLE_TABLE_CELL_RIGHT);
                    tableCellStyle2.Font.Size = 10.5;
                    tableCellStyle2.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                    tableCellStyle2.Font.Name = "宋体";
                    tableCellStyle2.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
                }
            }
            catch
            { }
        }
        /// <summary>
        /// 查找Style
        /// </summary>
        public static WordStyle FindStyle(string styleName, List<WordStyle> listword)
        {
            WordStyle reStyle = null;
            foreach (WordStyle style in listword)
            {
                if (style.StyleName == styleName)
                {
                    reStyle = style;
                    break;
                }
            }
            return reStyle;
        }
        #endregion
        #region 删除空白页


        /// <summary>
        /// 合并所有节
        /// </summary>
        public static bool CombinedSection(Document doc)
        {
            try
            {
                int doccount = doc.Sections.Count;
                for (int i = doccount - 1; i >= 1; i--)
                {
                    doc.Sections[i - 1].AppendContent(doc.Sections[i]);
                    doc.Sections.Remove(doc.Sections[i]);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion
        #endregion

        #region 插入内容操作

        /// <summary>
        /// 向文档中插入文字
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="builder">文档生成器</param>
        /// <param name="styleName">插入文本的样式名称</param>
        /// <param name="text">插入的文本</param>
        public static void InsertTextToDoc(Document doc, DocumentBuilder builder, string styleName, string text)
        {
            builder.ParagraphFormat.Style = doc.Styles[styleName];
            builder.Writeln(text);
        }

        /// <summary>
        /// 向文档中插入表格
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="builder">文档生成器</param>
        /// <param name="headerStyleList">表头样式列表(这玩意可以为空，为空时会生成默认的样式)</param>
        /// <param name="cellStyleList">单元格样式列表</param>
        /// <param name="headerList">表头文字列表</param>
        /// <param name="rowList">各行数据列表</param>
        public static void InsertTableToDoc(Document doc, DocumentBuilder builder, List<UCellStyle> headerStyleList, List<UCellStyle> cellStyleList, List<string> headerList, List<List<string>> rowList)
        {
            //开始向文档中插入一个表格
            Aspose.Words.Tables.Table table = builder.StartTable();

            //如果表头不为空则先向表格中插入表头
            if (headerList != null)
            {
                for (int i = 0; i < headerList.Count; i++)
                {
                    UCellStyle style = new UCellStyle();
                    if (headerStyleList == null)
                    {
                        style.CellStyle = AsposeHelper.STYLE_TABLE_HEADER_LEFT;
                        style.CellWidth = builder.CurrentSection.PageSetup.PageWidth / headerList.Count;
                    }
                    else
                    {
                        if (headerStyleList.Count == 0)
                        {
                            style.CellWidth = builder.CurrentSection.PageSetup.PageWidth / headerList.Count;
                            style.CellStyle = AsposeHelper.STYLE_TABLE_HEADER_LEFT;
                        }
                        else if (headerStyleList.Count == 1)
                        {
                            style = headerStyleList[0];
                        }
                        else
                        {
                            style = headerStyleList[i];
                        }
                    }

                    //开始向表格中插入第一个单元格
                    builder.InsertCell();
                    //设置表格的列宽方式
                    table.AutoFit(AutoFitBehavior.FixedColumnWidths);
                    //设置单元格的式样
                    builder.CellFormat.Width = style.CellWidth;
                    builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
                    //向单元格中插入数据
                    builder.Write(headerList[i]);
                    builder.ParagraphFormat.Style = doc.Styles[style.CellStyle];
                }
                //直到结束单元格插入操作
                builder.EndRow();
            }

            //开始插入表格的每个单元格
            foreach (List<string> rows in rowList)
            {
                for (int i = 0; i < rows.Count; i++)
                {
                    //开始向表格中插入第一个单元格
                    builder.InsertCell();

                    //设置单元格的式样
                    builder.CellFormat.Width = cellStyleList[i].CellWidth;
                    builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;

                    //向单元格中插入数据
                    rows[i] = rows[i] == null ? "" : rows[i];
                    builder.Write(rows[i]);
                    builder.ParagraphFormat.Style = doc.Styles[cellStyleList[i].CellStyle];
                }
                //直到结束单元格插入操作
                builder.EndRow();
            }
            //直到结束表格插入操作
            builder.EndTable();
        }

        /// <summary>
        /// 向文档中插入一个两列的表格
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="builder">文档生成器</param>
        /// <param name="headerStyle">表头的样式</param>
        /// <param name="cellStyle">单元格的样式</param>
        /// <param name="tableContent">表格内容</param>
        public static void InsertTableToDoc(Document doc, DocumentBuilder builder, UCellStyle headerStyle, UCellStyle cellStyle, Dictionary<string, string> tableContent)
        {
            Aspose.Words.Tables.Table table = builder.StartTable();
            int Index = 0;
            foreach (KeyValuePair<string, string> kv in tableContent)
            {
                builder.InsertCell();
                if (Index == 0)
                {
                    table.AutoFit(AutoFitBehavior.FixedColumnWidths);
                    Index++;
                }
                builder.CellFormat.Width = headerStyle.CellWidth;
                builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
                builder.Write(kv.Key);
                builder.ParagraphFormat.Style = doc.Styles[headerStyle.CellStyle];

                builder.InsertCell();
                builder.CellFormat.Width = cellStyle.CellWidth;
                builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
                builder.Write(kv.Value);
                builder.ParagraphFormat.Style = doc.Styles[cellStyle.CellStyle];
                Console.WriteLine(kv.Key + kv.Value);
                builder.EndRow();
            }

            builder.EndTable();
        }

        /// <summary>
        /// 向文档中插入表格
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="builder">文档生成器</param>
        /// <param name="headerStyleList">表头样式列表(这玩意可以为空，为空时会生成默认的样式)</param>
        /// <param name="cellStyleList">单元格样式列表</param>
        /// <param name="detailHeaderStyle">表格附带详细信息的表头</param>
        /// <param name="detailCellStyle">表格附带详细信息的单元格</param>
        /// <param name="headerList">表头文字列表</param>
        /// <param name="tableData">各行数据列表</param>
        public static void InsertTableToDoc(Document doc, DocumentBuilder builder, List<UCellStyle> headerStyleList, List<UCellStyle> cellStyleList, UCellStyle detailHeaderStyle, UCellStyle detailCellStyle, List<string> headerList, List<WELRITEC.QueryClarifyForPM.Model.TableWithDetailData> tableData)
        {
            //开始向文档中插入一个表格
            Aspose.Words.Tables.Table table = builder.StartTable();
            //如果表头不为空则先向表格中插入表头
            if (headerList != null)
            {
                for (int i = 0; i < headerList.Count; i++)
                {
                    UCellStyle style = new UCellStyle();
                    if (headerStyleList == null)
                    {
                        style.CellStyle = AsposeHelper.STYLE_TABLE_HEADER_LEFT;
                        style.CellWidth = builder.CurrentSection.PageSetup.PageWidth / headerList.Count;
                    }
                    else
                    {
                        if (headerStyleList.Count == 0)
                        {
                            style.CellWidth = builder.CurrentSection.PageSetup.PageWidth / headerList.Count;
                            style.CellStyle = AsposeHelper.STYLE_TABLE_HEADER_LEFT;
                        }
                        else if (headerStyleList.Count == 1)
                        {
                            style = headerStyleList[0];
                        }
                        else
                        {
                            style = headerStyleList[i];
                        }
                    }

                    //开始向表格中插入第一个单元格
                    builder.InsertCell();
                    //设置表格的列宽方式
                    table.AutoFit(AutoFitBehavior.FixedColumnWidths);
                    //设置单元格的式样
                    builder.CellFormat.Width = style.CellWidth;
                    builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
                    //向单元格中插入数据
                    builder.Write(headerList[i]);
                    builder.ParagraphFormat.Style = doc.Styles[style.CellStyle];
                }
                //直到结束单元格插入操作
                builder.EndRow();

                //开始插入表格的每个单元格
                foreach (WELRITEC.QueryClarifyForPM.Model.TableWithDetailData rows in tableData)
                {
                    for (int i = 0; i < rows.MainRowData.Count; i++)
                    {
                        //开始向表格中插入第一个单元格
                        builder.InsertCell();
                        //设置单元格的式样
                        builder.CellFormat.Width = cellStyleList[i].CellWidth;
                        builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;

                        //向单元格中插入数据
                        rows.MainRowData[i] = rows.MainRowData[i] == null ? "" : rows.MainRowData[i];
                        builder.Write(rows.MainRowData[i]);
                        builder.ParagraphFormat.Style = doc.Styles[cellStyleList[i].CellStyle];
                    }
                    //直到结束单元格插入操作
                    builder.EndRow();
                    if (rows.ListDetails != null)
                    {
                        foreach (WELRITEC.QueryClarifyForPM.Model.DetailDataModel d in rows.ListDetails)
                        {
                            builder.InsertCell();

                            builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
                            builder.Write(d.DetailText);
                            builder.ParagraphFormat.Style = doc.Styles[detailHeaderStyle.CellStyle];

                            builder.InsertCell();
                            builder.CellFormat.HorizontalMerge = CellMerge.First;
                            builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
                            foreach (string s in d.DetailData)
                            {
                                builder.ParagraphFormat.Style = doc.Styles[detailCellStyle.CellStyle];
                                builder.Writeln(s + ";");
                            }
                            for (int i = 0; i < rows.MainRowData.Count - 2; i++)
                            {
                                builder.InsertCell();
                                builder.CellFormat.HorizontalMerge = CellMerge.Previous;
                            }
                            builder.EndRow();
                        }
                    }
                }
                //直到结束表格插入操作
                builder.EndTable();
            }
        }

        /// <summary>
        /// 追加子文档
        /// </summary>
        /// <param name="sourceDoc">原始文档</param>
        /// <param name="builder"></param>
        /// <param name="AppendDocPathList">追加的文件名 Key为文件的路径名称 Value 为这个文件所拥有的附件文件名List</param>
        /// <param name="IsHavetitle">是否需要附件的标题 true需要标题 false则不需要附件标题</param>
        /// <param name="IsRemoveDocumnetLevelTitle"> 移除文档级别的标题 
        /// 因为原始文档已经有了级别定义的样式风格，所以插入后会出现附属文档所带属性造成前后顺序的混乱面貌
        /// true 为移除false 则保留原始定义，如果要防治这种情况出现，需要在移除级别标题后执行一次修改父类样式的定义
        /// </param>
        public static void AppendDocOrPicture(Document sourceDoc, DocumentBuilder builder, Dictionary<string, List<string>> AppendDocPathList, bool IsHavetitle, string titleStyle, bool IsRemoveDocumnetLevelTitle, int level)
        {
            string errFileName = "";
            try
            {
                //逐个追加附件
                foreach (KeyValuePair<string, List<string>> kv in AppendDocPathList)
                {
                    builder.MoveToDocumentEnd();
                    builder.ParagraphFormat.Style = sourceDoc.Styles[AsposeHelper.STYLE_CONTENT];
                    builder.Writeln();
                    builder.InsertBreak(BreakType.PageBreak);
                    //判断是否需要标题
                    if (IsHavetitle)
                    {
                        //判断标题是否为空
                        if (kv.Key != "")
                        {
                            if (titleStyle != "")
                            {
                                builder.ParagraphFormat.Style = sourceDoc.Styles[titleStyle];
                            }

                            builder.Writeln(kv.Key.Substring(0, kv.Key.LastIndexOf("-")).Replace("\n", "").Replace("\r", ""));
                            errFileName += kv.Key.Substring(0, kv.Key.LastIndexOf("-"));
                        }
                    }
                    else
                    {
                        if (kv.Key != "")
                        {
                            errFileName += kv.Key.Substring(0, kv.Key.LastIndexOf("-")) + "的附件";
                        }
                    }
                    builder.ParagraphFormat.Style = sourceDoc.Styles[AsposeHelper.STYLE_CONTENT];
                    //向构造器中添加附件
                    for (int i = 0; i < kv.Value.Count; i++)
                    {
                        errFileName = "";
                        string filePath = kv.Value[i].Substring(0, kv.Value[i].LastIndexOf("*"));
                        errFileName += "\n" + kv.Value[i].Substring(kv.Value[i].LastIndexOf("*") + 1, kv.Value[i].Length - kv.Value[i].LastIndexOf("*") - 1);

                        if ((Path.GetExtension(filePath).ToLower() == ".docx" || Path.GetExtension(filePath).ToLower() == ".doc"))
                        {
                            Document attDoc = new Document(filePath);
                            //移除附件中的标题
                            if (IsRemoveDocumnetLevelTitle)
                            {
                                RemoveDocumnetLevelTitle(attDoc, level);
                            }

                            DocumentBuilder newBuilder = new DocumentBuilder(attDoc);
                            RemoveEmptySpace(attDoc, newBuilder);
                            builder.InsertDocument(attDoc, ImportFormatMode.UseDestinationStyles);
                            //释放Aspose Memor
                            EmptyMemory.ClearMemory();

                        }
                        //添加扩展名过滤
                        else if (Path.GetExtension(filePath).ToLower() == ".jpg" || Path.GetExtension(filePath).ToLower() == ".gif" || Path.GetExtension(filePath).ToLower() == ".png" || Path.GetExtension(filePath).ToLower() == ".bmp")
                        {
                            Image attImage = Image.FromFile(filePath);
                            Image attImageSize = ZoomPicture(attImage, 540, 800);
                            if (attImageSize != null)
                            {
                                builder.InsertImage(attImageSize);
                                //清空Aspose占用内存
                                EmptyMemory.ClearMemory();
                            }
                        }
                    }
                }
            }
            catch (System.IO.FileNotFoundException ex)
            {
                CustomNotFindFileException customEx = new CustomNotFindFileException(errFileName + "\n未找到，请先核实文件是否存在", ex);
                throw customEx;
            }

            catch (System.OutOfMemoryException ex)
            {
                CustomOutofMemoryException customEx = new CustomOutofMemoryException("请检查附件中使用了大量的扫描图片或者附件是否过大", ex);
                throw customEx;
            }
            catch (System.InvalidCastException ex)
            {
                CustomCastException customEx = new CustomCastException("请检查各附件中使用了较大的扫描图片", ex);
                throw customEx;
            }
            catch (System.NullReferenceException ex)
            {

                CustomNullReferenceException customEx = new CustomNullReferenceException(errFileName + "\n文档中的图片不能设置为标题，请改为正文", ex);
                throw customEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region jpg截图相关操作

        /// <summary>
        /// word转jpg图片
        /// </summary>
        /// <param name="attDoc">word附件</param>
        /// <param name="strPath">存放路径</param>
        /// <returns></returns>
        private static List<string> GetWordToJPG(Document attDoc, string strPath)
        {
            try
            {
                List<string> picList = new List<string>();
                //如果不存在指定路径，则创建
                if (!Directory.Exists(strPath))
                {
                    Directory.CreateDirectory(strPath);
                }
                //分辨率常量
                const int resolution = 128;
                //距离换算
                double totalHeight = 0, totalWidth = 0, topMarign = 0, bottomMarign = 0, leftMarign = 0, rightMarign = 0;

                //取附件页面设置
                DocumentBuilder getDocumentBuilder = new DocumentBuilder(attDoc);
                PageSetup pro = getDocumentBuilder.PageSetup;
                totalWidth = (pro.PageWidth / 72) * resolution;
                totalHeight = (pro.PageHeight / 72) * resolution;
                topMarign = (pro.TopMargin / 72) * resolution;
                bottomMarign = (pro.BottomMargin / 72) * resolution;
                leftMarign = (pro.LeftMargin / 72) * resolution;
                rightMarign = (pro.RightMargin / 72) * resolution;

                int startX = (int)System.Math.Ceiling(leftMarign);
                int startY = (int)System.Math.Ceiling(topMarign);
                int captureW = (int)System.Math.Ceiling(totalWidth - leftMarign - rightMarign);
                int captureH = (int)System.Math.Ceiling(totalHeight - topMarign - bottomMarign);

                //设置进行截图的尺寸参数
                //转换成jpgSaveFormat.Jpeg
                ImageSaveOptions imageOptions = new ImageSaveOptions(SaveFormat.Jpeg);
                imageOptions.Resolution = resolution;
                {
                    imageOptions.PrettyFormat = true;
                    imageOptions.UseAntiAliasing = true;
                }
                for (int i = 0; i < attDoc.PageCount; i++)
                {
                    imageOptions.PageIndex = i;
                    string outputPath = strPath + @"\" + i + @".jpg";
                    attDoc.Save(outputPath, imageOptions);
                    string fromPath = strPath + @"\" + i + @"t.jpg";
                    //对图片截图
                    if (CaptureImage(outputPath, startX, startY, fromPath, captureW, captureH))
                    {
                        //将原始图片全部删除不占用磁盘空间
                        File.Delete(outputPath);
                        FileInfo newFile = new FileInfo(fromPath);
                        //只有截图文件大于一定大小时才进行追加
                        if (newFile.Length > 15291)
                        {
                            picList.Add(fromPath);
                        }
                    }
                }
                EmptyMemory.ClearMemory();
                return picList;
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("Word转图片时出现异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 删除目录下的文件
        /// </summary>
        /// <param name="strPath"></param>
        private static void deleteDirFiles(string strPath)
        {
            if (Directory.GetFiles(strPath).Length > 0)
            {
                foreach (string strFile in Directory.GetFiles(strPath))
                {
                    File.Delete(strFile);
                }
            }
            Directory.Delete(strPath);
        }

        /// <summary>
        /// 删除图片与文字之间的空格
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="builder"></param>
        private static void RemoveEmptySpace(Document doc, DocumentBuilder builder)
        {
            try
            {
                NodeCollection shapes = doc.GetChildNodes(NodeType.Shape, true);
                if (shapes.Count > 0)
                {
                    Node mvNode = shapes[0].Clone(true);
                    builder.MoveTo(shapes[0]);
                    builder.StartBookmark("Mybookmark");  // 添加书签之前先换行,防止插入文字带出图片
                    builder.Writeln();
                    builder.EndBookmark("Mybookmark");
                    builder.Writeln();
                    shapes.Remove(shapes[0]);
                    //  正文之前的图片移动到正文之后并在前一行插入分页符位置
                    builder.MoveToBookmark("Mybookmark");
                    builder.InsertNode(mvNode);
                }
                foreach (Shape shape in shapes)
                {
                    if (shape.IsImage)
                    {
                        if (shape.Height > 600)
                        {
                            shape.Height = 600;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("去除图片和文字间的空白区域出现异常", ex);
            }
        }
        #endregion

        /// <summary>
        /// 改变图片大小
        /// </summary>
        /// <param name="TargetWidth"></param>
        /// <param name="TargetHeight"></param>
        /// <returns></returns>
        public static Image ZoomPicture(Image SourceImage, int TargetWidth, int TargetHeight)
        {
            try
            {
                ImageFormat Format = SourceImage.RawFormat;

                System.Drawing.Bitmap Bmp = new Bitmap(TargetWidth, TargetHeight);
                Graphics Gp = System.Drawing.Graphics.FromImage(Bmp);
                Gp.Clear(Color.White);
                int IntWidth;
                int IntHeight;

                if (SourceImage.Width > TargetWidth &&
                    !(SourceImage.Height > TargetHeight))
                {
                    IntWidth = TargetWidth;
                    IntHeight = (IntWidth * SourceImage.Height) / SourceImage.Width;
                }
                else
                {
                    if (SourceImage.Width <= TargetWidth &&
                        SourceImage.Height > TargetHeight)
                    {
                        IntHeight = TargetHeight;
                        IntWidth = (IntHeight * SourceImage.Width) / SourceImage.Height;
                    }
                    else
                    {
                        if (SourceImage.Width <= TargetWidth &&
                            !(SourceImage.Height > TargetHeight))
                        {
                            IntHeight = SourceImage.Height;
                            IntWidth = SourceImage.Width;
                        }
                        else
                        {
                            IntWidth = TargetWidth;
                            IntHeight = (IntWidth * SourceImage.Height) / SourceImage.Width;
                            if (IntHeight > TargetHeight)
                            {
                                //高度大于限制高度时,以高度为准,计算缩放后的宽度
                                IntHeight = TargetHeight;
                                IntWidth = (IntHeight * SourceImage.Width) / SourceImage.Height;
                            }
                        }
                    }
                }

                Gp.DrawImage(SourceImage, (TargetWidth - IntWidth) / 2, (TargetHeight - IntHeight) / 2, IntWidth, IntHeight);
                SourceImage.Dispose();
                return Bmp;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// 拼接文档并转化为PDF
        /// </summary>
        public static bool AppendHtmlDocAndConvertPDF(List<string> pathList, string savePath)
        {
            try
            {
                Document doc = new Document();
                Style cellStyle = doc.Styles.Add(StyleType.Paragraph, "cellStyle");
                cellStyle.Font.Name = "simsun";

                PageSetup pageSetup = doc.Sections[0].PageSetup;
                pageSetup.PaperSize = PaperSize.A4;
                pageSetup.LeftMargin = ConvertUtil.MillimeterToPoint(5);
                pageSetup.RightMargin = ConvertUtil.MillimeterToPoint(5);

                pageSetup.PageStartingNumber = 1;
                pageSetup.PageNumberStyle = NumberStyle.Arabic;

                DocumentBuilder builder = new DocumentBuilder(doc);
                builder.MoveToHeaderFooter(HeaderFooterType.FooterPrimary);
                builder.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                builder.InsertField("PAGE", "");
                builder.Write("/");
                builder.InsertField("NUMPAGES", "");

                double cellWidth = 18;
                double minWidth = ConvertUtil.MillimeterToPoint(cellWidth);
                double maxWith = 200.0;
                bool autoFit = false;

                //确定最小列宽
                foreach (string filePath in pathList)
                {
                    if (File.Exists(filePath))
                    {
                        Document srcDoc = new Document(filePath);
                        NodeCollection nodeList = srcDoc.GetChildNodes(NodeType.Table, true);
                        foreach (Table table in nodeList)
                        {
                            double tableCellWidth = ConvertUtil.MillimeterToPoint(200.0 / table.Rows[0].Cells.Count);

                            if (tableCellWidth < minWidth)
                            {
                                minWidth = tableCellWidth;
                            }
                        }
                    }
                }

                if (minWidth < ConvertUtil.MillimeterToPoint(cellWidth))
                {
                    autoFit = true;
                    maxWith = 290.0;
                }
                else
                {
                    autoFit = false;
                    maxWith = 200.0;
                }

                int index = 1;
                foreach (string filePath in pathList)
                {
                    if (File.Exists(filePath))
                    {
                        builder.MoveToDocumentEnd();

                        Document srcDoc = new Document(filePath);
                        PageSetup docSetup = srcDoc.Sections[0].PageSetup;
                        docSetup.PaperSize = PaperSize.A4;
                        docSetup.LeftMargin = ConvertUtil.MillimeterToPoint(5);
                        docSetup.RightMargin = ConvertUtil.MillimeterToPoint(5);

                        NodeCollection nodeList = srcDoc.GetChildNodes(NodeType.Table, true);
                        foreach (Table table in nodeList)
                        {
                            table.AutoFit(AutoFitBehavior.FixedColumnWidths);
                            foreach (Row row in table.Rows)
                            {
                                for (int i = 0; i < row.Cells.Count; i++)
                                {
                                    row.Cells[i].CellFormat.WrapText = true;
                                    double cellWith = ConvertUtil.MillimeterToPoint(maxWith / row.Cells.Count);
                                    row.Cells[i].CellFormat.Width = cellWith;
                                }
                            }
                        }
                        srcDoc.FirstSection.HeadersFooters.LinkToPrevious(true);

                        builder.InsertDocument(srcDoc, ImportFormatMode.UseDestinationStyles);
                        if (pathList.Count > index)
                            builder.InsertBreak(BreakType.PageBreak);
                        index++;
                    }
                }
                if (autoFit)
                {
                    pageSetup.Orientation = Orientation.Landscape;
                }
                doc.Save(savePath, SaveFormat.Pdf);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("html转PDF异常", ex);
                return false;
            }
        }

        /// <summary>
        /// word转PDF
        /// </summary>
        public static bool WordToPdf(string wordFileName, string pdfFileName)
        {
            try
            {
                Document doc = new Document(wordFileName);
                doc.Save(pdfFileName);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("word转PDF出现异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Html转PDF
        /// </summary>
        public static bool HtmlToPdf(string htmlFileName, string pdfFileName, int clmMergeCount)
        {
            try
            {
                Document doc = new Document(htmlFileName);
                PageSetup pageSetup = doc.Sections[0].PageSetup;
                pageSetup.PaperSize = PaperSize.A4;
                pageSetup.Orientation = Orientation.Landscape;
                pageSetup.LeftMargin = ConvertUtil.MillimeterToPoint(5);
                pageSetup.RightMargin = ConvertUtil.MillimeterToPoint(5);
                pageSetup.TopMargin = ConvertUtil.MillimeterToPoint(5);
                pageSetup.BottomMargin = ConvertUtil.MillimeterToPoint(5);

                Table table = (Table)doc.GetChild(NodeType.Table, 0, true);
                foreach (Row row in table.Rows)
                {
                    for (int i = 0; i < row.Cells.Count; i++)
                    {
                        int cellsTotalCount = row.Cells.Count;

                        if (i < clmMergeCount)
                        {
                            row.Cells[i].CellFormat.Width = ConvertUtil.MillimeterToPoint(67) / clmMergeCount;
                        }
                        else if (i >= clmMergeCount && i <= cellsTotalCount)
                        {
                            row.Cells[clmMergeCount].CellFormat.Width = ConvertUtil.MillimeterToPoint(80);
                            row.Cells[clmMergeCount + 1].CellFormat.Width = ConvertUtil.MillimeterToPoint(15);
                            row.Cells[clmMergeCount + 2].CellFormat.Width = ConvertUtil.MillimeterToPoint(75);
                            row.Cells[clmMergeCount + 3].CellFormat.Width = ConvertUtil.MillimeterToPoint(50);
                        }
                    }
                }

                doc.Save(pdfFileName);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("word转PDF出现异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 追加附件
        /// </summary>
        public static int AppendDocumentByPath(Document doc, string filePath)
        {
            try
            {
                Document attDoc = new Document(filePath);
                int pageCount = attDoc.PageCount;
                attDoc.FirstSection.HeadersFooters.LinkToPrevious(true);
                doc.AppendDocument(attDoc, ImportFormatMode.UseDestinationStyles);
                return pageCount;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("追加二级文档失败", ex);
                return 0;
            }
            finally
            {
                EmptyMemory.ClearMemory();
            }
        }


        /// <summary>
        /// 附件截图
        /// fromImagePath 原始图片路径
        /// offsetX 截取起始的X坐标
        /// offsetY 截取起始的Y坐标
        /// toImagePath 目标保存路径
        /// width 截取的宽度
        /// height 截取的高度
        /// </summary>
        public static bool CaptureImage(string fromImagePath, int offsetX, int offsetY, string toImagePath, int width, int height)
        {
            try
            {
                using (Image fromImage = Image.FromFile(fromImagePath))
                {
                    using (Bitmap toImage = new Bitmap(width, height))
                    {
                        using (Graphics gp = Graphics.FromImage(toImage))
                        {
                            gp.FillRectangle(Brushes.White, new Rectangle(0, 0, width, height));
                            gp.InterpolationMode = InterpolationMode.Low;
                            gp.DrawImage(fromImage,
                                new Rectangle(0, 0, width, height),                                 //目标位置
                                new Rectangle(offsetX, offsetY, width, height),                     //原图位置
                                GraphicsUnit.Pixel);                                                //单位

                            EncoderParameters codecParams = new EncoderParameters();
                            long[] quality = new long[1];
                            quality[0] = 70;
                            EncoderParameter codecParam = new EncoderParameter(Encoder.Quality, quality);
                            codecParams.Param[0] = codecParam;
                            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
                            ImageCodecInfo info = null;
                            for (int i = 0; i < encoders.Length; i++)
                            {
                                if (encoders[i].FormatDescription.Equals("JPEG"))
                                {
                                    info = encoders[i];
                                    break;
                                }
                            }
                            if (info != null)
                             toImage.Save(toImagePath, info, codecParams);
                            else
                                toImage.Save(toImagePath);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("附件截图失败", ex);
                return false;
            }
            finally
            {
                EmptyMemory.ClearMemory();
            }
        }

        /// <summary>
        /// 压缩word文档中的图片，以节省空间
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static bool CompressImageInDocument(string filePath, string outputPath, int scale)
        {
            int index = 0;
            try
            {
                Document doc = new Document(filePath);
                NodeCollection shapes = doc.GetChildNodes(NodeType.Shape, true);

                foreach (Shape shape in shapes)
                {
                    if (shape.IsImage)
                    {
                        if (shape.ImageData.ImageBytes != null && shape.ImageData.ImageBytes.Length > 0)
                        {
                            using (MemoryStream ms = new MemoryStream(shape.ImageData.ImageBytes))
                            {
                                using (Image image = Image.FromStream(ms))
                                {
                                    if (!(image.RawFormat.Guid.Equals(ImageFormat.Png.Guid) ||
                                        image.RawFormat.Guid.Equals(ImageFormat.Gif.Guid)))
                                    {
                                        using (Bitmap bitmap = new Bitmap(image.Width, image.Height))
                                        {
                                            using (Graphics gp = Graphics.FromImage(bitmap))
                                            {
                                                gp.SmoothingMode = SmoothingMode.AntiAlias;
                                                gp.InterpolationMode = InterpolationMode.Low;
                                                gp.PixelOffsetMode = PixelOffsetMode.HighSpeed;
                                                gp.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));
                                                using (MemoryStream newms = new MemoryStream())
                                                {
                                                    EncoderParameters codecParams = new EncoderParameters();
                                                    long[] quality = new long[1];
                                                    quality[0] = scale;
                                                    EncoderParameter codecParam = new EncoderParameter(Encoder.Quality, quality);
                                                    codecParams.Param[0] = codecParam;

                                                    try
                                                    {
                                                        ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
                                                        ImageCodecInfo info = null;
                                                        for (int i = 0; i < encoders.Length; i++)
                                                        {
                                                            if (encoders[i].FormatDescription.Equals("JPEG"))
                                                            {
                                                                info = encoders[i];
                                                                break;
                                                            }
                                                        }
                                                        if (info != null)
                                                        {
                                                            image.Save(newms, info, codecParams);
                                                        }
                                                        newms.Position = 0;
                                                        shape.ImageData.SetImage(newms);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        LogHelper.WriteLog("压缩word文档图片出错", ex);
                                                    }
                                                }
                                            }

                                        }
                                    }

                                }
                            }

                        }

                    }
                }
                doc.Save(outputPath);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 压缩图片文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="outputPath"></param>
        /// <param name="scale"></param>
        /// <returns></returns>
        public static bool CompressImage(string filePath, string outputPath, int scale)
        {
            try
            {
                using (Image image = Image.FromFile(filePath))
                {
                    ImageFormat format = image.RawFormat;
                    using (Bitmap bitmap = new Bitmap(image.Width, image.Height))
                    {
                        using (Graphics gp = Graphics.FromImage(bitmap))
                        {
                            gp.SmoothingMode = SmoothingMode.AntiAlias;
                            gp.InterpolationMode = InterpolationMode.Low;
                            gp.PixelOffsetMode = PixelOffsetMode.HighSpeed;
                            gp.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));

                            EncoderParameters codecParams = new EncoderParameters();
                            long[] quality = new long[1];
                            quality[0] = scale;
                            EncoderParameter codecParam = new EncoderParameter(Encoder.Quality, quality);
                            codecParams.Param[0] = codecParam;
                            try
                            {
                                ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
                                ImageCodecInfo info = null;
                                for (int i = 0; i < encoders.Length; i++)
                                {
                                    if (encoders[i].FormatDescription.Equals("JPEG"))
                                    {
                                        info = encoders[i];
                                        break;
                                    }
                                }
                                if (info != null)
                                {
                                    bitmap.Save(outputPath, info, codecParams);
                                }
                                else
                                {
                                    bitmap.Save(outputPath, format);
                                }
                                return true;
                            }
                            catch
                            {
                                return false;
                            }
                            finally
                            {
                                gp.Dispose();
                                bitmap.Dispose();
                                image.Dispose();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 根据结果模板word文档获取书签集合
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static List<string> GetBookMarkList(string filePath)
        {
            List<string> retStrList = new List<string>();
            try
            {
                if (File.Exists(filePath))
                {
                    Document doc = new Document(filePath);
                    foreach (Bookmark bm in doc.Range.Bookmarks)
                    {
                        retStrList.Add(bm.Name);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取文档书签出错", ex);
            }
            return retStrList;
        }

        /// <summary>
        /// 获取word中变量列表模板
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetWordVars(string filePath)
        {
            var retStrList = new Dictionary<string, string>();
            try
            {
                if (File.Exists(filePath))
                {
                    Document doc = new Document(filePath);

                    foreach (System.Collections.DictionaryEntry de in doc.Variables)
                    {
                        string key = de.Key.ToString();
                        string value = de.Value.ToString();
                        retStrList.Add(key, value);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取文档中变量出错", ex);
            }
            return retStrList;
        }

        public static bool ReplaceMark(Dictionary<string, string> dict, string filePath, string destfilePath)
        {
            try
            {
                Document doc = new Document(filePath);
                //遍历当前模板下所有书签
                foreach (Bookmark mark in doc.Range.Bookmarks)
                {
                    Console.WriteLine(mark.Name);
                    string[] p1 = mark.Name.Split('_');
                    if (p1.Length > 2)
                    {
                        string hn1 = mark.Name.Substring(mark.Name.IndexOf("_") + 1, mark.Name.LastIndexOf("_") - mark.Name.IndexOf("_") - 1);
                        foreach (KeyValuePair<string, string> kv in dict)
                        {
                            if (string.IsNullOrEmpty(kv.Value))
                            {
                                continue;
                            }

                            string[] p2 = kv.Key.Split('_');
                            if (p2.Length > 2)
                            {
                                string hn2 = kv.Key.Substring(kv.Key.IndexOf("_") + 1, kv.Key.LastIndexOf("_") - kv.Key.IndexOf("_") - 1);
                                if (hn1 == "unionstr" || hn1 == "unionlist")
                                {
                                    if (hn2.Length > 5 && hn2.Substring(0, 5) == hn1.Substring(0, 5))
                                    {
                                        if (hn1 == "unionstr") //联合体投标名称
                                        {//每个对象"成员名称|牵头人"
                                            string[] strList = kv.Value.Split(',');
                                            string dstr = "";
                                            for (int i = 0; i < strList.Length; i++)
                                            {
                                                string[] datalist = strList[i].Split('|');
                                                dstr += "" + datalist[0] + (",");
                                            }
                                            if (dstr.Length > 0)
                                            {
                                                dstr = dstr.Substring(0, dstr.Length - 1);
                                            }
                                            mark.Text = dstr;
                                        }
                                        else if (hn1 == "unionlist") //联合体授权委托人
                                        {
                                            string[] strList = kv.Value.Split(',');
                                            string dstr = "";
                                            for (int i = 0; i < strList.Length; i++)
                                            {
                                                string[] datalist = strList[i].Split('|');
                                                if (i == 0)
                                                {
                                                    dstr += "牵头人名称：" + datalist[0] + "（盖单位章）\n法定代表人或其委托代理人：" + datalist[1] + "（签字）\n\n";
                                                }
                                                else
                                                {
                                                    dstr += "成  员名称：" + datalist[0] + "（盖单位章）\n法定代表人或其委托代理人：" + datalist[1] + "（签字）\n\n";
                                                }
                                            }
                                            mark.Text = dstr;

                                        }
                                    }
                                }
                                else
                                {
                                    if (hn2 == hn1)
                                    {
                                        mark.Text = kv.Value;
                                    }
                                }
                            }
                        }
                    }
                }
                doc.Save(destfilePath);
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("替换书签出错", ex);
                return false;
            }

        }

        /// <summary>
        /// 替换标书中的有书签
        /// </summary>
        public static bool TenderTurnNegoReplaceMark(Dictionary<string, string> dict, string filePath)
        {
            try
            {
                Document doc = new Document(filePath);
                foreach (KeyValuePair<string, string> kv in dict)
                {
                    Bookmark mark = doc.Range.Bookmarks[kv.Key];
                    mark.Text = kv.Value;
                }

                //生成PDF
                string docDir = Path.GetDirectoryName(filePath);
                string docNameWithoutExtension = Path.GetFileNameWithoutExtension(filePath) + ".pdf";

                doc.Save(Path.Combine(docDir, docNameWithoutExtension));
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("替换书签出错", ex);
                return false;
            }

        }
        public static void MergeCells(Cell startCell, Cell endCell)
        {
            Aspose.Words.Tables.Table parentTable = startCell.ParentRow.ParentTable;

            System.Drawing.Point startCellPos = new System.Drawing.Point(startCell.ParentRow.IndexOf(startCell), parentTable.IndexOf(startCell.ParentRow));
            System.Drawing.Point endCellPos = new System.Drawing.Point(endCell.ParentRow.IndexOf(endCell), parentTable.IndexOf(endCell.ParentRow));

            Rectangle mergeRange = new Rectangle(System.Math.Min(startCellPos.X, endCellPos.X), System.Math.Min(startCellPos.Y, endCellPos.Y),
            System.Math.Abs(endCellPos.X - startCellPos.X) + 1, System.Math.Abs(endCellPos.Y - startCellPos.Y) + 1);

            foreach (Aspose.Words.Tables.Row row in parentTable.Rows)
            {
                foreach (Aspose.Words.Tables.Cell cell in row.Cells)
                {
                    System.Drawing.Point currentPos = new System.Drawing.Point(row.IndexOf(cell), parentTable.IndexOf(row));

                    if (mergeRange.Contains(currentPos))
                    {
                        if (currentPos.X == mergeRange.X)
                            cell.CellFormat.HorizontalMerge = CellMerge.First;
                        else
                            cell.CellFormat.HorizontalMerge = CellMerge.Previous;

                        if (currentPos.Y == mergeRange.Y)
                            cell.CellFormat.VerticalMerge = CellMerge.First;
                        else
                            cell.CellFormat.VerticalMerge = CellMerge.Previous;
                    }
                }
            }
        }

        /// <summary>
        /// 向文档中插入表格
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="builder"></param>
        /// <param name="complaintsObjectionInfo"></param>
        public static void InsertTableToDoc(Document doc, DocumentBuilder builder, ComplaintsObjectionInfo complaintsObjectionInfo, NeedSignType needSign)
        {
            if (complaintsObjectionInfo.Title == null || complaintsObjectionInfo.Title == "")
            {
                complaintsObjectionInfo.Title = "我的异议";
            }

            PageSetup PageSetup = doc.Sections[0].PageSetup;
            PageSetup.PaperSize = PaperSize.A4;
            PageSetup.Orientation = Orientation.Portrait;
            PageSetup.LeftMargin = ConvertUtil.MillimeterToPoint(12.5);
            PageSetup.RightMargin = ConvertUtil.MillimeterToPoint(12.5);
            PageSetup.TopMargin = ConvertUtil.MillimeterToPoint(10);
            PageSetup.BottomMargin = ConvertUtil.MillimeterToPoint(10);
            Style styleT;
            styleT = doc.Styles.Add(StyleType.Paragraph, "styleT");
            {
                styleT.Font.Size = 14;
                styleT.Font.Name = "宋体";
                styleT.Font.Bold = true;
                styleT.ParagraphFormat.SpaceAfter = 12;
                styleT.ParagraphFormat.KeepWithNext = true;
                styleT.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
                styleT.ParagraphFormat.Alignment = ParagraphAlignment.Center;
            }
            builder.ParagraphFormat.Style = styleT;

            builder.Writeln(complaintsObjectionInfo.Title);

            Style styleMemoLeft;
            styleMemoLeft = doc.Styles.Add(StyleType.Paragraph, "styleMemoLeft");
            styleMemoLeft.Font.Size = 12;
            styleMemoLeft.Font.Name = "宋体";
            styleMemoLeft.Font.Bold = false;

            builder.ParagraphFormat.Style = styleMemoLeft;
            InsertDetailInfo(doc, builder, complaintsObjectionInfo, needSign);
        }

        private sealed class UnionCellsInfo
        {
            public int UnionStartCellIndex { get; set; }
            public int UnionEndCellIndex { get; set; }
            public string ShowInfo { get; set; }
            public int RowIndex { get; set; }
        }

        private static void InsertDetailInfo(Document doc, DocumentBuilder db, ComplaintsObjectionInfo complaintsObjectionInfo, NeedSignType needSign)
        {
            //开始向文档中插入一个表格
            Aspose.Words.Tables.Table table = db.StartTable();
            //1
            List<UnionCellsInfo> rows1 = new List<UnionCellsInfo>();
            rows1.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "项目名称", UnionStartCellIndex = 0, UnionEndCellIndex = 0 });
            rows1.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = complaintsObjectionInfo.TenderName, UnionStartCellIndex = 1, UnionEndCellIndex = 5 });
            CreateUnionRow(doc, db, table, rows1);
            //2
            List<UnionCellsInfo> rows2 = new List<UnionCellsInfo>();
            rows2.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = Consts.GetLangHelperInstance().GetValueByKey("WELRITEC.ComplaintsObjection_yiyiren", "异议人"), UnionStartCellIndex = 0, UnionEndCellIndex = 0 });
            rows2.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = complaintsObjectionInfo.SupplierName, UnionStartCellIndex = 1, UnionEndCellIndex = 5 });
            CreateUnionRow(doc, db, table, rows2);
            //3
            List<UnionCellsInfo> rows3 = new List<UnionCellsInfo>();
            rows3.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "地址", UnionStartCellIndex = 0, UnionEndCellIndex = 0 });
            rows3.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = complaintsObjectionInfo.Address, UnionStartCellIndex = 1, UnionEndCellIndex = 5 });
            CreateUnionRow(doc, db, table, rows3);
            //4
            List<UnionCellsInfo> rows4 = new List<UnionCellsInfo>();
            rows4.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "法定代表人", UnionStartCellIndex = 0, UnionEndCellIndex = 0 });
            rows4.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = complaintsObjectionInfo.LegalPerson, UnionStartCellIndex = 1, UnionEndCellIndex = 1 });
            rows4.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = " 电话", UnionStartCellIndex = 2, UnionEndCellIndex = 2 });
            rows4.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = complaintsObjectionInfo.LegalPersonPhone, UnionStartCellIndex = 3, UnionEndCellIndex = 3 });
            rows4.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = " 邮箱", UnionStartCellIndex = 4, UnionEndCellIndex = 4 });
            rows4.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = complaintsObjectionInfo.LegalPersonEmail, UnionStartCellIndex = 5, UnionEndCellIndex = 5 });
            CreateUnionRow(doc, db, table, rows4);
            //5
            List<UnionCellsInfo> rows5 = new List<UnionCellsInfo>();
            rows5.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "授权委托人", UnionStartCellIndex = 0, UnionEndCellIndex = 0 });
            rows5.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = complaintsObjectionInfo.GrantauthPerson, UnionStartCellIndex = 1, UnionEndCellIndex = 1 });
            rows5.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = " 电话", UnionStartCellIndex = 2, UnionEndCellIndex = 2 });
            rows5.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = complaintsObjectionInfo.GrantauthPersonPhone, UnionStartCellIndex = 3, UnionEndCellIndex = 3 });
            rows5.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = " 邮箱", UnionStartCellIndex = 4, UnionEndCellIndex = 4 });
            rows5.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = complaintsObjectionInfo.GrantauthPersonEmail, UnionStartCellIndex = 5, UnionEndCellIndex = 5 });
            CreateUnionRow(doc, db, table, rows5);
            //6
            List<UnionCellsInfo> rows6 = new List<UnionCellsInfo>();
            rows6.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = Consts.GetLangHelperInstance().GetValueByKey("WELRITEC.ComplaintsObjection_yiyishixiang", "提出异议事项的基本事实："), UnionStartCellIndex = 0, UnionEndCellIndex = 5 });
            rows6.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "  "+complaintsObjectionInfo.ObjectionbasicfactsContent, UnionStartCellIndex = 0, UnionEndCellIndex = 5 });
            rows6.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "", UnionStartCellIndex = 0, UnionEndCellIndex = 5 });
            rows6.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "", UnionStartCellIndex = 0, UnionEndCellIndex = 5 });
            CreateUnionRow(doc, db, table, rows6);
            //7
            List<UnionCellsInfo> rows7 = new List<UnionCellsInfo>();
            rows7.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "相关证明材料（附件）：", UnionStartCellIndex = 0, UnionEndCellIndex = 5 });
            if (complaintsObjectionInfo.AttachmentFileList != null && complaintsObjectionInfo.AttachmentFileList.Count > 0)
            {
                string attachmentNames = "";
                //批量添加附件名
                for (int j = 0; j < complaintsObjectionInfo.AttachmentFileList.Count; j++)
                {
                    if (j < complaintsObjectionInfo.AttachmentFileList.Count - 1)
                    {
                        attachmentNames += "《" + Path.GetFileNameWithoutExtension(complaintsObjectionInfo.AttachmentFileList[j].Name) + "》" + "、";
                    }
                    else
                    {
                        attachmentNames += "《" + Path.GetFileNameWithoutExtension(complaintsObjectionInfo.AttachmentFileList[j].Name) + "》";
                    }
                }
                rows7.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "  " + attachmentNames, UnionStartCellIndex = 0, UnionEndCellIndex = 5 });
            }
            rows7.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "", UnionStartCellIndex = 0, UnionEndCellIndex = 5 });
            rows7.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "", UnionStartCellIndex = 0, UnionEndCellIndex = 5 });
            rows7.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "", UnionStartCellIndex = 0, UnionEndCellIndex = 5 });
            CreateUnionRow(doc, db, table, rows7);
            //8
            List<UnionCellsInfo> rows8 = new List<UnionCellsInfo>();
            string unionstr = "";
            unionstr = Consts.GetLangHelperInstance().GetValueByKey("YiyiWarning",ref unionstr);
            string datetime = DateTime.Now.ToString("yyyy年MM月dd日");
            rows8.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = unionstr, UnionStartCellIndex = 0, UnionEndCellIndex = 5 });
            rows8.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "", UnionStartCellIndex = 0, UnionEndCellIndex = 5 });
            switch (needSign)
            {
                case NeedSignType.Autograph:
                case NeedSignType.Signature:
                    rows8.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "                                                                                                                                  " + Consts.GetLangHelperInstance().GetValueByKey("WELRITEC.ComplaintsObjection_yiyiqianzi", "异议人（签字或盖章）"), UnionStartCellIndex = 0, UnionEndCellIndex = 5 });
                    break;
                case NeedSignType.NotRequired:
                case NeedSignType.Platform:
                    break;
            }
            rows8.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "", UnionStartCellIndex = 0, UnionEndCellIndex = 5 });
            rows8.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "                                                                                                                                        " + datetime, UnionStartCellIndex = 0, UnionEndCellIndex = 5 });
            rows8.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "", UnionStartCellIndex = 0, UnionEndCellIndex = 5 });
            rows8.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "", UnionStartCellIndex = 0, UnionEndCellIndex = 5 });
            Style styleMemoRight = doc.Styles.Add(StyleType.Paragraph, "styleMemoRight");
            styleMemoRight.Font.Size = 12;
            styleMemoRight.Font.Name = "宋体";
            styleMemoRight.Font.Bold = false;
            db.ParagraphFormat.Style = doc.Styles["styleMemoRight"];
            CreateUnionRow(doc, db, table, rows8);

            table.AllowAutoFit = false;
            table.PreferredWidth = PreferredWidth.FromPoints(ConvertUtil.MillimeterToPoint(195f));
            table.Alignment = TableAlignment.Center;
            //关闭表格操作
            db.EndTable();

        }

        private static void CreateUnionRow(Document doc, DocumentBuilder db, Aspose.Words.Tables.Table table, List<UnionCellsInfo> unionRowsInfo, int unionStartIndex = 0, int unionEndIndex = 0, string cellValue = "")
        {
            List<Row> rowList = new List<Row>();
            //插入行
            int girdCount = unionRowsInfo.Select(c => c.RowIndex).Distinct().Count();
            for (int ii = 0; ii < girdCount; ii++)
            {
                //创建新行
                Row thisRow = new Row(doc);
                thisRow.RowFormat.Height = ConvertUtil.MillimeterToPoint(8.5);
                rowList.Add(thisRow);
                table.Rows.Add(thisRow);
                //为该行插入表格
                InsertEmptyCellToRow(doc, thisRow, 690, 6);
            }


            foreach (var item in unionRowsInfo)
            {
                if (unionRowsInfo.IndexOf(item).Equals(8) || unionRowsInfo.IndexOf(item).Equals(12) || unionRowsInfo.IndexOf(item).Equals(16))
                {
                    MergeCells(rowList[item.RowIndex].Cells[item.UnionStartCellIndex], rowList[item.RowIndex].Cells[item.UnionEndCellIndex]);
                }
                else
                {
                    MergeCells(rowList[item.RowIndex].Cells[item.UnionStartCellIndex], rowList[item.RowIndex].Cells[item.UnionEndCellIndex]);
                }
            }

            for (int jj = 0; jj < unionRowsInfo.Count; jj++)
            {
                Paragraph para = new Paragraph(doc);
                if (db.ParagraphFormat.Style.Name.Equals("styleMemoRight"))
                {
                    para.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                }
                else
                {
                    para.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                }
                para.ParagraphFormat.Style = db.ParagraphFormat.Style;
                para.AppendChild(new Run(doc, unionRowsInfo[jj].ShowInfo));
                rowList[unionRowsInfo[jj].RowIndex].Cells[unionRowsInfo[jj].UnionStartCellIndex].AppendChild(para);
            }
        }

        public static void InsertEmptyCellToRow(Document doc, Aspose.Words.Tables.Row row, double widthPoint, int cellCount)
        {
            int[] widths = new int[] { 85, 175, 60, 125, 60, 155 };
            for (int i = 0; i < cellCount; i++)
            {
                //添加一个空的单元格
                Cell cell = new Cell(doc);
                cell.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
                cell.CellFormat.TopPadding = 4;
                cell.CellFormat.BottomPadding = 4;
                cell.CellFormat.Width = widths[i];
                row.Cells.Add(cell);
            }
        }


        /// <summary>
        /// 向文档中插入表格
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="builder"></param>
        /// <param name="dcValue"></param>
        public static void InsertTableToDoc(Document doc, DocumentBuilder builder, Dictionary<string, string> dcValue)
        {
            PageSetup PageSetup = doc.Sections[0].PageSetup;
            PageSetup.PaperSize = PaperSize.A4;
            PageSetup.Orientation = Orientation.Portrait;
            PageSetup.LeftMargin = ConvertUtil.MillimeterToPoint(12.5);
            PageSetup.RightMargin = ConvertUtil.MillimeterToPoint(12.5);
            PageSetup.TopMargin = ConvertUtil.MillimeterToPoint(10);
            PageSetup.BottomMargin = ConvertUtil.MillimeterToPoint(10);

            Style styleT;
            styleT = doc.Styles.Add(StyleType.Paragraph, "styleT");
            {
                styleT.Font.Size = 14;
                styleT.Font.Name = "宋体";
                styleT.Font.Bold = true;
                styleT.ParagraphFormat.SpaceAfter = 12;
                styleT.ParagraphFormat.KeepWithNext = true;
                styleT.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
                styleT.ParagraphFormat.Alignment = ParagraphAlignment.Center;
            }
            builder.ParagraphFormat.Style = styleT;
            builder.Writeln("回执");

            Style styleMemoRight;
            styleMemoRight = doc.Styles.Add(StyleType.Paragraph, "styleMemoRight");
            styleMemoRight.Font.Size = 12;
            styleMemoRight.Font.Name = "宋体";
            styleMemoRight.ParagraphFormat.SpaceAfter = 12;
            styleMemoRight.ParagraphFormat.KeepWithNext = true;
            styleMemoRight.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
            styleMemoRight.ParagraphFormat.Alignment = ParagraphAlignment.Right;


            Style styleMemoLeft;
            styleMemoLeft = doc.Styles.Add(StyleType.Paragraph, "styleMemoLeft");
            styleMemoLeft.Font.Size = 12;
            styleMemoLeft.Font.Name = "宋体";
            styleMemoLeft.ParagraphFormat.SpaceAfter = 12;
            styleMemoLeft.ParagraphFormat.KeepWithNext = true;
            styleMemoLeft.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
            styleMemoLeft.ParagraphFormat.Alignment = ParagraphAlignment.Left;

            builder.ParagraphFormat.Style = styleMemoLeft;
            builder.Writeln();

            if (dcValue.ContainsKey("buyersName"))
            {
                builder.Write(string.Format("致", new object[0]));

                builder.Font.Underline = Underline.Single;
                builder.Write(string.Format(" {0} ", dcValue["buyersName"]));
                builder.Font.Underline = Underline.None;

                builder.Writeln(string.Format(":", new object[0]));
 
            }

            if (dcValue.ContainsKey("tenderName") && dcValue.ContainsKey("pageCount") && dcValue.ContainsKey("attachmentCount"))
            {
                builder.Write("    我公司已经收到");

                builder.Font.Underline = Underline.Single;
                builder.Write(string.Format(" {0} ", dcValue["tenderName"]));
                builder.Font.Underline = Underline.None;

                builder.Write(string.Format("项目《招标文件澄清》，共", new object[0]));

                builder.Font.Underline = Underline.Single;
                builder.Write(string.Format(" {0} ", dcValue["pageCount"]));
                builder.Font.Underline = Underline.None;

                builder.Write(string.Format("页，含附件", new object[0]));

                builder.Font.Underline = Underline.Single;
                builder.Write(string.Format(" {0} ", dcValue["attachmentCount"]));
                builder.Font.Underline = Underline.None;

                builder.Writeln(string.Format("份。", new object[0]));

                builder.Writeln(string.Format("此据！", new object[0]));
                builder.Writeln(string.Format("", new object[0]));
                builder.Writeln(string.Format("", new object[0]));
                builder.Writeln(string.Format("", new object[0]));
                builder.Writeln(string.Format("", new object[0]));
            }

            builder.ParagraphFormat.Style = styleMemoRight;
            if (dcValue.ContainsKey("userName"))
            {
                builder.Write(string.Format("投标人：", new object[0]));

                builder.Font.Underline = Underline.Single;
                builder.Write(string.Format(" {0} ", dcValue["userName"]));
                builder.Font.Underline = Underline.None;

                builder.Writeln(string.Format("(盖章)", new object[0]));
            }

            builder.Writeln(DateTime.Now.ToString("yyyy年MM月dd日"));
        }





        #endregion
    }
}
