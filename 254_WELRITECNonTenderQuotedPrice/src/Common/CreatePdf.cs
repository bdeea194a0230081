/*
 * Builds a quotation document with Aspose.Words and saves it to a file. SaveDataToPdf licenses the
 * library and registers styles on a fresh document through SetStyle. It then writes headings, a
 * supplier table of four key/value pairs, the priced item table with a merged total row, and a
 * right-aligned closing block. The seven body styles are cached in the instance's styles
 * dictionary for lookup by name. The table styles are fetched from doc.Styles, so the two static
 * table writers only need SetStyle to have run on the same document. The dictionary is cleared at
 * the end of every SaveDataToPdf call, whether it succeeds or fails.
 */
using Aspose.Words;
using Aspose.Words.Tables;
using WELRITEC.ProjectManager.NonTender.Models.QuotedPriceModels;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;


namespace WELRITEC.NonTenderQuotedPrice.Common
{
   
    public class CreatePdf
    {
        public const string STYLE_LEVEL1 = "StyleLevel1";               //文档一级标题
        public const string STYLE_LEVEL2 = "StyleLevel2";               //文档二级标题
        public const string STYLE_LEVEL3 = "StyleLevel3";               //文档三级标题
        public const string STYLE_LEVEL4 = "StyleLevel4";               //文档四级标题
        public const string STYLE_LEVEL5 = "StyleLevel5";               //文档五级标题
        public const string STYLE_LEVEL6 = "StyleLevel6";               //文档六级标题
        public const string STYLE_CONTENT = "StyleContent";             //文档正文
        public const string STYLE_TABLE_HEADER_LEFT = "StyletTitleLeft";       //表格标题左对齐
        public const string STYLE_TABLE_HEADER_CENTER = "StyletTitleCenter";   //表格标题居中
        public const string STYLE_TABLE_HEADER_RIGHT = "StyletTitleRight";     //表格标题右对齐
        public const string STYLE_TABLE_CELL_LEFT = "styleCellTextLeft";    //表格单元格左对齐
        public const string STYLE_TABLE_CELL_CENTER = "styleCellTextCenter";   //表格单元格居中
        public const string STYLE_TABLE_CELL_RIGHT = "styleCellTextRight";     //表格单元格右对齐

        /// <summary>
        /// These seven names serve both as the style names registered in the document and as keys
        /// of the styles dictionary, and SetTitleorContent matches its style argument against them.
        /// </summary>
        public const string titlestyle = "titlestyle";
        public const string secondtitlestyle = "secondtitlestyle";
        public const string nomaltitlestyle = "nomaltitle";
        public const string contentleftstyle = "contentleft";
        public const string contentrightstyle = "contentright";
        public const string redcontentstyle = "redcontent";
        public const string moneystyle = "moneyright";

        //模板样式的集合
        Dictionary<string, Style> styles = new Dictionary<string, Style>();

        /// <summary>
        /// 授权许可证
        /// </summary>
        public void AuthorizationLicense()
        {
            // Any failure while loading the license is rethrown; inside SaveDataToPdf it is caught
            // and becomes a false result with the exception text in msg.
            try
            {
                Aspose.Words.License license = new Aspose.Words.License();
                if (!license.IsLicensed)
                {
                    // The license file is loaded only when the check reports the library as
                    // unlicensed.
                    license.SetLicense("Aspose.Words.lic");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据记录生成PDF文件保存到本地
        /// </summary>
        /// <param name="subjectInfos">报价物资数据</param>
        /// <param name="titleInfo">报价表格标题</param>
        /// <param name="keyValuePairs">文档内容</param>
        /// <param name="listKeysValue">供应商信息</param>
        /// <param name="filePath">文件路径</param>
        /// <param name="msg">导出失败后的提示</param>
        /// <returns></returns>
        public bool SaveDataToPdf(List<SubjectInfo> subjectInfos, Dictionary<string, string> titleInfo, Dictionary<string, string> keyValuePairs, Dictionary<string, string> listKeysValue, string filePath, out string msg)
        {
            // A new document is created on every call, so the names SetStyle adds to doc.Styles
            // never collide with those of an earlier run.
            Document doc = new Document();//空白文档
            DocumentBuilder builder = new DocumentBuilder(doc);         //DocumentBuilder类用来编辑Document
            try
            {
                // Licensing comes before any content, and SetStyle must run before the first
                // styles lookup, because the dictionary is empty until then.
                AuthorizationLicense();

                //在文档BuiltInStyles配置样式
                SetStyle(doc);
                //标题
                builder.ParagraphFormat.Style = styles[titlestyle];
                // Every keyValuePairs key read in this method must be present; a missing one
                // throws KeyNotFoundException, which ends the run with false. The style is set
                // before Writeln so the written paragraph carries it, and the next paragraph keeps
                // that format until it is changed.
                builder.Writeln(keyValuePairs["单位名称"]);

                builder.ParagraphFormat.Style = styles[secondtitlestyle];
                builder.Writeln(keyValuePairs["采购单名称"] + "报价单");

                builder.Write("\r\n");

                builder.ParagraphFormat.Style = styles[contentleftstyle];//段落文本左对齐
                builder.Writeln("采购单编号：" + keyValuePairs["采购单编号"]);
                

                builder.ParagraphFormat.Style = styles[contentleftstyle];//段落文本左对齐
                builder.Writeln("采购单名称：" + keyValuePairs["采购单名称"]);

                builder.ParagraphFormat.Style = styles[contentleftstyle];//段落文本左对齐
                builder.Writeln("报价单号：" + keyValuePairs["报价单号"]);

                //一、供应商信息
                builder.ParagraphFormat.Style = styles[nomaltitlestyle];
                // Section headings use the style whose outline level is 1, so they enter the
                // document outline.
                builder.Writeln("一、供应商信息");         

                // The supplier table reads exactly the first four entries of listKeysValue, two
                // pairs per row.
                InsertTableToDoc(doc, builder, listKeysValue);
                builder.Write("\r\n");

                //二、供应商报价
                builder.ParagraphFormat.Style = styles[nomaltitlestyle];
                // The quote section heading appends the order number to its caption.
                builder.Writeln("二、供应商报价" + keyValuePairs["采购单编号"]);
              
                builder.ParagraphFormat.Style = styles[redcontentstyle];      //段落文本左对齐
                builder.Writeln("（请认真核对价格，若不正确，请返回报价页面修改重新生成报价单）");

                builder.ParagraphFormat.Style = styles[moneystyle];          //段落文本右对齐
                builder.Writeln("币种：" + keyValuePairs["币种"]);
                

                // The quote table matches titleInfo keys against SubjectInfo property names; the
                // last argument becomes the text of its merged total row.
                InsertTableToDoc(doc, builder, titleInfo, subjectInfos, "报价总额大写：" + keyValuePairs["报价总额大写"]);
                builder.Write("\r\n");
                builder.Write("\r\n");

                builder.ParagraphFormat.Style = styles[contentrightstyle];     //段落文本右对齐
                // The closing block repeats the unit name and then the time, both right-aligned.
                builder.Writeln(keyValuePairs["单位名称"]);

                builder.ParagraphFormat.Style = styles[contentrightstyle];     //段落文本右对齐
                builder.Writeln(keyValuePairs["时间"]);
                                       

                // Aspose picks the output format from the file extension, so a .pdf path produces
                // a PDF.
                doc.Save(filePath);
                msg = null;
                // Clearing styles lets the same instance run SetStyle again on its next call;
                // otherwise Dictionary.Add would throw on the first repeated name.
                styles.Clear();
                return true;
            }
            catch (Exception ex)
            {
                styles.Clear();
                // msg receives the full exception text including the stack trace, and the caller
                // gets false instead of an exception.
                msg = ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// 往生成的文档里面插入表格
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="builder"></param>
        /// <param name="header"></param> title
        /// <param name="tableData"></param> 列表数据
        /// <param name="total"></param> 报价汇总
        public static void InsertTableToDoc(Document doc, DocumentBuilder builder,Dictionary<string,string> header, List<SubjectInfo> tableData,string total)
        {
            // The column at header position 1 is 53 mm wide and every other column is 19 mm. For
            // example, with eight header entries the widths add up to 53 + 7 × 19 = 186 mm, the
            // preferred table width set below.
            Table table = builder.StartTable();
            if (header != null)//判断表头是否为null
            {
                int i = 0;
                // Header keys must be SubjectInfo property names, and header values are the
                // captions shown in the first row; i tracks the column position used by the width
                // rule.
                foreach (KeyValuePair<string, string> pair in header)
                {            
                    builder.InsertCell();
                    // Fixed column widths make the layout keep the widths set on each cell instead
                    // of sizing columns from their content.
                    table.AutoFit(AutoFitBehavior.FixedColumnWidths);
                    //设置单元格架构
                    if(i == 1)
                    {
                        builder.CellFormat.Width = ConvertUtil.MillimeterToPoint(53);
                    }
                    else
                    {
                        builder.CellFormat.Width = ConvertUtil.MillimeterToPoint(19);
                    }           
                    builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
                    builder.Write(pair.Value);
                    // Setting the paragraph style after Write still styles the cell just written,
                    // because the builder is still positioned in that paragraph.
                    builder.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_HEADER_CENTER];

                  
                    i++;

                }
                builder.EndRow();

                // For each item the header is walked again in its own order, so each value lines
                // up under its caption.
                foreach (SubjectInfo s in tableData)
                {
                    //遍历类中所有字段的值。
                    Type type = s.GetType();
                    i = 0;
                    foreach (KeyValuePair<string, string> pair in header)
                    {                      
                        // All properties are read for every header entry, but a cell is inserted
                        // only on a name match. A header key with no matching property leaves that
                        // column without a cell in the row, while i still advances.
                        foreach (PropertyInfo field in type.GetProperties())
                        {                           
                            string field_name = field.Name;
                            object field_value = field.GetValue(s, null);
                            if (pair.Key == field.Name)
                            {
                                builder.InsertCell();
                                // Each cell takes the width of its header cell, so the values stand under their captions.
                                builder.CellFormat.Width = ConvertUtil.MillimeterToPoint(i == 1 ? 53 : 19);
                                builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
                                // A null property value becomes an empty cell instead of throwing
                                // on ToString.
                                if(field_value == null)
                                {
                                    builder.Write("");
                                }
                                else
                                {
                                    builder.Write(field_value.ToString());
                                }                               
                                //设置单元格架构
                                builder.CellFormat.FitText = true;
                                // With FitText on and WrapText off, the text shrinks to fit the
                                // fixed cell width instead of adding lines. These cell settings
                                // stay on the builder for the cells inserted after it.
                                builder.CellFormat.WrapText = false;
                                builder.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_CELL_RIGHT];


                            }                          

                        }
                        i++;
                    }
                    builder.EndRow();

                }
                //以下是添加报价汇总部分
                for (int k = 0; k < header.Count; k++)
                {
                    builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
                    builder.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_CELL_RIGHT];   
                    if(k == 0)
                    {                                            
                        builder.InsertCell();
                        builder.Write(total);
                        builder.CellFormat.HorizontalMerge = CellMerge.First;
                    }
                    else
                    {
                        builder.InsertCell();                      
                        builder.CellFormat.HorizontalMerge = CellMerge.Previous; 
                    }
                    // The merged cells follow the same 53/19 mm rule, so the total row is exactly
                    // as wide as the columns above it.
                    builder.CellFormat.Width = ConvertUtil.MillimeterToPoint(k == 1 ? 53 : 19);
                  
                }
               

                // Turning AutoFit off keeps the fixed millimetre widths from being recalculated
                // from the content.
                table.AllowAutoFit = false;
                table.PreferredWidth = PreferredWidth.FromPoints(ConvertUtil.MillimeterToPoint(186));
                table.Alignment = TableAlignment.Center;
               
                builder.EndTable();
            }
        }

        /// <summary>
        /// 往生成的文档里面插入表格
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="builder"></param>
        /// <param name="tableContent"></param> 字段和值
        public static void InsertTableToDoc(Document doc, DocumentBuilder builder, Dictionary<string, string> tableContent)
        {
            // Keys and values are filled in the dictionary's enumeration order, so position n in
            // both lists belongs to the same entry.
            List<string> keys = new List<string>();//字段
            List<string> values = new List<string>();//值
            foreach (KeyValuePair<string, string> pair in tableContent)
            {
                keys.Add(pair.Key);
                values.Add(tableContent[pair.Key]);
            }
            
            Table table = builder.StartTable();
            // Two rows of two key/value pairs give four cells per row. The index j + i + j equals
            // 2j + i, so row 0 reads entries 0 and 1 and row 1 reads entries 2 and 3. Fewer than
            // four entries makes the list index throw ArgumentOutOfRangeException, and entries
            // after the fourth are not shown.
            for (int j = 0; j < 2; j++)
            {
                Row tableRow = new Row(doc);
                        
                for (int i = 0; i < 2; i++)
                {                                     
                    builder.InsertCell();           
                    //设置单元格架构
                    builder.RowFormat.Height = ConvertUtil.MillimeterToPoint(15);
                    // Each cell is 20 mm plus one millimetre per character of its text, so a
                    // six-character key gets a 26 mm cell; every row is 15 mm high.
                    builder.CellFormat.Width = ConvertUtil.MillimeterToPoint((keys[j  + i + j]).Length + 20);                  
                    builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
                    builder.Write(keys[j  + i + j]);
                    builder.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_HEADER_CENTER];

                    builder.InsertCell();
                    //设置单元格架构
                    builder.RowFormat.Height = ConvertUtil.MillimeterToPoint(15);
                    builder.CellFormat.Width = ConvertUtil.MillimeterToPoint((values[j + i + j]).Length + 20);                 
                    builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
                    builder.Write(values[j + i + j]);
                    builder.ParagraphFormat.Style = doc.Styles[STYLE_TABLE_CELL_CENTER];
                }

                builder.EndRow();

            }
            table.AllowAutoFit = false;
            // 185 mm equals the A4 width of 210 mm minus the two 12.5 mm side margins set in
            // SetStyle.
            table.PreferredWidth = PreferredWidth.FromPoints(ConvertUtil.MillimeterToPoint(185));
            table.Alignment = TableAlignment.Center;

            builder.EndTable();


        }

        /// <summary>
        /// The seven body styles are added to doc.Styles and also stored in the dictionary under
        /// the same name. The six table styles are added only to the document, and InsertTableToDoc
        /// looks them up by name. Calling this twice without clearing styles throws on the first
        /// duplicate key.
        /// </summary>
        private void SetStyle(Document doc)//配置页面参数
        {

            //一级标题
            Style title = doc.Styles.Add(StyleType.Paragraph, titlestyle); //段落样式
            // Font sizes are in points.
            title.Font.Size = 21;//字号
            title.Font.Name = "宋体";
            title.Font.Bold = true;  //加粗
            title.ParagraphFormat.SpaceAfter = 12;
            title.ParagraphFormat.KeepWithNext = true;
            title.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
            title.ParagraphFormat.Alignment = ParagraphAlignment.Center;

            styles.Add(titlestyle, title);

            //二级标题
            Style secondtitle = doc.Styles.Add(StyleType.Paragraph, secondtitlestyle); //段落样式
            secondtitle.Font.Size = 14;//字号
            secondtitle.Font.Name = "宋体";
            secondtitle.Font.Bold = false;  //加粗
            secondtitle.ParagraphFormat.SpaceAfter = 12;
            secondtitle.ParagraphFormat.KeepWithNext = true;
            secondtitle.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
            secondtitle.ParagraphFormat.Alignment = ParagraphAlignment.Center;

            styles.Add(secondtitlestyle, secondtitle);

            //币种右对齐
            Style money = doc.Styles.Add(StyleType.Paragraph, moneystyle); //段落样式
            money.Font.Size = 10.5;//字号
            money.Font.Name = "宋体";
            money.Font.Bold = false;  //加粗
            money.ParagraphFormat.SpaceAfter = 12;
            money.ParagraphFormat.KeepWithNext = true;
            money.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
            money.ParagraphFormat.Alignment = ParagraphAlignment.Right;
            styles.Add(moneystyle, money);

            //正文三级标题
            Style normaltitle = doc.Styles.Add(StyleType.Paragraph, nomaltitlestyle); //段落样式
            normaltitle.Font.Size = 14;//字号
            normaltitle.Font.Name = "宋体";
            normaltitle.ParagraphFormat.SpaceAfter = 12;
            normaltitle.ParagraphFormat.KeepWithNext = true;
            // This is the only style here with outline level 1; all the others are body text.
            normaltitle.ParagraphFormat.OutlineLevel = OutlineLevel.Level1;

            styles.Add(nomaltitlestyle, normaltitle);


            //段落左对齐
            Style contentleft = doc.Styles.Add(StyleType.Paragraph, contentleftstyle); //段落样式
            contentleft.Font.Size = 14;//字号
            contentleft.Font.Name = "宋体";
            contentleft.ParagraphFormat.SpaceAfter = 12;
            contentleft.ParagraphFormat.KeepWithNext = true;
            contentleft.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
            contentleft.ParagraphFormat.Alignment = ParagraphAlignment.Left;
            styles.Add(contentleftstyle, contentleft);

            //段落右对齐
            Style contentright = doc.Styles.Add(StyleType.Paragraph, contentrightstyle); //段落样式
            contentright.Font.Size = 14;//字号
            contentright.Font.Name = "宋体";
            contentright.ParagraphFormat.SpaceAfter = 12;
            contentright.ParagraphFormat.KeepWithNext = true;
            contentright.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
            contentright.ParagraphFormat.Alignment = ParagraphAlignment.Right;
            styles.Add(contentrightstyle, contentright);

            //红色提示左对齐
            Style redcontent = doc.Styles.Add(StyleType.Paragraph, redcontentstyle); //段落样式
            redcontent.Font.Size = 13;//字号
            redcontent.Font.Name = "宋体";
            // The red font marks the checking notice written under the quote heading.
            redcontent.Font.Color = Color.Red;
            redcontent.ParagraphFormat.SpaceAfter = 12;
            redcontent.ParagraphFormat.KeepWithNext = true;
            redcontent.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
            redcontent.ParagraphFormat.Alignment = ParagraphAlignment.Left;
            styles.Add(redcontentstyle, redcontent);

            //表格标题居中对齐
            Style headerCenter = doc.Styles.Add(StyleType.Paragraph, STYLE_TABLE_HEADER_CENTER);
            headerCenter.Font.Size = 10.5;
            headerCenter.Font.Bold = true;
            headerCenter.ParagraphFormat.Alignment = ParagraphAlignment.Center;
            headerCenter.Font.Name = "宋体";
            headerCenter.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

            //表格标题左对齐
            Style headerleft = doc.Styles.Add(StyleType.Paragraph, STYLE_TABLE_HEADER_LEFT);
            headerleft.Font.Size = 10.5;
            headerleft.Font.Bold = false;
            headerleft.ParagraphFormat.Alignment = ParagraphAlignment.Left;
            headerleft.Font.Name = "宋体";
            headerleft.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

            //表格标题右对齐
            Style headerright = doc.Styles.Add(StyleType.Paragraph, STYLE_TABLE_HEADER_RIGHT);
            headerright.Font.Size = 10.5;
            headerright.Font.Bold = false;
            headerright.ParagraphFormat.Alignment = ParagraphAlignment.Right;
            headerright.Font.Name = "宋体";
            headerright.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

            //表格单元格左对齐
            Style cellLeft = doc.Styles.Add(StyleType.Paragraph, STYLE_TABLE_CELL_LEFT);
            cellLeft.Font.Size = 10.5;
            cellLeft.Font.Bold = false;
            cellLeft.ParagraphFormat.Alignment = ParagraphAlignment.Left;
            cellLeft.Font.Name = "宋体";
            cellLeft.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

            //表格单元格居中对齐
            Style cellCenter = doc.Styles.Add(StyleType.Paragraph, STYLE_TABLE_CELL_CENTER);
            cellCenter.Font.Size = 10.5;
            cellCenter.Font.Bold = false;
            cellCenter.ParagraphFormat.Alignment = ParagraphAlignment.Center;
            cellCenter.Font.Name = "宋体";
            cellCenter.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

            //表格单元格右对齐
            Style cellRight = doc.Styles.Add(StyleType.Paragraph, STYLE_TABLE_CELL_RIGHT);
            cellRight.Font.Size = 10.5;
            cellRight.ParagraphFormat.Alignment = ParagraphAlignment.Right;
            cellRight.Font.Name = "宋体";
            cellRight.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;

            // A new document has exactly one section, so its page setup governs the whole output:
            // A4 portrait, 12.5 mm left and right margins, and 10 mm top and bottom margins.
            PageSetup pageSetup = doc.Sections[0].PageSetup;
            pageSetup.PaperSize = PaperSize.A4;
            pageSetup.Orientation = Orientation.Portrait;
            pageSetup.LeftMargin = ConvertUtil.MillimeterToPoint(12.5);
            pageSetup.RightMargin = ConvertUtil.MillimeterToPoint(12.5);
            pageSetup.TopMargin = ConvertUtil.MillimeterToPoint(10);
            pageSetup.BottomMargin = ConvertUtil.MillimeterToPoint(10);
        }

        public bool SetTitleorContent(DocumentBuilder builder, string style, string text, out string msg)
        {
            try
            {
                // Lookups succeed only while styles is filled, which is only during SaveDataToPdf.
                // At any other time the lookup throws KeyNotFoundException, and the method returns
                // false with the message. A style name that matches no case falls to default,
                // writes nothing and still returns true.
                switch (style)
                {
                    case titlestyle: builder.ParagraphFormat.Style = styles[titlestyle]; builder.Writeln(text); break;
                    case secondtitlestyle: builder.ParagraphFormat.Style = styles[secondtitlestyle]; builder.Writeln(text); break;
                    case "normaltitle": builder.ParagraphFormat.Style = styles[nomaltitlestyle]; builder.Writeln(text); break;
                    case contentleftstyle: builder.ParagraphFormat.Style = styles[contentleftstyle]; builder.Writeln(text); break;
                    case contentrightstyle: builder.ParagraphFormat.Style = styles[contentrightstyle]; builder.Writeln(text); break;
                    case redcontentstyle: builder.ParagraphFormat.Style = styles[redcontentstyle]; builder.Writeln(text); break;
                    case moneystyle: builder.ParagraphFormat.Style = styles[moneystyle]; builder.Writeln(text); break;
                    default: break;
                }
             

                msg = null;
                return true;
            }
            catch (Exception ex)
            {

                msg = ex.ToString();
                return false;
            }


        }
    }
}
