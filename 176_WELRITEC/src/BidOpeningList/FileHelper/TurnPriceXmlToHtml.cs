/*
 * Reads a bid price list from an XML file and writes it out as an HTML table, with one labelled
 * row per price item and named anchors in the value cells that mark where values can be entered.
 * The constructor opens the output writer. ExecuteTransform then writes the page frame,
 * deserializes the XML and passes the items to InitField, which gathers, sorts and renders them.
 * GetPriceItemValueVarHtml builds each value cell, numbering its anchors from a counter shared by
 * all rows. GetPriceItemUnit exposes the unit string found while gathering, so read it after the
 * transform.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using WELRITEC.BaseModel;
using System.Drawing;
using Comm.Library;
using Comm.Library.XML;
using System.IO;
using System.Net;
using WELRITEC.PriceModels;
using PriceItem = WELRITEC.PriceModels.PriceItem;

namespace WELRITEC.BidOpeningList.FileHelper
{
    /// <summary>
    /// 转换开标一览表报价部分的Xml文件到html的自由格式
    /// </summary>
    public class TurnPriceXmlToHtml
    {
        /// <summary>
        /// Stays null when the source file is missing or opening fails, and ExecuteTransform then
        /// writes nothing.
        /// </summary>
        private StreamWriter _fs = null;
        private string _xmlPath;
        private string _htmlPath;
        
        /// <summary>
        /// Starts as an empty string and is only set in InitField, so it stays empty if no entry
        /// has a main price item.
        /// </summary>
        private string _priceItemUnit;
      
        /// <summary>
        /// Both the lowercase and uppercase anchors take the same number, so one number names one
        /// money field with both spellings.
        /// </summary>
        private const string SC2HTML = "<span>小写：<a name=\"gxebdprice_lowercase_{0}\"></a></span> <br /> <span>大写：<a name=\"gxebdprice_uppercase_{0}\"></a></span>";
        private const string SCHTML = "<span><a name=\"gxebdprice_lowercase_{0}\"></a></span>"; // 单价不需要同时录入大小写
        /// <summary>
        /// {0} is the shared running number and {1} is a type letter: N for number, S for string, D
        /// for date.
        /// </summary>
        private const string SSHTML = "<span><a name=\"gxebdprice_editable_{0}_T{1}\"></a></span>";
        private const string SSHTML1 = "<span><a name=\"gxebdprice_bidDeposit_{0}_T{1}\"></a></span>"; // 投标保证金
        private const string SSHTML2 = "<span><a name=\"gxebdprice_bidCurrency_{0}_T{1}\"></a></span>"; // 币种
       
        
        public TurnPriceXmlToHtml(string sourceFile, string targetFile)
        {
            try
            {
                _xmlPath = sourceFile;
                _htmlPath = targetFile;

                _priceItemUnit = "";
                if (!File.Exists(sourceFile)) return;
                // The writer is opened in append mode, so deleting the old target first is what
                // makes the output start empty.
                if (File.Exists(targetFile)) File.Delete(targetFile);
                _fs = new StreamWriter(_htmlPath, true);

            }
            catch (Exception e)
            {
                // Failures are logged and swallowed, so a caller only sees them as an empty
                // transform.
                LogHelper.WriteLog("", e);
            }
        }

        /// <summary>
        /// Call this once per instance, because the writer is closed at the end of both the success
        /// path and the failure path.
        /// </summary>
        public void ExecuteTransform()
        {
            if (_fs == null) return;
            try
            {
                //写HTML头部
                _fs.WriteLine("<html>");
                _fs.WriteLine("  <head>");
                _fs.WriteLine("     <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">");
                _fs.WriteLine("      <title>");
                _fs.WriteLine("          投标报价");
                _fs.WriteLine("      </title>");
                _fs.WriteLine("  </head>");
                _fs.WriteLine("  <body>");
                _fs.WriteLine("  <style type=\"text/css\">");
                _fs.WriteLine("  table { font-family: verdana,arial,sans-serif;");
                _fs.WriteLine("  font-size:13px;");
                _fs.WriteLine("  color:#333333;");
                _fs.WriteLine("  border-width: 1px;");
                _fs.WriteLine("  border-color: #666666;");
                _fs.WriteLine("  border-collapse: collapse; }");
                _fs.WriteLine("  table caption { align: top;");
                _fs.WriteLine("  font-family: Microsoft YaHei;");
                _fs.WriteLine("  font-size:20px;");
                _fs.WriteLine("  background-color: white; }");
                _fs.WriteLine("  table th {	border-width: 1px;");
                _fs.WriteLine("  padding: 4px;");
                _fs.WriteLine("  border-style: solid;");
                _fs.WriteLine("  border-color: #666666;");
                _fs.WriteLine("  background-color: #dedede; }");
                _fs.WriteLine("  table td {	border-width: 1px;");
                _fs.WriteLine("  padding: 4px;");
                _fs.WriteLine("  border-style: solid;");
                _fs.WriteLine("  border-color: #666666;");
                _fs.WriteLine("  background-color: #ffffff; }");
                _fs.WriteLine("  </style>");

                // The XML root element is expected to be named bidPriceList. A null result skips
                // the table but still closes the page.
                BidPriceInfoList bidPriceInfoList = XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(_xmlPath, "bidPriceList");
                if (bidPriceInfoList != null)
                {
                    InitField(bidPriceInfoList.BidPriceItems, "开标一览表");
                }

                _fs.WriteLine("</body>");
                _fs.WriteLine("</html>");
                
                _fs.Close();
             

            }
            catch (Exception e)
            {
                // The writer is closed before rethrowing so the partial file is released, and the
                // output file can be incomplete.
                _fs.Close();
                LogHelper.WriteLog("", e);
                throw;
            }
            
        }


       

        /// <summary>
        /// oldValue is used as a regular expression pattern. The tokens passed here, such as {C2}
        /// or {N}, contain no digits inside the braces, so they match literally. Only the first
        /// match is replaced, and a null newValue removes it.
        /// </summary>
        public string ReplaceFirst(string input, string oldValue, string newValue)
        {
            Regex rgx = new Regex(oldValue, RegexOptions.Multiline);
            return rgx.Replace(input, newValue == null ? "" : newValue, 1);
        }

        /// <summary>
        /// Each anchor created here increments editMaxNum before it is used, so numbers continue
        /// from the previous row.
        /// </summary>
        private string GetPriceItemValueVarHtml(PriceItem priceItem, ref int editMaxNum)
        {
            string s = (string) priceItem.Value;

            if (!String.IsNullOrEmpty(s) && s.Trim() != "")
            {
                // Encoding happens before the tokens are replaced, so the anchor markup added
                // afterwards is not escaped, and the braces in the tokens pass through encoding
                // unchanged.
                s = WebUtility.HtmlEncode(s);
                // A value holding the lowercase/uppercase marker is replaced as a whole by one
                // combined money field, and any other text in it is dropped.
                if (s.IndexOf("(小写)\r\n(大写)") > -1 || s.IndexOf("(小写)(大写)") > -1)
                {
                    s = "{C2}"; // 转换成要求的标识 .

                    while (s.IndexOf("{C2}") > -1)
                    {
                        editMaxNum++;
                        s = ReplaceFirst(s, "{C2}", String.Format(SC2HTML, editMaxNum));
                    }
                }
                if (s.IndexOf("{C2}") > -1)
                {
                    while (s.IndexOf("{C2}") > -1)
                    {
                        editMaxNum++;
                        s = ReplaceFirst(s, "{C2}", String.Format(SC2HTML, editMaxNum));
                    }
                }
                // Tokens are numbered by type in a fixed order ({C2}, {C}, {N}, {S}, then {D}),
                // not by their position. For example, with the counter at 500, "{N} x {C}" gives
                // {C} number 501 and {N} number 502.
                if (s.IndexOf("{C}") > -1)
                {
                    while (s.IndexOf("{C}") > -1)
                    {
                        editMaxNum++;
                        s = ReplaceFirst(s, "{C}", String.Format(SCHTML, editMaxNum));
                    }
                }

                // 最后的设置{N} , 数字
                if (s.IndexOf("{N}") > -1)
                {
                    while (s.IndexOf("{N}") > -1)
                    {
                        editMaxNum++;
                        s = ReplaceFirst(s, "{N}", String.Format(SSHTML, editMaxNum, "N"));
                    }
                }

                // {S} , 字符
                if (s.IndexOf("{S}") > -1)
                {
                    while (s.IndexOf("{S}") > -1)
                    {
                        editMaxNum++;
                        s = ReplaceFirst(s, "{S}", String.Format(SSHTML, editMaxNum,"S"));
                    }
                }

                // {D} , 日期
                if (s.IndexOf("{D}") > -1)
                {
                    while (s.IndexOf("{D}") > -1)
                    {
                        editMaxNum++;
                        s = ReplaceFirst(s, "{D}", String.Format(SSHTML, editMaxNum,"D"));
                    }
                }

                // The text is wrapped only when it does not already begin with an anchor span, for
                // example when the value starts with a token.
                if (!s.StartsWith("<span>"))
                {
                    s = "<span>" + s + "</span>";
                }
            }
            else
            {
                // A blank value gets exactly one anchor, and its template is chosen from the
                // item's value type.
                editMaxNum++;
                if (priceItem.VTIsMoney() && priceItem.HasCapitalPrice)
                {
                    s = String.Format(SC2HTML, editMaxNum);
                }
                else if (priceItem.VTIsMoney())
                {
                    s = String.Format(SCHTML, editMaxNum);
                }
                else if (priceItem.VTIsNumber() )
                {
                    s = String.Format(SSHTML, editMaxNum, "N");
                }
                else s = String.Format(SSHTML, editMaxNum, "S");

                // 币种要另外特殊处理
                if ((string)priceItem.Code == "bidDeposit")
                {
                    s = String.Format(SSHTML1, editMaxNum, "S");
                }
                if ((string)priceItem.Code == "bidCurrency")
                {
                    s = String.Format(SSHTML2, editMaxNum, "S");
                }
            }
            return s;
        }

        private void CreateMoneyPriceItem(PriceItem priceItem, ref int editMaxNum)
        {
            _fs.WriteLine("          <tr style='border-top:none;height:33.65pt'>");
            // Every money row's label has an anchor with this same fixed name, so the name is not
            // unique when there are several money rows.
            _fs.WriteLine("              <td width=\"23%\"><p align=center style='text-align:center'><a name=\"gxebdItem_price_Vertical\">");
            _fs.WriteLine("                  " + WebUtility.HtmlEncode((string)priceItem.Name));
            _fs.WriteLine("              </A></P></td>");
            _fs.WriteLine("              <td width=\"76%\" " + GetAlignAttr(priceItem) + ">" + GetPriceItemValueVarHtml(priceItem, ref editMaxNum) + "</td>");
            _fs.WriteLine("          </tr>");
        }

        /// <summary>
        /// Only the three middle alignments are mapped. Any other ContentAlignment value, such as a
        /// top or bottom alignment, falls back to left.
        /// </summary>
        private string GetAlignAttr(PriceItem priceItem)
        {
            switch(priceItem.ValueAlign)
            {
                case ContentAlignment.MiddleLeft:
                    return " align=\"left\" ";
                case ContentAlignment.MiddleCenter:
                    return " align=\"center\" ";
                    
                case ContentAlignment.MiddleRight:
                    return " align=\"right\" ";
                    
            }
            return " align=\"left\" ";
        }

        private void CreateNormalPriceItem(PriceItem priceItem, ref int editMaxNum)
        {
            _fs.WriteLine("          <tr style='border-top:none; height:33.65pt'>");
            _fs.WriteLine("              <td width=\"23%\"><p align=center style='text-align:center'>");
            _fs.WriteLine("                  " + WebUtility.HtmlEncode((string)priceItem.Name));
            _fs.WriteLine("              </p></td>");
            _fs.WriteLine("              <td width=\"76%\" "+GetAlignAttr(priceItem)+" >" + GetPriceItemValueVarHtml(priceItem, ref editMaxNum) + "</td>");
            _fs.WriteLine("          </tr>");
        }

        private void InitField(List<BidPriceInfo> bidPriceInfoList, string title)
        {
            _fs.WriteLine("      <table id='gxebdItem_price_Horizontal_Table' border=\"1\" width=\"100%\">");

            // Anchor numbering starts at 501. Because the counter is passed by ref through every
            // row, the numbers are unique within the page and follow row order.
            int editMaxNum = 500;
            List<PriceItem> priceItems = new List<PriceItem>();
            if (bidPriceInfoList != null && bidPriceInfoList.Count > 0)
            {
                
                foreach (BidPriceInfo bidPriceInfo in bidPriceInfoList)
                {
                    if (bidPriceInfo.HasPriceItem())
                    {
                        // This fills in the deserialized item itself, so the default currency is
                        // also part of any unit string built from it.
                        if (String.IsNullOrEmpty((string)bidPriceInfo.PriceItem.CurrencyName))
                        {
                            bidPriceInfo.PriceItem.CurrencyName = (CData)"人民币";
                        }

                        // "01" yields "unit(currency)", and any other type yields "%". The field
                        // is overwritten for each info that has a main item, so the last one in
                        // the list wins. (144's price item holds the unit type as PriceType, "01"
                        // currency, "00" rate, as 168's price page reads it.)
                        if ((string) bidPriceInfo.PriceItem.PriceType == "01")
                        {
                            // For example, Unit "元" and CurrencyName "人民币" give "元(人民币)".
                            _priceItemUnit = string.Format("{0}({1})", bidPriceInfo.PriceItem.Unit,
                                                           bidPriceInfo.PriceItem.CurrencyName);
                        }
                        else
                        {
                            _priceItemUnit = "%";
                        }

                        // Each entry's main item is added before its own sub-items, but the sort
                        // below decides the final row order.
                        priceItems.Add(bidPriceInfo.PriceItem);
                    }

                    foreach (PriceItem item in bidPriceInfo.PriceItems)
                    {
                            priceItems.Add(item);
                    }
                }
              

            }

            // Rows are ordered by ascending SortNo. List.Sort is not stable, so items with equal
            // SortNo may appear in any order.
            priceItems.Sort(
                (PriceItem x, PriceItem y) =>
                    {
                        if (x.SortNo == y.SortNo) return 0;
                        if (x.SortNo > y.SortNo) return 1;
                        return -1;
                    });

            for (int i = 0; i <= priceItems.Count - 1; i++)
            {
                PriceItem priceItem = priceItems[i];
               
               
                // Money items get the label anchor, and every other item is rendered as a plain
                // row. Both kinds take their value cell from the same builder.
                if (priceItem.VTIsMoney())
                {
                    CreateMoneyPriceItem(priceItem, ref editMaxNum);
                }
                else
                {
                    CreateNormalPriceItem(priceItem, ref editMaxNum);
                }
            }
            


            _fs.WriteLine("      </table>");
        }

        /// <summary>
        /// This returns the unit set by the last entry that has a main price item, or an empty
        /// string before the transform runs.
        /// </summary>
        public string GetPriceItemUnit()
        {
            return _priceItemUnit;
        }
    }
}
