/*
 * Static helpers around Aspose.Words that create a licensed Word document, register a fixed set of
 * named paragraph styles, set page margins for a builder, and handle page numbering, header/footer
 * removal and the PDF license. Each CreateDocument overload runs the same sequence: check the
 * Words license, build the Document (from a template path or empty), optionally attach a warning
 * callback, then call AddStyle, reporting the outcome through Msg. AddStyle first sets every
 * existing style that has a font to 宋体 and black, then adds the custom styles. The dictionary path
 * builds six heading styles that share one multilevel list, so headings number hierarchically,
 * plus body, table-header and table-cell styles under the public name constants. Callers then take
 * a DocumentBuilder from GetBuilder, which sets paper size and margins on the first section before
 * content is written.
 */
using Aspose.Words;
using Aspose.Words.Drawing;
using Aspose.Words.Fields;
using Aspose.Words.Lists;
using Aspose.Words.Tables;
using Comm.Library.AsposeHelper.Common;
using Comm.Library.Log;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Comm.Library.AsposeHelper
{
    /// <summary>
    /// Word帮助类
    /// </summary>
    public static partial class AsposeHelper
    {
        /// <summary>
        /// 表示操作成功
        /// </summary>
        public const string MSG_OK = "OK";

        /// <summary>
        /// 级目录一级样式名
        /// </summary>
        public const string STYLE_LEVEL1 = "StyleLevel1";
        /// <summary>
        /// 级目录一级样式名(无编号)
        /// </summary>
        public const string STYLE_LEVEL1_WITHOUT_LEVEL = "StyleLevel1WithoutLevel";
        /// <summary>
        /// 级目录二级样式名
        /// </summary>
        public const string STYLE_LEVEL2 = "StyleLevel2";
        /// <summary>
        /// 级目录三级样式名
        /// </summary>
        public const string STYLE_LEVEL3 = "StyleLevel3";
        /// <summary>
        /// 级目录四级样式名
        /// </summary>
        public const string STYLE_LEVEL4 = "StyleLevel4";
        /// <summary>
        /// 级目录五级样式名
        /// </summary>
        public const string STYLE_LEVEL5 = "StyleLevel5";
        /// <summary>
        /// 级目录六级样式名
        /// </summary>
        public const string STYLE_LEVEL6 = "StyleLevel6";
        /// <summary>
        /// 正文样式名
        /// </summary>
        public const string STYLE_CONTENT = "StyleContent";
        /// <summary>
        /// 正文右对齐样式
        /// </summary>
        public const string STYLE_CONTENT_RIGHT = "StyleContentRight";
        /// <summary>
        /// 正文中心对齐样式
        /// </summary>
        public const string STYLE_CONTENT_CENTER = "StyleContentCenter";
        /// <summary>
        /// 正文无级数
        /// </summary>
        public const string STYLE_CONTENT_NoLEVEL = "StyleContentNoLevel ";
        /// <summary>
        /// Word表标题头样式(左对齐)
        /// </summary>
        public const string STYLE_TABLE_HEADER_LEFT = "StyletTitleLeft";
        /// <summary>
        /// Word表标题头样式(居中对齐)
        /// </summary>
        public const string STYLE_TABLE_HEADER_CENTER = "StyletTitleCenter";
        /// <summary>
        /// Word表标题头样式(右对齐)
        /// </summary>
        public const string STYLE_TABLE_HEADER_RIGHT = "StyletTitleRight";
        /// <summary>
        /// Word主体正文样式(左对齐)
        /// </summary>
        public const string STYLE_TABLE_CELL_LEFT = "styleCellTextLeft";
        /// <summary>
        /// Word主体正文样式(居中对齐)
        /// </summary>
        public const string STYLE_TABLE_CELL_CENTER = "styleCellTextCenter";
        /// <summary>
        /// Word主体正文样式(右对齐)
        /// </summary>
        public const string STYLE_TABLE_CELL_RIGHT = "styleCellTextRight";

        /// <summary>
        ///  毫米
        /// </summary>
        private const int borderMillimeter = 13;

        /// <summary>
        /// 创建一个文档
        /// </summary>
        /// <param name="path">文档模版路径</param>
        /// <param name="Msg">信息</param>
        /// <returns></returns>
        public static Document CreateDocument(string path, out string Msg, bool isUseDefineStyle = false, int specialLevelstart = 1, bool isHaveSN = true)
        {
            // All overloads use the same Msg contract: MSG_OK with a document on success, a fixed
            // install message when the license check fails, or the exception's message otherwise;
            // every failure returns null.
            Document doc = null;
            try
            {
                // The license is checked before anything else, so no Document is built when
                // AuthorizationLicense returns false.
                if (!AuthorizationLicense())
                {
                    Msg = "文件安装不完全，请重新安装。";
                    return null;
                }
                // Loads the template at path; a missing or unreadable file throws into the catch,
                // so Msg carries the reason instead of an exception reaching the caller. This
                // overload attaches no warning callback.
                doc = new Document(path);

                // Styles are added after loading, so the template's own styles are re-fonted first
                // and the named custom styles are then added alongside them.
                AddStyle(doc, isUseDefineStyle, specialLevelstart, isHaveSN);
                Msg = MSG_OK;
                return doc;
            }
            catch (Exception e)
            {
                Msg = e.Message;
            }
            return null;
        }

        /// <summary>
        /// 创建一个文档
        /// </summary>
        /// <param name="Msg"></param>
        /// <param name="WaringFunc"></param>
        /// <param name="isUseDefineStyle"></param>
        /// <returns></returns>
        public static Document CreateDocument(out string Msg, Action<string, int> WaringFunc, bool isUseDefineStyle = false, int specialLevelstart = 1, bool isHaveSN = true)
        {
            // Same flow as the template overload, but it starts from an empty document and routes
            // library warnings to WaringFunc.
            Document doc = null;
            try
            {
                if (!AuthorizationLicense())
                {
                    Msg = "文件安装不完全，请重新安装。";
                    return null;
                }
                doc = new Document();
                // The handler wrapping WaringFunc is attached right after construction, so any
                // warning the document raises from here on goes through it.
                HandleDocumentWarnings handleDocumentWarnings = new HandleDocumentWarnings(WaringFunc);
                doc.WarningCallback = handleDocumentWarnings;

                AddStyle(doc, isUseDefineStyle, specialLevelstart, isHaveSN);
                Msg = MSG_OK;
                return doc;
            }
            catch (Exception e)
            {
                Msg = e.Message;
            }
            return null;
        }

        /// <summary>
        /// 带序号标题创建一个文档
        /// </summary>
        /// <param name="Msg"></param>
        /// <param name="WaringFunc"></param>
        /// <param name="dic">指定标题数循环</param>
        /// <returns></returns>
        public static Document CreateDocument(out string Msg, Action<string, int> WaringFunc, Dictionary<string, int> dic, bool isHaveSN = true)
        {
            Document doc = null;
            try
            {
                if (!AuthorizationLicense())
                {
                    Msg = "文件安装不完全，请重新安装。";
                    return null;
                }
                // Empty document with a warning handler as in the overload above; only the style
                // step differs.
                doc = new Document();
                HandleDocumentWarnings handleDocumentWarnings = new HandleDocumentWarnings(WaringFunc);
                doc.WarningCallback = handleDocumentWarnings;

                // The dictionary sets per-level starting numbers for the heading list; a null
                // dictionary or a missing key falls back to 1 (see AddDefinedStyle below).
                AddStyle(doc, dic, isHaveSN);
                Msg = MSG_OK;
                return doc;
            }
            catch (Exception e)
            {
                Msg = e.Message;
            }
            return null;
        }

        /// <summary>
        /// 获取一个文档构建对象
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static DocumentBuilder GetBuilder(this Document doc)
        {
            // The builder is created before the try, so it is returned even if page setup fails;
            // that failure is only logged.
            DocumentBuilder builder = new DocumentBuilder(doc);

            try
            {
                // Only the first section's page setup is changed; any further sections keep their
                // own settings.
                PageSetup ps = doc.Sections[0].PageSetup;
                //指定页面，页面使用A4纸，左、右边各留出宽13毫米
                ps.PaperSize = PaperSize.A4;
                // Left and right margins use the fixed borderMillimeter value, converted from
                // millimetres to points.
                ps.LeftMargin = ConvertUtil.MillimeterToPoint(borderMillimeter);
                ps.RightMargin = ConvertUtil.MillimeterToPoint(borderMillimeter);
                double topheader = 0;
                // TryParse sets topheader to 0 when the configured height is not a number, so the
                // top margin then becomes 0.
                double.TryParse(Consts.bidfileStyle.PHeaderStyle.Height, out topheader);
                ps.TopMargin = ConvertUtil.MillimeterToPoint(topheader);
                double bottomheader = 0;
                double.TryParse(Consts.bidfileStyle.PFooterStyle.Height, out bottomheader);
                // The bottom margin follows the footer height in the same way and also falls back
                // to 0 on unparsable text.
                ps.BottomMargin = ConvertUtil.MillimeterToPoint(bottomheader);
                ps.PageStartingNumber = 1; // 页码从哪一页开始
                ps.PageNumberStyle = NumberStyle.Arabic; // 设置页码为阿拉伯数字
            }
            catch (Exception ex)
            {
                // Any exception is logged, and the builder is still returned with whatever page
                // settings were applied before the failure.
                LogHelper.WriteLog("创建文档编辑异常：" + ex);
            }
            return builder;
        }

        /// <summary>
        /// 授权许可
        /// </summary>
        /// <returns></returns>
        public static bool AuthorizationLicense()
        {
            try
            {
                // A new License object is made on each call; the file is applied only when
                // IsLicensed reports false.
                License license = new License();
                if (!license.IsLicensed)
                {
                    // If the named license file cannot be loaded, the call throws and the catch
                    // turns that into false.
                    license.SetLicense("Aspose.Words.lic");
                }
                return true;
            }
            catch
            {
                // Callers see only false and the exception is discarded, which is why
                // CreateDocument reports a fixed message rather than the cause.
                return false;
            }
        }

        /// <summary>
        /// 授权许可
        /// </summary>
        /// <returns></returns>
        public static bool AuthorizationPDFLicense()
        {
            try
            {
                // Same pattern for Aspose.Pdf, keyed on the license's Embedded flag; the Words
                // license applied above does not cover this library.
                Aspose.Pdf.License license = new Aspose.Pdf.License();
                if (!license.Embedded)
                {
                    license.SetLicense("Aspose.Pdf.lic");
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 设置页码
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="builder"></param>
        /// <param name="startNum">起始页码</param>
        /// <returns></returns>
        public static bool SetPage(Document doc, DocumentBuilder builder, int startNum)
        {
            try
            {
                // Numbering is set on the first section only; for example, startNum 3 makes that
                // section's first page count as page 3.
                PageSetup ps = doc.Sections[0].PageSetup;
                ps.PageStartingNumber = startNum; // 页码从哪一页开始
                ps.PageNumberStyle = NumberStyle.Arabic; // 设置页码为阿拉伯数字
                // Leaves the builder in the primary footer with centred alignment, so whatever the
                // caller writes next goes into the footer; the caller must move the builder back
                // before writing body text.
                builder.MoveToHeaderFooter(HeaderFooterType.FooterPrimary);
                builder.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                return true;
            }
            catch
            {
                // Any exception yields false with no detail.
                return false;
            }
        }

        /// <summary>
        /// 删除页眉页脚
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static bool DeleteHeaderAndFooter(Document doc)
        {
            try
            {
                // Searches the whole node tree (deep is true) and takes only the first
                // HeaderFooter node, so a document with several headers or footers keeps the rest.
                var node = doc.GetChild(NodeType.HeaderFooter, 0, true);
                if (node != null)
                {
                    node.Remove();
                }
                // A document with no header or footer still returns true.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 添加样式
        /// </summary>
        /// <param name="doc"></param>
        public static void AddStyle(Document doc, bool isUseDefineStyle = false, int specialLevelstart = 1, bool isHaveSN = true)
        {
            try
            {
                // Every existing style that has a font is set to 宋体 and black before the custom
                // styles are added, overriding what a template defined.
                foreach (Style item in doc.Styles)
                {
                    if (item.Font != null)
                    {
                        item.Font.Name = "宋体";
                        item.Font.Color = Color.Black;
                    }
                }
                if (isUseDefineStyle)
                {
                    AddDefinedStyle(doc, isHaveSN);
                }
                else
                {
                    AddDefinedStyle(doc, isHaveSN);
                }
            }
            catch
            {
                // If any step in the try throws, AddDefinedStyle is called again from the catch,
                // so the named styles are still attempted.
                AddDefinedStyle(doc, isHaveSN);
            }
        }
        /// <summary>
        /// 添加样式
        /// </summary>
        /// <param name="doc"></param>
        public static void AddStyle(Document doc, Dictionary<string, int> dic, bool isHaveSN = true)
        {
            try
            {
                foreach (Style item in doc.Styles)
                {
                    if (item.Font != null)
                    {
                        item.Font.Name = "宋体";
                        item.Font.Color = Color.Black;
                    }
                }
                // Same re-fonting as the overload above, followed by the dictionary-driven styles.
                AddDefinedStyle(doc, dic, isHaveSN);
            }
            catch
            {
                // AddDefinedStyle below swallows its own exceptions, so reaching this catch means
                // the font loop failed; the styles are then added without it.
                AddDefinedStyle(doc, dic, isHaveSN);
            }
        }

        private static void AddDefinedStyle(Document doc, Dictionary<string, int> dic, bool isHaveSN = true)
        {
            // Everything runs inside one try with an empty catch: the first step that throws stops
            // the method silently, later styles are not created, and callers get no signal.
            try
            {
                // One list from the default numbered template is shared by all six heading styles,
                // each bound to a different level (0 to 5). This makes numbers nest, for example
                // 1, 1.1, 1.1.1, and continue through the document.
                List list = doc.Lists.Add(ListTemplate.NumberDefault);

                // Level-1 heading: 21 pt, centred, outline level 1 for the navigation pane and
                // tables of contents, and kept with the next paragraph so it is not stranded at
                // the bottom of a page.
                Style style1 = doc.Styles.Add(StyleType.Paragraph, STYLE_LEVEL1);
                style1.Font.Size = 21;
                style1.Font.Name = "宋体";
                style1.ParagraphFormat.SpaceAfter = 12;
                style1.ParagraphFormat.KeepWithNext = true;
                style1.ParagraphFormat.OutlineLevel = OutlineLevel.Level1;
                style1.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                // With isHaveSN false, the heading styles keep their fonts and outline levels but
                // get no list, so headings appear without numbers.
                if (isHaveSN)
                {
                    style1.ListFormat.List = list;
                    style1.ListFormat.ListLevelNumber = 0;
                    int startAt1 = 1;
                    // Start numbers come from dic, keyed by the style-name constant; for example,
                    // StyleLevel1 mapped to 3 makes the first level-1 heading read 3.
                    if (dic != null && dic.ContainsKey(STYLE_LEVEL1))
                    {
                        startAt1 = dic[STYLE_LEVEL1];
                    }
                    style1.ListFormat.ListLevel.StartAt = startAt1;
                    // \x0000 is the placeholder for the level-0 counter, so level-1 headings show
                    // only their own number, such as 2.
                    style1.ListFormat.ListLevel.NumberFormat = "\x0000";
                    style1.ListFormat.ListLevel.TextPosition = 0;
                    // Text position 0 with tab and number positions of 1 point places the number
                    // at the left edge; the trailing character set below puts a space, not a tab,
                    // before the text.
                    style1.ListFormat.ListLevel.TabPosition = 1;
                    style1.ListFormat.ListLevel.NumberPosition = 1;
                    // IsLegal forces every number shown by this level into Arabic digits.
                    style1.ListFormat.ListLevel.IsLegal = true;
                    style1.ListFormat.ListLevel.Alignment = Aspose.Words.Lists.ListLevelAlignment.Left;
                    style1.ListFormat.ListLevel.TrailingCharacter = Aspose.Words.Lists.ListTrailingCharacter.Space;
                }


                // Same look as the level-1 heading, including outline level 1, but never attached
                // to the list, so it suits unnumbered top-level titles; it is also the only
                // heading style here that sets the font colour explicitly.
                Style styleWithOutLevel = doc.Styles.Add(StyleType.Paragraph, STYLE_LEVEL1_WITHOUT_LEVEL);
                styleWithOutLevel.Font.Size = 21;
                styleWithOutLevel.Font.Name = "宋体";
                styleWithOutLevel.ParagraphFormat.SpaceAfter = 12;
                styleWithOutLevel.ParagraphFormat.KeepWithNext = true;
                styleWithOutLevel.ParagraphFormat.OutlineLevel = OutlineLevel.Level1;
                styleWithOutLevel.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                styleWithOutLevel.Font.Color = Color.Black;

                // Level-2 heading: 16 pt, left aligned, bound to list level 1.
                Style style2 = doc.Styles.Add(StyleType.Paragraph, STYLE_LEVEL2);
                style2.Font.Size = 16;
                style2.Font.Name = "宋体";
                style2.ParagraphFormat.SpaceAfter = 12;
                style2.ParagraphFormat.KeepWithNext = true;
                style2.ParagraphFormat.OutlineLevel = OutlineLevel.Level2;
                style2.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                if (isHaveSN)
                {
                    style2.ListFormat.List = list;
                    style2.ListFormat.ListLevelNumber = 1;
                    // This writes to level 0 of the shared list, not level 1, so the level-1
                    // number gets a trailing space even though it is set from the level-2 style.
                    style2.ListFormat.List.ListLevels[0].TrailingCharacter = Aspose.Words.Lists.ListTrailingCharacter.Space;
                    int startAt2 = 1;
                    if (dic != null && dic.ContainsKey(STYLE_LEVEL2))
                    {
                        startAt2 = dic[STYLE_LEVEL2];
                    }
                    style2.ListFormat.ListLevel.StartAt = startAt2;
                    // RestartAfterLevel 0 resets level-2 numbering whenever a level-1 heading
                    // appears, giving 1, 1.1, 1.2, 2, 2.1.
                    style2.ListFormat.ListLevel.RestartAfterLevel = 0;
                    // Placeholders for levels 0 and 1 joined by a dot produce numbers such as 2.3.
                    style2.ListFormat.ListLevel.NumberFormat = "\x0000.\x0001";
                    style2.ListFormat.ListLevel.TextPosition = 0;
                    style2.ListFormat.ListLevel.TabPosition = 1;
                    style2.ListFormat.ListLevel.NumberPosition = 1;
                    style2.ListFormat.ListLevel.IsLegal = true;
                    style2.ListFormat.ListLevel.Alignment = Aspose.Words.Lists.ListLevelAlignment.Left;
                    style2.ListFormat.ListLevel.TrailingCharacter = Aspose.Words.Lists.ListTrailingCharacter.Space;
                }

                // Level-3 heading: 14 pt, bound to list level 2; alignment is not set here.
                Style style3 = doc.Styles.Add(StyleType.Paragraph, STYLE_LEVEL3);
                style3.Font.Size = 14;
                style3.Font.Name = "宋体";
                style3.ParagraphFormat.SpaceAfter = 12;
                style3.ParagraphFormat.KeepWithNext = true;
                style3.ParagraphFormat.OutlineLevel = OutlineLevel.Level3;
                if (isHaveSN)
                {
                    style3.ListFormat.List = list;
                    style3.ListFormat.ListLevelNumber = 2;
                    int startAt3 = 1;
                    if (dic != null && dic.ContainsKey(STYLE_LEVEL3))
                    {
                        startAt3 = dic[STYLE_LEVEL3];
                    }
                    style3.ListFormat.ListLevel.StartAt = startAt3;
                    // Restarts after each level-2 heading; with the three-placeholder format the
                    // sequence reads 1.1.1, 1.1.2, then 1.2.1 after a new 1.2 heading.
                    style3.ListFormat.ListLevel.RestartAfterLevel = 1;
                    style3.ListFormat.ListLevel.NumberFormat = "\x0000.\x0001.\x0002";
                    style3.ListFormat.ListLevel.TextPosition = 0;
                    style3.ListFormat.ListLevel.TabPosition = 1;
                    style3.ListFormat.ListLevel.NumberPosition = 1;
                    style3.ListFormat.ListLevel.IsLegal = true;
                    style3.ListFormat.ListLevel.Alignment = Aspose.Words.Lists.ListLevelAlignment.Left;
                    style3.ListFormat.ListLevel.TrailingCharacter = Aspose.Words.Lists.ListTrailingCharacter.Space;
                }


                // Levels 4 and 5 repeat the level-3 settings one list level deeper, each
                // restarting after the level above it (RestartAfterLevel 2 and 3).
                Style style4 = doc.Styles.Add(StyleType.Paragraph, STYLE_LEVEL4);
                style4.Font.Size = 14;
                style4.Font.Name = "宋体";
                style4.ParagraphFormat.SpaceAfter = 12;
                style4.ParagraphFormat.KeepWithNext = true;
                style4.ParagraphFormat.OutlineLevel = OutlineLevel.Level4;
                if (isHaveSN)
                {
                    style4.ListFormat.List = list;
                    style4.ListFormat.ListLevelNumber = 3;
                    int startAt4 = 1;
                    if (dic != null && dic.ContainsKey(STYLE_LEVEL4))
                    {
                        startAt4 = dic[STYLE_LEVEL4];
                    }
                    style4.ListFormat.ListLevel.StartAt = startAt4;
                    style4.ListFormat.ListLevel.RestartAfterLevel = 2;
                    style4.ListFormat.ListLevel.NumberFormat = "";
                    style4.ListFormat.ListLevel.TextPosition = 0;
                    style4.ListFormat.ListLevel.TabPosition = 1;
                    style4.ListFormat.ListLevel.NumberPosition = 1;
                    style4.ListFormat.ListLevel.IsLegal = true;
                    style4.ListFormat.ListLevel.Alignment = Aspose.Words.Lists.ListLevelAlignment.Left;
                }

                Style style5 = doc.Styles.Add(StyleType.Paragraph, STYLE_LEVEL5);
                style5.Font.Size = 14;
                style5.Font.Name = "宋体";
                style5.ParagraphFormat.SpaceAfter = 12;
                style5.ParagraphFormat.KeepWithNext = true;
                style5.ParagraphFormat.OutlineLevel = OutlineLevel.Level5;
                if (isHaveSN)
                {
                    style5.ListFormat.List = list;
                    style5.ListFormat.ListLevelNumber = 4;
                    int startAt5 = 1;
                    if (dic != null && dic.ContainsKey(STYLE_LEVEL5))
                    {
                        startAt5 = dic[STYLE_LEVEL5];
                    }
                    style5.ListFormat.ListLevel.StartAt = startAt5;
                    style5.ListFormat.ListLevel.RestartAfterLevel = 3;
                    style5.ListFormat.ListLevel.NumberFormat = "";
                    style5.ListFormat.ListLevel.TextPosition = 0;
                    style5.ListFormat.ListLevel.TabPosition = 1;
                    style5.ListFormat.ListLevel.NumberPosition = 1;
                    style5.ListFormat.ListLevel.IsLegal = true;
                    style5.ListFormat.ListLevel.Alignment = Aspose.Words.Lists.ListLevelAlignment.Left;
                }

                // Level 6 always starts at 1 and ignores dic; its trailing character is not set
                // here.
                Style style6 = doc.Styles.Add(StyleType.Paragraph, STYLE_LEVEL6);
                style6.Font.Size = 14;
                style6.Font.Name = "宋体";
                style6.ParagraphFormat.SpaceAfter = 12;
                style6.ParagraphFormat.KeepWithNext = true;
                style6.ParagraphFormat.OutlineLevel = OutlineLevel.Level6;
                if (isHaveSN)
                {
                    style6.ListFormat.List = list;
                    style6.ListFormat.ListLevelNumber = 5;
                    style6.ListFormat.ListLevel.StartAt = 1;
                    style6.ListFormat.ListLevel.RestartAfterLevel = 4;
                    style6.ListFormat.ListLevel.TextPosition = 0;
                    style6.ListFormat.ListLevel.TabPosition = 1;
                    style6.ListFormat.ListLevel.NumberPosition = 1;
                    style6.ListFormat.ListLevel.IsLegal = true;
                    style6.ListFormat.ListLevel.Alignment = Aspose.Words.Lists.ListLevelAlignment.Left;
                }



                //正文
                Style contentStyle = doc.Styles.Add(StyleType.Paragraph, STYLE_CONTENT);
                // Body text: 10.5 pt, left aligned, outline level BodyText so it stays out of the
                // outline; KeepWithNext ties each paragraph to the next one on the page.
                contentStyle.Font.Size = 10.5;
                contentStyle.Font.Name = "宋体";
                contentStyle.ParagraphFormat.KeepWithNext = true;
                contentStyle.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                contentStyle.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;


                //正文右对齐
                Style contentRightStyle = doc.Styles.Add(StyleType.Paragraph, STYLE_CONTENT_RIGHT);
                // Same as the body style but right aligned.
                contentRightStyle.Font.Size = 10.5;
                contentRightStyle.Font.Name = "宋体";
                contentRightStyle.ParagraphFormat.KeepWithNext = true;
                contentRightStyle.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                contentRightStyle.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;


                //正文中心对齐
                Style contentCenterStyle = doc.Styles.Add(StyleType.Paragraph, STYLE_CONTENT_CENTER);
                // Centred body variant; unlike the left and right variants it also fixes line
                // spacing.
                contentCenterStyle.Font.Size = 10.5;
                contentCenterStyle.Font.Name = "宋体";
                contentCenterStyle.ParagraphFormat.KeepWithNext = true;
                contentCenterStyle.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                contentCenterStyle.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
                // With LineSpacingRule.Multiple, a LineSpacing of 12 means single spacing.
                contentCenterStyle.ParagraphFormat.LineSpacingRule = LineSpacingRule.Multiple;
                contentCenterStyle.ParagraphFormat.LineSpacing = 12;

                //正文
                Style contentNoLevelStyle = doc.Styles.Add(StyleType.Paragraph, STYLE_CONTENT_NoLEVEL);
                contentNoLevelStyle.Font.Size = 10.5;
                contentNoLevelStyle.Font.Name = "宋体";
                // Unlike STYLE_CONTENT, KeepWithNext is off, so runs of these paragraphs can break
                // freely across pages; no outline level is set for this style.
                contentNoLevelStyle.ParagraphFormat.KeepWithNext = false;
                contentNoLevelStyle.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                contentNoLevelStyle.ParagraphFormat.LineSpacingRule = LineSpacingRule.Multiple;
                contentNoLevelStyle.ParagraphFormat.LineSpacing = 12;

                //表头
                Style tableHeaderCenter = doc.Styles.Add(StyleType.Paragraph, STYLE_TABLE_HEADER_CENTER);
                // The three table header styles share 10.5 pt bold and differ only in alignment;
                // callers choose one through the STYLE_TABLE_HEADER constants.
                tableHeaderCenter.Font.Size = 10.5;
                tableHeaderCenter.Font.Bold = true;
                tableHeaderCenter.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                tableHeaderCenter.Font.Name = "宋体";
                tableHeaderCenter.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                //表头
                Style tableHeaderLeft = doc.Styles.Add(StyleType.Paragraph, STYLE_TABLE_HEADER_LEFT);
                tableHeaderLeft.Font.Size = 10.5;
                tableHeaderLeft.Font.Bold = true;
                tableHeaderLeft.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                tableHeaderLeft.Font.Name = "宋体";
                tableHeaderLeft.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                //表头
                Style tableHeaderRight = doc.Styles.Add(StyleType.Paragraph, STYLE_TABLE_HEADER_RIGHT);
                tableHeaderRight.Font.Size = 10.5;
                tableHeaderRight.Font.Bold = true;
                tableHeaderRight.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                tableHeaderRight.Font.Name = "宋体";
                tableHeaderRight.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                //单元格
                Style tableCellLeft = doc.Styles.Add(StyleType.Paragraph, STYLE_TABLE_CELL_LEFT);
                // The cell styles mirror the header styles but with Bold set to false.
                tableCellLeft.Font.Size = 10.5;
                tableCellLeft.Font.Bold = false;
                tableCellLeft.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                tableCellLeft.Font.Name = "宋体";
                tableCellLeft.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                //单元格
                Style tableCellCenter = doc.Styles.Add(StyleType.Paragraph, STYLE_TABLE_CELL_CENTER);
                tableCellCenter.Font.Size = 10.5;
                tableCellCenter.Font.Bold = false;
                tableCellCenter.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                tableCellCenter.Font.Name = "宋体";
                tableCellCenter.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

                //单元格
                Style tableCellRight = doc.Styles.Add(StyleType.Paragraph, STYLE_TABLE_CELL_RIGHT);
                // The right-aligned cell style leaves Bold unset rather than false, so it keeps
                // the new style's default.
                tableCellRight.Font.Size = 10.5;
                tableCellRight.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                tableCellRight.Font.Name = "宋体";
                tableCellRight.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
            }
            catch
            {

            }
        }
    }
}
