/*
 * Converts a bid price XML file into a standalone HTML page that shows a single two-column table
 * of price items. The constructor checks the source file, deletes any existing target, and opens
 * the writer. ExecuteTransform writes the page head, deserializes the XML, and lets InitField
 * gather and sort the items and write a row for each. Each row's value cell is produced by
 * GetPriceItemValueVarHtml. It turns the markers {C2}, {C}, {N} and {S}, or an empty value, into
 * named anchors for edit fields. These carry a serial number that keeps counting up across all
 * rows of the table. InitField also records the unit that GetPriceItemUnit returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using Comm.Library;
using Comm.Library.XML;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using WELRITEC.PriceModels;
using WELRITEC.FrmMessageBox;
using PriceItem = WELRITEC.PriceModels.PriceItem;

namespace WELRITEC.InvalidClause.Common.InteropServices
{
    /// <summary>
    /// 报价表解析输出为Html
    /// </summary>
    public class TurnPriceXmlToHtml
    {
        /// <summary>
        /// 文本有大小写
        /// </summary>
        private const string SC2HTML = "<span>小写：<a name=\"gxebdprice_lowercase_{0}\"></a></span> <br /> <span>大写：<a name=\"gxebdprice_uppercase_{0}\"></a></span>";
        /// <summary>
        /// 只有小写
        /// </summary>
        private const string SCHTML = "<span><a name=\"gxebdprice_lowercase_{0}\"></a></span>";
        /// <summary>
        /// 可编辑的文本
        /// </summary>
        private const string SSHTML = "<span><a name=\"gxebdprice_editable_{0}_T{1}\"></a></span>";

        /// <summary>
        /// Stays null when the source file is missing or opening fails, and ExecuteTransform then
        /// writes nothing.
        /// </summary>
        private StreamWriter _fs;

        /// <summary>
        /// Source XML path read by ExecuteTransform and target HTML path written by it.
        /// </summary>
        private string _xmlPath;
        private string _htmlPath;

        /// <summary>
        /// Unit taken from the last price info that has its own price item. It is empty until
        /// InitField runs.
        /// </summary>
        private string _priceItemUnit;

        /// <summary>
        /// 第一个参数为源XML文件
        /// 第二个参数为输出的Html文件
        /// </summary>
        public TurnPriceXmlToHtml(string sourceFile, string targetFile)
        {
            // Any exception is logged and swallowed, so a failed constructor leaves _fs null
            // instead of throwing.
            try
            {
                _xmlPath = sourceFile;
                _htmlPath = targetFile;

                _priceItemUnit = "";

                // A missing source shows a message and returns before the writer is created.
                if (!File.Exists(sourceFile))
                {
                    FrmMessage.Show("没有找到源文件，无法转换");
                    return;
                }

                // The old target is deleted first because the writer opens in append mode, and a
                // leftover file would otherwise be extended, not replaced.
                if (File.Exists(targetFile))
                {
                    File.Delete(targetFile);
                }
                //每个html版报价表相当于独立文件
                _fs = new StreamWriter(_htmlPath, true);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
            }
        }

        /// <summary>
        /// Writes the page in one pass and closes the writer at the end, so each instance can
        /// transform only once. A second call would write to a closed writer.
        /// </summary>
        public void ExecuteTransform()
        {
            if (_fs == null)
            {
                return;
            }

            #region Html头结点

            // The CSS style block is written inside body, right after the opening body tag.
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
            _fs.WriteLine("  font-family: 黑体;");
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

            #endregion

            //直接读取文件流
            BidPriceInfoList priceInfoList = XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(_xmlPath, "bidPriceList");

            // If deserialization gives null, the page still gets its head and closing tags, but no
            // table.
            if (priceInfoList != null)
            {
                // Only the BidPriceItems list is rendered, under one fixed title. InitField does
                // not write the title.
                InitField(priceInfoList.BidPriceItems, "开标一览表");
            }

            #region Html尾结点
            // Closing tags must follow InitField so that the table ends up inside body.
            _fs.WriteLine("</body>");
            _fs.WriteLine("</html>");

            #endregion

            // Close flushes the buffered text to disk and releases the file.
            _fs.Close(); //执行循环解析后，将缓存数据写入文件，并释放资源。
        }


        /// <summary>
        /// 替换第一个匹配的字符串
        /// </summary>
        /// <param name="input"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        public string ReplaceFirst(string input, string oldValue, string newValue)
        {
            // oldValue is compiled as a regular expression, not matched as plain text, so any
            // regex metacharacters in it keep their regex meaning. Multiline changes only how ^
            // and $ behave.
            Regex re = new Regex(oldValue, RegexOptions.Multiline);

            // A count of 1 replaces only the leftmost match. A null newValue is replaced with an
            // empty string.
            return re.Replace(input, newValue == null ? "" : newValue, 1); //string replacement, count
        }

        /// <summary>
        ///  根据PriceItem的价格项目值自动解析其的值是否需要补充小写或者可编辑的项
        /// </summary>
        /// <param name="priceItem"></param>
        /// <param name="editMaxNum"></param>
        /// <returns></returns>
        private string GetPriceItemValueVarHtml(PriceItem priceItem, ref int editMaxNum)
        {
            // Value is cast straight to string, so the value must be a string or null.
            string content = (string)priceItem.Value;
            // Non-blank text keeps its own wording, and only its markers become edit fields.
            if (!string.IsNullOrEmpty(content) && content.Trim() != "")
            {
                //替换{C2}为大小写编辑域
                if (content.IndexOf("{C2}") > -1)
                {
                    // Each pass increments the counter before replacing the first remaining
                    // marker, so each occurrence gets its own number. All {C2} markers are
                    // numbered before any {C}, then {N}, then {S}. For example, with a counter of
                    // 500 and text "{C}/{C2}", the {C2} gets 501 and the {C} gets 502.
                    while (content.IndexOf("{C2}") > -1)
                    {
                        editMaxNum++;
                        content = ReplaceFirst(content, "{C2}", String.Format(SC2HTML, editMaxNum));
                    }
                }
                if (content.IndexOf("{C}") > -1)
                {
                    while (content.IndexOf("{C}") > -1)
                    {
                        editMaxNum++;
                        content = ReplaceFirst(content, "{C}", String.Format(SCHTML, editMaxNum));
                    }
                }
                if (content.IndexOf("{N}") > -1)
                {
                    while (content.IndexOf("{N}") > -1)
                    {
                        editMaxNum++;
                        content = ReplaceFirst(content, "{N}", String.Format(SSHTML, editMaxNum, "N"));
                    }
                }
                if (content.IndexOf("{S}") > -1)
                {
                    while (content.IndexOf("{S}") > -1)
                    {
                        editMaxNum++;
                        content = ReplaceFirst(content, "{S}", String.Format(SSHTML, editMaxNum, "S"));
                    }
                }
                // Text that does not already begin with a span is wrapped in one.
                if (!content.StartsWith("<span>"))
                {
                    content = "<span>" + content + "</span>";
                }
            }
            else
            {
                // An empty or blank value uses exactly one number. The type of field then depends
                // on the value type: money with a capital price gets both lowercase and uppercase
                // anchors, money alone gets lowercase only, a number gets an editable N field, and
                // anything else gets an editable S field.
                editMaxNum++;
                //内容为空时按值类型生成编辑域
                if (priceItem.VTIsMoney() && priceItem.HasCapitalPrice)
                {
                    content = String.Format(SC2HTML, editMaxNum);
                }
                else if (priceItem.VTIsMoney())
                {
                    content = String.Format(SCHTML, editMaxNum);
                }
                else if (priceItem.VTIsNumber())
                {
                    content = String.Format(SSHTML, editMaxNum, "N");
                }
                else
                    content = String.Format(SSHTML, editMaxNum, "S");
            }

            return content;
        }

        /// <summary>
        /// 构建金额 类型的PriceItem
        /// </summary>
        /// <returns></returns>
        private void CreateMoneyPriceItem(PriceItem priceItem, ref int editMaxNum)
        {
            //金额Tr
            _fs.WriteLine("          <tr style='border-top:none;height:33.65pt'>");
            // Every money row uses the same anchor name on its label.
            _fs.WriteLine("              <td width=\"23%\"><p align=center style='text-align:center'><a name=\"gxebdItem_price_Vertical\">");
            _fs.WriteLine("                  " + (string)priceItem.Name);
            _fs.WriteLine("              </A></P></td>");

            //替换是编辑框
            _fs.WriteLine("              <td width=\"76%\" " + GetAlignAttr(priceItem) + ">" + GetPriceItemValueVarHtml(priceItem, ref editMaxNum) + "</td>");

            _fs.WriteLine("          </tr>");
        }

        /// <summary>
        /// 获取价格项值的文本 排序类型
        /// </summary>
        /// <param name="priceItem"></param>
        /// <returns></returns>
        private string GetAlignAttr(PriceItem priceItem)
        {
            // Alignments other than the three middle ones fall back to left.
            switch (priceItem.ValueAlign)
            {
                case ContentAlignment.MiddleLeft:
                    return " align=\"left\" ";
                case ContentAlignment.MiddleCenter:
                    return " align=\"center\" ";
                case ContentAlignment.MiddleRight:
                    return " align=\"right\" ";
                default:
                    return " align=\"left\" ";
            }
        }

        /// <summary>
        /// Differs from the money row only in having no anchor on the label cell.
        /// </summary>
        private void CreateNormalPriceItem(PriceItem priceItem, ref int editMaxNum)
        {
            //金额Tr
            _fs.WriteLine("          <tr style='border-top:none; height:33.65pt'>");

            _fs.WriteLine("              <td width=\"23%\"><p align=center style='text-align:center'>");
            _fs.WriteLine("                  " + (string)priceItem.Name);
            _fs.WriteLine("              </p></td>");
            //非金额值编辑框
            _fs.WriteLine("              <td width=\"76%\" " + GetAlignAttr(priceItem) + " >" + GetPriceItemValueVarHtml(priceItem, ref editMaxNum) + "</td>");

            _fs.WriteLine("          </tr>");
        }

        /// <summary>创建报价表
        /// 填充数据
        /// </summary>
        /// <param name="bidPriceInfoList"></param>
        /// <param name="title"></param>
        private void InitField(List<BidPriceInfo> bidPriceInfoList, string title)
        {
            //创建一个表格
            _fs.WriteLine("      <table id='gxebdItem_price_Horizontal_Table' border=\"1\" width=\"100%\">");

            //编辑域序号的起始值
            int editMaxNum = 500;

            //具体的项
            List<PriceItem> allSortItems = new List<PriceItem>();
            // A null or empty list still produces an empty table.
            if (bidPriceInfoList != null && bidPriceInfoList.Count > 0)
            {
                foreach (BidPriceInfo bidPriceInfo in bidPriceInfoList)
                {
                    // A price info's own price item goes into the list before its child items, and
                    // both are then sorted together.
                    if (bidPriceInfo.HasPriceItem())
                    {
                        // This value is overwritten on each match, so the unit of the last such
                        // price info is kept.
                        _priceItemUnit = (string) bidPriceInfo.PriceItem.Unit;
                        allSortItems.Add(bidPriceInfo.PriceItem);
                    }

                    foreach (PriceItem priceItem in bidPriceInfo.PriceItems)
                    {
                        allSortItems.Add(priceItem);
                    }
                }
            }
            //跟据价格项排序
            allSortItems.Sort(delegate(PriceItem x, PriceItem y)
                                  {
                                      // Orders items by ascending SortNo. List.Sort is not stable,
                                      // so items with equal SortNo can come out in any order.
                                      if (x.SortNo == y.SortNo)
                                          return 0;
                                      else if (x.SortNo > y.SortNo)
                                          return 1;
                                      else
                                          return -1;
                                  }
                );

            // Rows are written in sorted order, so edit-field numbers follow this order, starting
            // at 501.
            for (int priceItemIndex = 0; priceItemIndex <= allSortItems.Count - 1; priceItemIndex++)
            {
                var priceItem = allSortItems[priceItemIndex];

                // Money-typed items get the money row layout, and every other item gets the normal
                // one.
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
        /// Returns an empty string until ExecuteTransform has run InitField.
        /// </summary>
        public string GetPriceItemUnit()
        {
            return _priceItemUnit;
        }
    }
}
