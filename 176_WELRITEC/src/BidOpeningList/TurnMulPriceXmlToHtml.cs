/*
 * Builds one HTML page from two table fragments read from disk, and holds helpers that turn price
 * items into table rows with numbered anchor placeholders. The constructor opens the output
 * writer. ExecuteTransform then reads both inputs, strips their outer table markup, rewraps them
 * in Word-style table tags, writes the page and closes the writer. The row helpers (InitField,
 * CreateMoneyPriceItem, CreateNormalPriceItem and GetPriceItemValueVarHtml) write through the same
 * _fs writer and share a running anchor number passed by reference. _priceItemUnit is filled while
 * rows are built and is read back through GetPriceItemUnit.
 */
using WELRITEC.BaseModel;
using PriceItem = WELRITEC.PriceModels.PriceItem;
using WELRITEC.Res;
using System;
using System.Collections.Generic;
using System.Text;
using Comm.Library;

namespace WELRITEC.BidOpeningList
{
    /// <summary>
    /// 将报价xml文件（资质报价及总表）转换成html文件。
    /// </summary>
    public class TurnMulPriceXmlToHtml
    {
        /// <summary>
        /// Output writer. It stays null when the constructor returns early or fails, and
        /// ExecuteTransform closes it.
        /// </summary>
        System.IO.StreamWriter _fs;
        string _xmlPath;
        string _xmlTotalPath;
        string _htmlPath;
        /// <summary>
        /// Unit text in the form unit(currency), taken from the last price-info entry that has its
        /// own price item; empty until InitField runs.
        /// </summary>
        private string _priceItemUnit;
        /// <summary>
        /// Anchor templates filled with a running number. {0} is the number and, in the editable,
        /// deposit and currency forms, {1} is a type letter. For example, SSHTML with 503 and N
        /// yields an anchor named gxebdprice_editable_503_TN.
        /// </summary>
        const string SC2HTML = "<span>小写：<a name=\"gxebdprice_lowercase_{0}\"></a></span> <br /> <span>大写：<a name=\"gxebdprice_uppercase_{0}\"></a></span>";//价格金额
        const string SCHTML = "<span><a name=\"gxebdprice_lowercase_{0}\"></a></span>";//价格金额
        const string SSHTML = "<span><a name=\"gxebdprice_editable_{0}_T{1}\"></a></span>";//价格金额非大写
        const string SSHTML1 = "<span><a name=\"gxebdprice_bidDeposit_{0}_T{1}\"></a></span>";//价格金额非大写
        const string SSHTML2 = "<span><a name=\"gxebdprice_bidCurrency_{0}_T{1}\"></a></span>";//价格金额非大写
        public TurnMulPriceXmlToHtml(string sourceFile, string xmlTotalFile, string targetFile)
        {
            try
            {
                this._xmlPath = sourceFile;
                this._xmlTotalPath = xmlTotalFile;
                this._htmlPath = targetFile;
                _priceItemUnit = "";
                // When either input file is missing the writer is never opened, so
                // ExecuteTransform may only be called after both inputs exist.
                if (!System.IO.File.Exists(sourceFile) || !System.IO.File.Exists(xmlTotalFile))
                {
                    return;
                }
                // The old output is deleted first, so the writer opened in append mode below
                // starts from an empty file.
                if (System.IO.File.Exists(targetFile))
                    System.IO.File.Delete(targetFile);
                _fs = new System.IO.StreamWriter(_htmlPath, true);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, leaving whatever fields were set before the
                // failure.
                LogHelper.WriteLog("", ex);
            }
        }
        /// <summary>
        ///  对多个文件进行读取并进行解析，输出表格形式的报价控件。
        ///  01：资质报价单Xml。
        ///  02：总表Xml。
        /// </summary>
        public void ExecuteTransform()
        {
            try
            {
            System.IO.StreamReader sr = new System.IO.StreamReader(this._xmlPath, Encoding.UTF8);
            // The whole fragment is lower-cased, which also lower-cases every text and attribute
            // value that ends up in the page.
            string itemXml = sr.ReadToEnd().ToLower();
            sr.Close();
            //清除header，并且去除掉表格最后的闭合标记。
            string headerContent = System.Text.RegularExpressions.Regex.Split(itemXml, "<tr", System.Text.RegularExpressions.RegexOptions.IgnoreCase)[0];
            // Everything before the first <tr is treated as the header, and Replace removes every
            // occurrence of that text, not only the leading one. When the fragment has no <tr, the
            // split returns the whole string and the fragment becomes empty. Example: <table
            // border=1><tr><td>a</td></tr></table> ends up as <tr><td>a</td></tr>.
            if (!string.IsNullOrEmpty(headerContent))
                itemXml = itemXml.Replace(headerContent, "");
            // Every closing table tag is dropped so the rows can be rewrapped below.
            itemXml = itemXml.Replace("</table>", "");

            System.IO.StreamReader sr1 = new System.IO.StreamReader(this._xmlTotalPath, Encoding.UTF8);
            string itemXmlTotal = sr1.ReadToEnd().ToLower();
            sr1.Close();
            //清除header，并且去除掉表格最后的闭合标记。
            string headerContent1 = System.Text.RegularExpressions.Regex.Split(itemXmlTotal, "<tr", System.Text.RegularExpressions.RegexOptions.IgnoreCase)[0];
            // The totals fragment goes through the same header and closing-tag removal.
            if (!string.IsNullOrEmpty(headerContent1))
                itemXmlTotal = itemXmlTotal.Replace(headerContent1, "");
            itemXmlTotal = itemXmlTotal.Replace("</table>", "");

            string otherHead = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";

            string otherEnd = " </table>    <p class=MsoNormal><span lang=EN-US><o:p>&nbsp;</o:p></span></p>";

            string xmlContent = "";
            // The item rows get their own table and closing tag. The totals table opened next is
            // closed by otherEnd, which also appends an empty paragraph.
            xmlContent = otherHead + itemXml + "</table>";

            string otherHead1 = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
            xmlContent = xmlContent + otherHead1 + itemXmlTotal + otherEnd;
            // The style block is written inside body, after its opening tag, not in head.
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
            _fs.WriteLine(xmlContent);
            _fs.WriteLine("</body>");
            _fs.WriteLine("</html>");
            }
            finally
            {
                // The writer is closed even when reading fails, so each instance can carry out
                // only one transform.
                if (_fs != null)
                    _fs.Close();
            }
        }
        /// <summary>
        /// 按位置替换文本
        /// </summary>
        /// <param name="input">要处理的文本</param>
        /// <param name="oldValue">原文本</param>
        /// <param name="newValue">替换文本</param>
        /// <returns>string </returns>
        public string ReplaceFirst(string input, string oldValue, string newValue)
        {
            // oldValue is a regular-expression pattern and newValue a replacement pattern, so
            // metacharacters in either are interpreted. The placeholders used here, such as {C2},
            // form no valid quantifier and match literally. A null newValue becomes empty, and the
            // count of 1 limits the change to the first match.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(oldValue, System.Text.RegularExpressions.RegexOptions.Multiline);
            return regex.Replace(input, newValue == null ? "" : newValue, 1);
        }
        /// <summary>
        /// 获取报价项的值html
        /// </summary>
        /// <param name="priceItem"></param>
        /// <returns></returns>
        private string GetPriceItemValueVarHtml(PriceItem priceItem,ref int editMaxNum)
        {
            // A non-blank value is treated as a template whose tokens each get a fresh number; a
            // blank value gets a single anchor chosen from the item's type.
            string retValue = (string)priceItem.Value;
            if (!string.IsNullOrEmpty(retValue) && retValue.Trim() != "")
            {
                // Numbers are assigned by token kind in the order C2, C, N, S, D, not by position
                // in the text. Example: with editMaxNum at 500, the value {N}/{C} gives {C} the
                // number 501 and {N} the number 502, and editMaxNum ends at 502.
                if (retValue.IndexOf("{C2}") > -1)
                {
                    // Tokens are replaced one at a time so that each occurrence gets its own
                    // number.
                    while (retValue.IndexOf("{C2}") > -1)
                    {
                        editMaxNum = editMaxNum + 1;
                        retValue = ReplaceFirst(retValue, "{C2}", string.Format(SC2HTML, editMaxNum));
                    }
                }
                if (retValue.IndexOf("{C}") > -1)
                {
                    while (retValue.IndexOf("{C}") > -1)
                    {
                        editMaxNum = editMaxNum + 1;
                        retValue = ReplaceFirst(retValue, "{C}", string.Format(SCHTML, editMaxNum));
                    }
                }
                if (retValue.IndexOf("{N}") > -1)
                {
                    while (retValue.IndexOf("{N}") > -1)
                    {
                        editMaxNum = editMaxNum + 1;
                        retValue = ReplaceFirst(retValue, "{N}", string.Format(SSHTML, editMaxNum, "N"));
                    }
                }
                if (retValue.IndexOf("{S}") > -1)
                {
                    while (retValue.IndexOf("{S}") > -1)
                    {
                        editMaxNum = editMaxNum + 1;
                        retValue = ReplaceFirst(retValue, "{S}", string.Format(SSHTML, editMaxNum, "S"));
                    }
                }
                if (retValue.IndexOf("{D}") > -1)
                {
                    while (retValue.IndexOf("{D}") > -1)
                    {
                        editMaxNum = editMaxNum + 1;
                        retValue = ReplaceFirst(retValue, "{D}", string.Format(SSHTML, editMaxNum, "D"));
                    }
                }
                // The value is wrapped in a span unless it already begins with one, which happens
                // when a replaced token sat at the very start.
                if (!retValue.StartsWith("<span>"))
                {
                    retValue = "<span>" + retValue + "</span>";
                }
            }
            else
            {
                // Exactly one number is used in this branch. A money item with a capital price
                // gets both lowercase and uppercase anchors, other money items get the lowercase
                // anchor, numbers get the N editable anchor, and everything else gets S.
                editMaxNum = editMaxNum + 1;
                if (priceItem.VTIsMoney()&&priceItem.HasCapitalPrice)
                {
                    retValue = string.Format(SC2HTML, editMaxNum);
                }
                else if (priceItem.VTIsMoney())
                {
                    retValue = string.Format(SCHTML, editMaxNum);
                }
                else if (priceItem.VTIsNumber())
                {
                    retValue = string.Format(SSHTML, editMaxNum, "N");
                }
                else
                    retValue = string.Format(SSHTML, editMaxNum, "S");
                // The bidDeposit and bidCurrency codes replace the type-based choice with their
                // own anchor while keeping the same number, e.g. gxebdprice_bidDeposit_501_TS.
                if ((string)priceItem.Code == "bidDeposit")
                {
                    retValue = string.Format(SSHTML1, editMaxNum, "S");
                }
                if ((string)priceItem.Code == "bidCurrency")
                {
                    retValue = string.Format(SSHTML2, editMaxNum, "S");
                }
            }
            return retValue;
        }

        /// <summary>
        /// 生成金额控件
        /// </summary>
        /// <param name="priceItem"></param>
        private void CreateMoneyPriceItem(PriceItem priceItem,ref int editMaxNum)
        {
            _fs.WriteLine("          <tr style='border-top:none;height:33.65pt'>");
            // The item name is wrapped in an anchor named gxebdItem_price_Vertical, the same name
            // ConvertPriceHtml in WordHelperBase uses as its insertion bookmark; every money row
            // carries this same anchor name.
            _fs.WriteLine("              <td width=\"23%\"><p align=center style='text-align:center'><a name=\"gxebdItem_price_Vertical\">");
            _fs.WriteLine("                  " + (string)priceItem.Name);
            _fs.WriteLine("              </A></P></td>");
            // The value cell comes from GetPriceItemValueVarHtml, which advances editMaxNum for
            // the caller.
            _fs.WriteLine("              <td width=\"76%\" "+GetAlignAttr(priceItem) + ">" + GetPriceItemValueVarHtml(priceItem, ref editMaxNum) + "</td>");
            _fs.WriteLine("          </tr>");
        }
        private string GetAlignAttr(PriceItem priceItem)
        {
            // Only the three middle alignments are mapped; every other ContentAlignment value
            // falls back to left.
            switch (priceItem.ValueAlign)
            {
                case System.Drawing.ContentAlignment.MiddleLeft:
                    return " align=\"left\" ";
                case System.Drawing.ContentAlignment.MiddleCenter:
                    return " align=\"center\" ";
                case System.Drawing.ContentAlignment.MiddleRight:
                    return " align=\"right\" ";
            }
            return " align=\"left\" ";
        }
        /// <summary>
        /// 生成一般的控件
        /// </summary>
        /// <param name="priceItem"></param>
        private void CreateNormalPriceItem(PriceItem priceItem, ref int editMaxNum)
        {
            // Same row layout as CreateMoneyPriceItem, but without the anchor around the name.
            _fs.WriteLine("          <tr style='border-top:none; height:33.65pt'>");
            _fs.WriteLine("              <td width=\"23%\"><p align=center style='text-align:center'>");
            _fs.WriteLine("                  " + (string)priceItem.Name);
            _fs.WriteLine("              </p></td>");
            _fs.WriteLine("              <td width=\"76%\" "+GetAlignAttr(priceItem)+" >" + GetPriceItemValueVarHtml(priceItem, ref editMaxNum) + "</td>");
            _fs.WriteLine("          </tr>");
        }
        /// <summary>
        /// 初始化上面的数据
        /// </summary>
        /// <param name="bidPriceInfoList"></param>
        private void InitField(List<BidPriceInfo> bidPriceInfoList,string title)
        {
            //Write the headers
            _fs.WriteLine("      <table id='gxebdItem_price_Horizontal_Table' border=\"1\" width=\"100%\">");
            // Numbering starts at 500, so the first generated anchor is 501. Because the counter
            // is passed by reference, it keeps rising across all rows.
            int editMaxNum = 500;
            List<PriceItem> priceItemList = new List<PriceItem>();
            if (bidPriceInfoList != null && bidPriceInfoList.Count > 0)
            {
                foreach (BidPriceInfo itemInfo in bidPriceInfoList)
                {
                    if (itemInfo.HasPriceItem())
                    {
                        // A blank currency name is written back onto the item as 人民币 before the
                        // unit text is built; e.g. unit 元 with no currency gives 元(人民币).
                        if (string.IsNullOrEmpty((string)itemInfo.PriceItem.CurrencyName))
                        {
                            itemInfo.PriceItem.CurrencyName = "人民币";
                        }
                        // Each entry with its own price item overwrites the unit text, so the last
                        // such entry wins.
                        _priceItemUnit = string.Format("{0}({1})", itemInfo.PriceItem.Unit, itemInfo.PriceItem.CurrencyName);
                        priceItemList.Add(itemInfo.PriceItem);
                    }
                    // Child price items are added whether or not the entry has its own price item.
                    foreach (PriceItem item in itemInfo.PriceItems)
                    {
                        priceItemList.Add(item);
                    }
                }
            }
            // Orders items by ascending SortNo; List.Sort is not stable, so items sharing a SortNo
            // may come out in any order.
            priceItemList.Sort(delegate(PriceItem x, PriceItem y)
            {
                if (x.SortNo == y.SortNo)
                    return 0;
                else if (x.SortNo > y.SortNo)
                    return 1;
                else
                    return -1;
            });
            for (int i = 0; i <= priceItemList.Count - 1; i++)
            {
                PriceItem priceItemTemp = priceItemList[i];
                // Money items get the anchored-name row layout and all others the plain one.
                if (priceItemTemp.VTIsMoney())
                {
                    CreateMoneyPriceItem(priceItemTemp,ref editMaxNum);
                }
                else
                {
                    CreateNormalPriceItem(priceItemTemp, ref editMaxNum);
                }
            }
            _fs.WriteLine("      </table>");
        }
        
        public string GetPriceItemUnit()
        {
            // Empty until InitField has processed an entry with its own price item.
            return _priceItemUnit;
        }
    }
}
