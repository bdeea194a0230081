/*
 * Builds an HTML page of price tables from two table-fragment files, one with the itemised prices
 * and one with the totals. The constructor records the paths, deletes any old output and opens a
 * StreamWriter on it. ExecuteTransform then strips each source down to its rows, wraps both in
 * Word-style table markup, writes the head, stylesheet and body, and closes the writer, so each
 * instance writes only once. InitField writes a price-item table to the same writer, numbering
 * placeholder anchors with a counter passed by reference across rows, and records the unit text
 * that GetPriceItemUnit returns.
 */
using System;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using WELRITEC.BaseModel;
using WELRITEC.BidPriceLibrary.Model;
using BidPriceInfo = WELRITEC.PriceModels.BidPriceInfo;
using WELRITEC.BaseLibrary;

namespace WELRITEC.TableLibManager
{
    public class TurnMulPriceXmlToHtml
    {
        /// <summary>
        /// Opened by the constructor and closed at the end of ExecuteTransform; it stays null when
        /// a source file is missing or opening fails.
        /// </summary>
        StreamWriter _fs;
        string _xmlPath;
        string _xmlTotalPath;
        string _htmlPath;
        /// <summary>
        /// Unit and currency text, e.g. unit "m" with currency 人民币 gives "m(人民币)"; the last main
        /// price item seen by InitField sets it.
        /// </summary>
        string _priceItemUnit;

        /// <summary>
        /// 加载转换需要的资源
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="xmlTotalFile"></param>
        /// <param name="targetFile"></param>
        public TurnMulPriceXmlToHtml(string sourceFile, string xmlTotalFile, string targetFile)
        {
            try
            {
                _xmlPath = sourceFile;
                _xmlTotalPath = xmlTotalFile;
                _htmlPath = targetFile;
                _priceItemUnit = "";
            
                // Both inputs are required; when either is missing a message box is shown and the
                // writer is never opened, so ExecuteTransform must not be called on this instance.
                if (!(File.Exists(sourceFile) && File.Exists(xmlTotalFile)))
                {
                    FrmMessage.Show("没有找到源文件，无法转换");
                    return;
                }
                // Old output is deleted because the writer below opens in append mode, which would
                // otherwise add to the previous page.
                if (File.Exists(targetFile)) File.Delete(targetFile);
        
                _fs = new StreamWriter(_htmlPath, true);
            }
            catch (Exception ex)
            {
                // Any failure here is logged, not rethrown, leaving the object with whatever
                // fields were already set.
                LogHelper.WriteLog("", ex);
            }
        }

        public void ExecuteTransform()
        {
            StreamReader sr = new StreamReader(_xmlPath, Encoding.UTF8);
            String strXmlTmp = sr.ReadToEnd();
            // Lower-casing the whole fragment lets the "<tr" split and the "</table>" removal
            // match tags in any case, but it also lower-cases the cell text.
            strXmlTmp = strXmlTmp.ToLower();
            sr.Close();

            String strXml;
            // Element 0 of the split is everything before the first "<tr"; e.g. "<table
            // border=1><tr><td>a</td></tr></table>" leaves "<tr><td>a</td></tr>" after this
            // removal and the "</table>" removal below.
            strXml = Regex.Split(strXmlTmp, "<tr", RegexOptions.IgnoreCase)[0];
            if (!string.IsNullOrEmpty(strXml))
                strXmlTmp = strXmlTmp.Replace(strXml, "");

            strXmlTmp = strXmlTmp.Replace("</table>", "");

            StreamReader sr1 = new StreamReader(_xmlTotalPath, Encoding.UTF8);
            String strXmlTmp1 = sr1.ReadToEnd();
            strXmlTmp1 = strXmlTmp1.ToLower();
            sr1.Close();

            String strXml1;
            // The totals file goes through the same stripping, so both fragments are bare rows
            // before they are wrapped again.
            strXml1 = Regex.Split(strXmlTmp1, "<tr", RegexOptions.IgnoreCase)[0];
            if (!string.IsNullOrEmpty(strXml1))
                strXmlTmp1 = strXmlTmp1.Replace(strXml1, "");

            strXmlTmp1 = strXmlTmp1.Replace("</table>", "");

            string strHtmlArt5 = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
            
            string strHtmlArt3 = "";
            string strHtmlArt4 = " </table>" +
                                   "    <p class=MsoNormal><span lang=EN-US><o:p>&nbsp;</o:p></span></p>";
            
            // The item rows get a new MsoTableGrid table with a plain close; the total rows follow
            // in a second identical table whose close adds an empty Word paragraph.
            strHtmlArt3 = strHtmlArt5 + strXmlTmp + "</table>";
            string strHtmlArt6 = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
            
            strHtmlArt3 = strHtmlArt3 + strHtmlArt6 + strXmlTmp1 + strHtmlArt4;
            // The meta tag declares UTF-8, which matches StreamWriter's default encoding.
            _fs.WriteLine("<html>");
            _fs.WriteLine("  <head>");
            _fs.WriteLine("     <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">");
            _fs.WriteLine("      <title>");
            _fs.WriteLine("          投标报价");
            _fs.WriteLine("      </title>");
            _fs.WriteLine("  </head>");
            _fs.WriteLine("  <body>");

            _fs.WriteLine("  <style type=\"text/css\">");
            _fs.WriteLine("  table { font-family: SimSun;");
            _fs.WriteLine("  font-size:13px;");
            _fs.WriteLine("  color:#333333;");
            _fs.WriteLine("  border-width: 1px;");
            _fs.WriteLine("  border-color: #666666;");
            _fs.WriteLine("  border-collapse: collapse; }");
            _fs.WriteLine("  table caption { align: top;");
            _fs.WriteLine("  font-family: SimSun;");
            _fs.WriteLine("  font-size:20px;");
            _fs.WriteLine("  background-color: white; }");
            _fs.WriteLine("  table th {\tborder-width: 1px;");
            _fs.WriteLine("  padding: 4px;");
            _fs.WriteLine("  border-style: solid;");
            _fs.WriteLine("  border-color: #666666;");
            _fs.WriteLine("  background-color: #dedede; }");
            _fs.WriteLine("  table td {\tborder-width: 1px;");
            _fs.WriteLine("  padding: 4px;");
            _fs.WriteLine("  border-style: solid;");
            _fs.WriteLine("  border-color: #666666;");
            _fs.WriteLine("  background-color: #ffffff; }");
            _fs.WriteLine("  </style>");
            _fs.WriteLine(strHtmlArt3);
            _fs.WriteLine("</body>");
            _fs.WriteLine("</html>");
            // Closing here flushes the page and ends the writer, so a second ExecuteTransform on
            // the same instance fails.
            _fs.Close();
        }

        #region 获取值

        public string ReplaceFirst(string input, string oldValue, string newValue)
        {
            // oldValue is used as a regular expression pattern, not literal text, and only the
            // first match is replaced; a null newValue removes the match.
            Regex regex = new Regex(oldValue, RegexOptions.Multiline);
            return regex.Replace(input, newValue == null ? "" : newValue, 1);
        }

        /// <summary>
        /// In these templates {0} is the running number and {1} the type letter; SC2HTML uses the
        /// number twice, so the lower-case and upper-case amount anchors of one item share it.
        /// </summary>
        const string SC2HTML = "<span>小写：<a name=\"gxebdprice_lowercase_{0}\"></a></span> <br /> <span>大写：<a name=\"gxebdprice_uppercase_{0}\"></a></span>";
        const string SCHTML = "<span><a name=\"gxebdprice_lowercase_{0}\"></a></span>";
        const string SSHTML = "<span><a name=\"gxebdprice_editable_{0}_T{1}\"></a></span>";
        const string SSHTML1 = "<span><a name=\"gxebdprice_bidDeposit_{0}_T{1}\"></a></span>";
        const string SSHTML2 = "<span><a name=\"gxebdprice_bidCurrency_{0}_T{1}\"></a></span>";

        private string GetPriceItemValueVarHtml(PriceItem priceItem, ref int editMaxNum)
        {
            string result = (string)priceItem.Value;

            // Placeholder kinds are numbered in the fixed order C2, C, N, S, D, not in the order
            // they appear in the text.
            if (!string.IsNullOrEmpty(result) && result.Trim()!="")
            {
                // Each loop pass increments editMaxNum in its body and then replaces the first
                // placeholder using the new number; e.g. starting at 500, "{N} / {N}" becomes
                // anchors gxebdprice_editable_501_TN and gxebdprice_editable_502_TN.
                if (result.IndexOf("{C2}") > -1)
                {
                    for (; result.IndexOf("{C2}") > -1; result = ReplaceFirst(result, "{C2}", string.Format(SC2HTML, editMaxNum)))
                    {
                        editMaxNum = editMaxNum + 1;
                    }
                }

                if (result.IndexOf("{C}") > -1)
                {
                    for (; result.IndexOf("{C}") > -1; result = ReplaceFirst(result, "{C}", string.Format(SCHTML, editMaxNum)))
                    {
                        editMaxNum = editMaxNum + 1;
                    }
                }

                if (result.IndexOf("{N}") > -1)
                {
                    for (; result.IndexOf("{N}") > -1; result = ReplaceFirst(result, "{N}", string.Format(SSHTML, editMaxNum, "N")))
                    {
                        editMaxNum = editMaxNum + 1;
                    }
                }

                if (result.IndexOf("{S}") > -1)
                {
                    for (; result.IndexOf("{S}") > -1; result = ReplaceFirst(result, "{S}", string.Format(SSHTML, editMaxNum, "S")))
                    {
                        editMaxNum = editMaxNum + 1;
                    }
                }

                if (result.IndexOf("{D}") > -1)
                {
                    for (; result.IndexOf("{D}") > -1; result = ReplaceFirst(result, "{D}", string.Format(SSHTML, editMaxNum, "D")))
                    {
                        editMaxNum = editMaxNum + 1;
                    }
                }

                // Wrapping keeps the cell content inside a span; a value that already starts with
                // "<span>" is left as it is.
                if (!result.StartsWith("<span>"))
                {
                    //没有以span打头就加一个span
                    result = "<span>" + result + "</span>";
                }

            }
            else
            {
                //根本就没找到
                editMaxNum = editMaxNum + 1;
                // With no template text, exactly one anchor is made from the incremented counter;
                // e.g. 500 and a money item with a capital price give lower-case and upper-case
                // anchors numbered 501.
                if (priceItem.VTIsMoney() && priceItem.HasCapitalPrice)
                {
                    result = string.Format(SC2HTML, editMaxNum);
                }
                else if (priceItem.VTIsMoney())
                {
                    result = string.Format(SCHTML, editMaxNum);
                }
                else if (priceItem.VTIsNumber())
                {
                    result = string.Format(SSHTML, editMaxNum, "N");
                }
                else
                    result = string.Format(SSHTML, editMaxNum, "S");

                // Deposit and currency codes override the type-based choice with their own anchor
                // names; the "S" argument fills the T{1} suffix.
                if ((string)priceItem.Code == "bidDeposit")
                {
                    result = string.Format(SSHTML1, editMaxNum, "S");
                }

                if ((string)priceItem.Code == "bidCurrency")
                {
                    result = string.Format(SSHTML2, editMaxNum, "S");
                }

            }
            return result;
        }

        private void CreateMoneyPriceItem(PriceItem priceItem, ref int editMaxNum)
        {
            // Money rows also wrap the name in a gxebdItem_price_Vertical anchor; otherwise they
            // match the normal rows below.
            _fs.WriteLine("          <tr style='border-top:none;height:33.65pt'>");
            _fs.WriteLine("              <td width=\"23%\"><p align=center style='text-align:center'><a name=\"gxebdItem_price_Vertical\">");
            _fs.WriteLine("                  " + (string)priceItem.Name);
            _fs.WriteLine("              </A></P></td>");
            _fs.WriteLine("              <td width=\"76%\" "+GetAlignAttr(priceItem)+">" + GetPriceItemValueVarHtml(priceItem, ref editMaxNum) + "</td>");
            _fs.WriteLine("          </tr>");
        }

        string GetAlignAttr(PriceItem priceItem)
        {
            if (priceItem.ValueAlign == System.Drawing.ContentAlignment.MiddleLeft)
            {
                return " align=\"left\" ";
            }
            if (priceItem.ValueAlign == System.Drawing.ContentAlignment.MiddleCenter)
            {
                return " align=\"center\" ";
            }
            if (priceItem.ValueAlign == System.Drawing.ContentAlignment.MiddleRight)
            {
                return " align=\"right\" ";
            }

            // Only the three Middle alignments are mapped; any other ContentAlignment, such as
            // TopRight, falls back to left.
            return " align=\"left\" ";
        }

        private void CreateNormalPriceItem(PriceItem priceItem, ref int editMaxNum)
        {
            _fs.WriteLine("          <tr style='border-top:none; height:33.65pt'>");
            _fs.WriteLine("              <td width=\"23%\"><p align=center style='text-align:center'>");
            _fs.WriteLine("                  " + (string)priceItem.Name);
            _fs.WriteLine("              </p></td>");
            _fs.WriteLine("              <td width=\"76%\" " + GetAlignAttr(priceItem) + " >" + GetPriceItemValueVarHtml(priceItem, ref editMaxNum) + "</td>");
            _fs.WriteLine("          </tr>");
        }

        #endregion

        private void InitField(List<BidPriceInfo> bidPriceInfoList, String title)
        {
            _fs.WriteLine("      <table id='gxebdItem_price_Horizontal_Table' border=\"1\" width=\"100%\">");

            // Anchor numbers start at 501, because each anchor uses the counter after it has been
            // incremented.
            int editMaxNum = 500;//超过500给保证金之类的东西用

            //先把priceItem放到List里排下序，因为后面的priceItem有可能在priceItem之前，那么生成的HTML就不会按照顺序生成
            //而且由于根据字段Code生成a name的时候，如果a name用过一次之后，再次遇到同样的字段是不会生成a name的，必须保证显示的顺序
            var priceItemList = new List<PriceItem>();
            // A null or empty list yields an empty table, with only the opening and closing tags.
            if (bidPriceInfoList != null && bidPriceInfoList.Count > 0)
            {
                foreach (BidPriceInfo bidPriceInfo in bidPriceInfoList)
                {
                    if (bidPriceInfo.HasPriceItem())
                    {
                        // A missing currency name is filled in on the item itself, so the default
                        // also stays in the caller's data.
                        if (string.IsNullOrEmpty((string)bidPriceInfo.PriceItem.CurrencyName))
                        {
                            bidPriceInfo.PriceItem.CurrencyName = "人民币";
                        }
                        _priceItemUnit = string.Format("{0}({1})", bidPriceInfo.PriceItem.Unit, bidPriceInfo.PriceItem.CurrencyName);
                        // Each info's main item goes in ahead of its sub-items, but the sort below
                        // decides the final order.
                        priceItemList.Add(bidPriceInfo.PriceItem);
                    }
                    foreach (PriceItem item in bidPriceInfo.PriceItems)
                    {
                        priceItemList.Add(item);
                    }
                }
            }

            // Sorts ascending by SortNo; List.Sort is not stable, so items with equal SortNo have
            // no guaranteed order.
            priceItemList.Sort(delegate(PriceItem x, PriceItem y)
            {
                if (x.SortNo == y.SortNo) return 0;
                else if (x.SortNo > y.SortNo) return 1;
                return -1;
            });

            for (int i = 0; i <= priceItemList.Count - 1; i++)
            {
                PriceItem priceItem = priceItemList[i];
                // Passing editMaxNum by reference carries the counter from row to row, so each
                // anchor gets a new number.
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
        /// 获取报价金额标题
        /// </summary>
        /// <returns></returns>
        public string GetPriceItemUnit()
        {
            // Empty until InitField has run over at least one main price item.
            return _priceItemUnit;
        }
    }

}
