/*
 * Turns a filled price HTML page into a BidPriceInfoList XML file. UseHtmlAgilityPackTurnHtmlToXml
 * finds the table by one of two fixed ids and gets a default unit from the P paragraphs before it
 * or from configuration. ExtractionItems then reads label and value cells according to the table's
 * orientation. GetSubmitPrice builds the total price from the gxebdprice_lowercase item,
 * GetItemList builds the currency, deposit and editable items, and CreateXml writes both.
 * Extraction edits the loaded HtmlDocument in memory, inserting p nodes with input and selected
 * option values so that cell text carries them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Comm.Library.Log;
using WELRITEC.FrmMessageBox;
using WELRITEC.PriceModels;
using HtmlAgilityPack;
using Comm.Library.XML;

namespace WELRITEC.BidPrice
{
    public class XmlAndHtmlInterconversion
    {
        /// <summary>
        /// Filled on the first GetPriceInfoConfig call and reused by every later lookup.
        /// </summary>
        private static BidPriceParseConfig priceInfoConfig;

        public static BidPriceParseConfig GetPriceInfoConfig()
        {
            if (priceInfoConfig == null)
            {
                priceInfoConfig = BidPriceParseConfig.GetInstance();
            }
            return priceInfoConfig;
        }

        public static BidPriceParseConfigItem GetPriceInfoConfigItem(string key)
        {
            // Returns the first config item whose key matches exactly and case-sensitively, or
            // null when none does.
            BidPriceParseConfig conf = GetPriceInfoConfig();
            foreach (BidPriceParseConfigItem subItem in conf.Configs)
            {
                if (subItem.Key.Equals(key))
                {
                    return subItem;
                }
            }
            return null;
        }

        private static string GetDefConfigUnit()
        {
            // The defUnit setting overrides this fallback only when it exists and is non-empty.
            string unit = "元";
            BidPriceParseConfigItem item = GetPriceInfoConfigItem("defUnit");
            if (item != null && !string.IsNullOrEmpty(item.Value))
            {
                unit = item.Value;
            }
            return unit;
        }

        private static string ParseUnit(string unitStr)
        {
            string unit = "";
            BidPriceParseConfigItem item = GetPriceInfoConfigItem("unitPrefix");
            // Without a unitPrefix setting, spaces, \r and \a are removed and only 万元 or 元 right
            // after a full-width or ASCII colon is recognised; e.g. "单位：万元" gives 万元, and anything
            // else gives an empty string.
            if (item == null)
            {
                //兼容原来的逻辑
                unitStr = unitStr.Replace(" ", "").Replace("\r", "").Replace("\a", "");
                if (unitStr.Contains("：万元") || unitStr.Contains(":万元"))
                {
                    unit = "万元";
                }
                else if (unitStr.Contains("：元") || unitStr.Contains(":元"))
                {
                    unit = "元";
                }
            }
            else
            {
                // With unitPrefix set, its comma-separated prefixes are tried in order and the
                // first one found in the text decides. minPos starts at int.MaxValue, so the first
                // match always passes the check and the loop breaks. The unit is the text from the
                // end of that prefix's first occurrence up to a terminator.
                int minPos = int.MaxValue;
                string[] unitPrefixArray = item.Value.Split(',');
                foreach (string unitPrefix in unitPrefixArray)
                {
                    if (unitStr.Contains(unitPrefix))
                    {
                        int begin = unitStr.IndexOf(unitPrefix, 0);
                        int end = unitStr.IndexOf(unitPrefix, 0) + unitPrefix.Length;
                        // Terminators are tried in this order: \r after the prefix, or a closing
                        // bracket if the prefix directly follows an opening one, then \a, \n, a
                        // space, and finally the end of the text.
                        int find = unitStr.IndexOf("\r", end);
                        // Example with prefix "单位：" and text "（单位：万元）": begin is 1 and follows （,
                        // so find is the ） at 6; end is 4, and the unit is the two characters 万元.
                        if ((begin > 0) && (unitStr[begin - 1] == '(' || unitStr[begin - 1] == '（'))
                        {
                            // ( .. )
                            find = unitStr.IndexOf(")", begin);
                            if (find < 0)
                            {
                                find = unitStr.IndexOf("）", begin);
                            }
                        }
                        if (find < 0)
                        {
                            find = unitStr.IndexOf("\a", end);
                        }
                        if (find < 0)
                        {
                            find = unitStr.IndexOf("\n", end);
                        }
                        if (find < 0)
                        {
                            find = unitStr.IndexOf(" ", end);
                        }
                        if (find < 0)
                        {
                            find = unitStr.Length;
                        }
                        if ((find >= 0) && (minPos > end))
                        {
                            unit = unitStr.Substring(end, find - end);
                            minPos = end;
                            break;
                        }
                    }
                }
            }
            return unit;
        }

        public static HtmlNode GetPreviousSiblingByName(HtmlNode node, string name)
        {
            // The starting node itself is skipped, and earlier siblings with other names are
            // passed over. Names are compared case-insensitively, and null is returned when no
            // sibling matches.
            node = node.PreviousSibling;
            while (node != null)
            {
                if (node.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase))
                {
                    return node;
                }
                node = node.PreviousSibling;
            }
            return node;
        }
        public static string GetHtmlTableDefUnit(HtmlNode tableNode)
        {
            // Looks at no more than the two nearest preceding P siblings of the table, nearest
            // first, and then falls back to the configured default unit.
            HtmlNode previousNode = GetPreviousSiblingByName(tableNode, "P");
            string defUnit = "";
            if (previousNode != null)
            {
                defUnit = ParseUnit(previousNode.InnerText);
                if (!string.IsNullOrEmpty(defUnit))
                {
                    return defUnit;
                }
                previousNode = GetPreviousSiblingByName(previousNode, "P");
                if (previousNode != null)
                {
                    defUnit = ParseUnit(previousNode.InnerText);
                    if (!string.IsNullOrEmpty(defUnit))
                    {
                        return defUnit;
                    }
                }
            }
            if (string.IsNullOrEmpty(defUnit))
            {
                defUnit = GetDefConfigUnit();
            }
            return defUnit;
        }

        /// <summary>
        /// 采用html agility包解析html并生成xml
        /// </summary>
        /// <param name="sourceFileNameWithPath"></param>
        /// <param name="targeFileNameWithPath"></param>
        /// <returns></returns>
        public static bool UseHtmlAgilityPackTurnHtmlToXml(string sourceFileNameWithPath, string targeFileNameWithPath, List<string> keyWord)
        {
            // Returns false when the table is missing or anything throws, including the exception
            // CreateXml rethrows; the error is logged in both cases.
            try
            {
                HtmlWeb web = new HtmlWeb();
                List<HtmlItem> htmlTableList = new List<HtmlItem>();
                HtmlDocument doc = web.Load(sourceFileNameWithPath);
                HtmlNode root = doc.DocumentNode;
                // Only the first table carrying either id is converted.
                HtmlNode node = root.SelectSingleNode("//table[@id='gxebdItem_price_Vertical_Table' or @id='gxebdItem_price_Horizontal_Table']");
                if (node != null)
                {
                    // defUnit applies only to the total, and only when the total's label names no
                    // unit of its own.
                    string defUnit = GetHtmlTableDefUnit(node);
                    TableType tableType = TableType.OTHER;
                    // Orientation comes from the id, lowercased so the match ignores case.
                    if (node.Id.ToLower().Contains("horizontal"))
                        tableType = TableType.HORIZONTAL;
                    else if (node.Id.ToLower().Contains("vertical"))
                        tableType = TableType.VERTICAL;
                    else
                        LogHelper.WriteLog("当前表格既不是横向表格，也不是竖向表格，无法解析。");

                    // ExtractionItems also changes doc, but nothing here writes the changed
                    // document back to the source file.
                    htmlTableList = ExtractionItems(tableType, doc, node);

                    // GetSubmitPrice returns null after logging its own failure; the following
                    // line then throws, and the catch below returns false.
                    PriceItem price = GetSubmitPrice(htmlTableList, keyWord, defUnit);
                    // The message is shown only when a lowercase total was found with a label but
                    // an empty value; the XML is still written and true is returned.
                    if (price.Id.Value.StartsWith("gxebdprice_lowercase"))
                    {
                        if (!string.IsNullOrEmpty(price.Name) && string.IsNullOrEmpty(price.Value))
                        {
                            FrmMessage.Show("未填写报价信息！");
                        }
                    }

                    List<PriceItem> items = GetItemList(htmlTableList);

                    CreateXml(price, items, targeFileNameWithPath);
                    return true;
                }
                else
                {
                    LogHelper.WriteLog("没有发现符合特定id的表格，请核对文件。");
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// html table 列表转换为xml
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private static List<HtmlItem> ExtractionItems(TableType tableType, HtmlDocument doc, HtmlNode tableNode)
        {
            List<HtmlItem> result = new List<HtmlItem>();
            // The descendant axis picks every tr under the table, including rows of any nested
            // table.
            HtmlNodeCollection trCollection = tableNode.SelectNodes(tableNode.XPath + "//tr");
            switch (tableType)
            {
                case TableType.HORIZONTAL:
                    {
                    // First pass: only even-index rows (0, 2, …) hold labels, and their cells are
                    // counted to size the array; label rows of 3 and 2 cells give 5 slots.
                    int rowCount = trCollection.Count;
                    int dataCount = 0;
                    for (int i = 0; i < rowCount; i++)
                    {
                        if (i % 2 == 0)
                        {
                            //奇数行，为说明
                            HtmlNodeCollection tdCollection = trCollection[i].SelectNodes(trCollection[i].XPath + "//td");
                            dataCount += tdCollection.Count;
                        }
                    }
                    HtmlItem[] tempItemInfo = new HtmlItem[dataCount];
                    for (int i = 0; i < dataCount; i++)
                    {
                        tempItemInfo[i] = new HtmlItem();
                    }
                    int rowStart = 0;
                    int nextStart = 0;
                    for (int i = 0; i < rowCount; i++)
                    {
                        if (i % 2 == 0)
                        {
                            //奇数行，为说明
                            HtmlNodeCollection tdCollection = trCollection[i].SelectNodes(trCollection[i].XPath + "//td");
                            // Each label row fills the slots after those of the earlier label
                            // rows.
                            rowStart = nextStart;
                            for (int j = 0; j < tdCollection.Count; j++)
                            {
                                tempItemInfo[rowStart + j].Id = tdCollection[j].Id;
                                tempItemInfo[rowStart + j].Key = tdCollection[j].InnerText;
                            }
                            nextStart = rowStart + tdCollection.Count;
                        }
                        else
                        {
                            //偶数行，第一列为大小写数据
                            HtmlNodeCollection tdCollection = trCollection[i].SelectNodes(trCollection[i].XPath + "//td");
                            // A value row writes cell j into slot rowStart + j of the label row
                            // just above it; with label rows of 3 and 2 cells, the second value
                            // row fills slots 3 and 4.
                            for (int j = 0; j < tdCollection.Count; j++)
                            {
                                HtmlNodeCollection inputCollection = tdCollection[j].SelectNodes(tdCollection[j].XPath + "//input");
                                if (inputCollection != null && inputCollection.Count > 0)
                                {
                                    foreach (HtmlNode item in inputCollection)
                                    {
                                        HtmlNode parentNode = item.ParentNode;
                                        // Every input except the uppercase one gets a p holding
                                        // its value attribute. The p is inserted before the
                                        // parent's first node of the same element name, so the
                                        // parent's text now includes the typed value.
                                        if (item.Id != "gxebdprice_uppercase")
                                        {
                                            HtmlNode newNode = doc.CreateElement("p");
                                            newNode.InnerHtml = (item.Attributes["value"] != null ? item.Attributes["value"].Value : "");
                                            parentNode.InsertBefore(newNode, parentNode.ChildNodes[item.Name]);
                                            // For the lowercase total, a first child whose text
                                            // contains 小写 is removed, so that label text does not
                                            // end up in the value.
                                            if (item.Id.StartsWith("gxebdprice_lowercase") && parentNode.ChildNodes[0].InnerText.Contains("小写"))
                                                parentNode.RemoveChild(parentNode.ChildNodes[0]);

                                            // The slot takes the input's id and the trimmed text
                                            // of the whole parent; with several such inputs in one
                                            // cell, the last one wins. A cell holding only the
                                            // uppercase input keeps its label id and gets no
                                            // value.
                                            tempItemInfo[rowStart + j].Id = item.Id;
                                            string temp = (parentNode.InnerText != null ? Trim(parentNode.InnerText) : "");
                                            tempItemInfo[rowStart + j].Value = temp;

                                        }
                                    }
                                }
                                else
                                {
                                    // Cells without inputs keep their raw text; trimming happens
                                    // later in GetSubmitPrice or GetItemList.
                                    tempItemInfo[rowStart + j].Value = tdCollection[j].InnerText;
                                }
                            }
                        }
                    }
                    foreach (HtmlItem itemInfo in tempItemInfo)
                    {
                        result.Add(itemInfo);
                    }
                    return result;
                    }
                case TableType.VERTICAL:
                    //竖向表格，解析 单元格奇数格为需要解析的数据，偶数格为选项
                    foreach (HtmlNode trItem in trCollection)
                    {
                        HtmlNodeCollection tdCollection = trItem.SelectNodes(trItem.XPath + "//td");
                        // A row of n cells yields ceil(n/2) items; e.g. 5 cells give 3, the last
                        // with a label only. Cell i maps to slot i / 2.
                        int dataCount0 = tdCollection.Count;
                        int newdataCount = 0;
                        if (dataCount0 % 2 == 0) newdataCount = dataCount0 / 2;
                        else newdataCount = (dataCount0 / 2) + 1;
                        HtmlItem[] tempItemInfo = new HtmlItem[newdataCount];
                        for (int i = 0; i < newdataCount; i++)
                        {
                            tempItemInfo[i] = new HtmlItem();
                        }
                        //竖向表一行只有两列，横着看为说明
                        for (int i = 0; i < tdCollection.Count; i++)
                        {
                            if (i % 2 == 0)
                            {
                                tempItemInfo[i / 2].Id = tdCollection[i].Id;
                                tempItemInfo[i / 2].Key = tdCollection[i].InnerText;
                            }
                            else
                            {
                                HtmlNodeCollection inputCollection = tdCollection[i].SelectNodes(tdCollection[i].XPath + "//input");
                                //当前单元格中存在分为两部分，一部分是输入框，另外一部分选择内容
                                //输入框中需要有值的，有些是投标人填写的，比如大小写，选币种，投标保证金担保形式
                                //还有会有通过选择的某个类别的输入数据，比如投标人的行业为A/B/C类企业
                                HtmlNodeCollection inputSelectCollection = tdCollection[i].SelectNodes(tdCollection[i].XPath + "//select");
                                if ((inputCollection != null && inputCollection.Count > 0)
                                    || (inputSelectCollection != null && inputSelectCollection.Count > 0)
                                )
                                {
                                    //判断单元格内是否存在大小写，通过id进行判断
                                    if (inputCollection != null && inputCollection.Count > 0)
                                    {
                                        foreach (HtmlNode item in inputCollection)
                                        {
                                            // A lowercase input sets the id and takes its value
                                            // straight from the value attribute, so the cell text
                                            // is only a fallback for it.
                                            if (item.Id.StartsWith("gxebdprice_lowercase"))
                                            {
                                                tempItemInfo[i / 2].Id = item.Id;
                                                tempItemInfo[i / 2].Value = item.Attributes["value"] != null ? item.Attributes["value"].Value : "";
                                            }
                                            HtmlNode parentNode = item.ParentNode;
                                            //****新建一个<p>表示当前实际解析的数据                                            

                                            HtmlNode newNode = doc.CreateElement("p");
                                            newNode.InnerHtml = (item.Attributes["value"] != null ? item.Attributes["value"].Value : "");
                                            parentNode.InsertBefore(newNode, item);
                                            // Id precedence in a slot: a lowercase input's id
                                            // first, then the label cell's id, then the first
                                            // input's id, then the first select's id.
                                            if (String.IsNullOrEmpty(tempItemInfo[i / 2].Id))
                                            {
                                                tempItemInfo[i / 2].Id = item.Id;
                                            }
                                        }
                                    }
                                    //思路： 通过每种控件的属性不同，来解析并提取控件中的值，并删除内部控件
                                    if (inputSelectCollection != null && inputSelectCollection.Count > 0)
                                    {
                                        //select内的赋值操作
                                        List<HtmlNode> removeCollection = new List<HtmlNode>();
                                        foreach (HtmlNode selectitem in inputSelectCollection)
                                        {
                                            if (String.IsNullOrEmpty(tempItemInfo[i / 2].Id))
                                            {
                                                tempItemInfo[i / 2].Id = selectitem.Id;
                                            }
                                            removeCollection.Add(selectitem);
                                            // Only options whose markup starts with "<option
                                            // selected=" count; the option's next sibling is taken
                                            // as its text and inserted as a p before the select.
                                            foreach (HtmlNode item in selectitem.ChildNodes)
                                            {
                                                //select内 option具有两种情况：一种是选项option元素在select元素内，一种是选项option文本在select元素外，文本可能位于<select>...</select>之前，也可能之后。
                                                // 所有的select元素里面的文本选项都应该是下面的option所在的行。以下不能移除.. <option selected>..</option>..
                                                if (item.OuterHtml.StartsWith("<option selected="))
                                                {
                                                    HtmlNode parentNode = selectitem.ParentNode;
                                                    HtmlNode newNode = doc.CreateElement("p");
                                                    string temp = item.NextSibling.InnerText;
                                                    newNode.InnerHtml = temp;
                                                    parentNode.InsertBefore(newNode, selectitem);
                                                    // For the currency select, the name, code and unit
                                                    // come from that text and from the option's valCode
                                                    // and valUnit attributes, which default to empty
                                                    // strings when missing.
                                                    if (selectitem.Id.StartsWith("gxebdprice_bidCurrency"))
                                                    {
                                                        // 因为后续代码认为这段文本在第一个选项，所以，直接避免，直接进行key value 赋值。
                                                        tempItemInfo[i / 2].CurrencyName = item.NextSibling.InnerText;
                                                        tempItemInfo[i / 2].CurrencyCode = item.GetAttributeValue("valCode", "");
                                                        tempItemInfo[i / 2].CurrencyUnit = item.GetAttributeValue("valUnit", "");
                                                    }
                                                }
                                            }
                                        }
                                        // Selects are removed only after all of them have been
                                        // read; removing them drops whatever text they contain, so
                                        // the cell text keeps the inserted p values instead.
                                        for (int k = removeCollection.Count - 1; k >= 0; k--)
                                        {
                                            HtmlNode newItem = removeCollection[k];
                                            newItem.Remove();
                                        }
                                    }
                                    // ContentValue is the trimmed cell text after these edits.
                                    // Value falls back to it when no lowercase value was set, so a
                                    // select cell, for example, gets the selected option's text.
                                    string temp0 = (tdCollection[i].InnerText != null ? Trim(tdCollection[i].InnerText) : "");
                                    tempItemInfo[i / 2].ContentValue = temp0;
                                    if (String.IsNullOrEmpty(tempItemInfo[i / 2].Value))
                                    {
                                        tempItemInfo[i / 2].Value = temp0;
                                    }

                                }
                                else
                                {
                                    // With no input or select, the raw cell text becomes the
                                    // value, untrimmed.
                                    tempItemInfo[i / 2].Value = tdCollection[i].InnerText;
                                }
                            }
                        }
                        foreach (HtmlItem itemInfo in tempItemInfo)
                        {
                            result.Add(itemInfo);
                        }
                    }
                    return result;
                // Tables of unknown orientation give an empty list.
                case TableType.OTHER:
                    return result;
                default:
                    return result;
            }
        }

        /// <summary>
        /// 获取总价的格式化数据
        /// </summary>
        /// <param name="htmlTableList"></param>
        /// <returns></returns>
        private static PriceItem GetSubmitPrice(List<HtmlItem> htmlTableList, List<string> keyWord, string defUnit)
        {
            try
            {
                PriceItem price = new PriceItem();
                int count = 0;
                // Every item is visited; if there is more than one lowercase or currency item, the
                // last of each wins. SortNo is the item's index in the whole list.
                foreach (HtmlItem item in htmlTableList)
                {
                    if (item.Id.StartsWith("gxebdprice_lowercase"))
                    {
                        price.Id = item.Id;
                        price.Name = Trim(item.Key);
                        price.Value = Trim(item.Value);
                        price.SortNo = count;
                        // Without a separate ContentValue, as with horizontal tables, the trimmed
                        // value is reused.
                        if (string.IsNullOrEmpty(item.ContentValue))
                        {
                            price.ContentValue = price.Value;
                        }
                        else
                        {
                            price.ContentValue = Trim(item.ContentValue);
                        }

                        // The label's own unit takes priority over the table default; the value is
                        // then scaled, e.g. unit 万元 and value "12.5" give "125000".
                        price.Unit = ParseUnit(item.Key);
                        if (String.IsNullOrEmpty(price.Unit))
                        {
                            price.Unit = defUnit;
                        }
                        price.Value = MillionYuanToYuan(price.Value, price.Unit);
                    }
                    if (item.Id.StartsWith("gxebdprice_bidCurrency"))
                    {
                        price.CurrencyName = Trim(item.CurrencyName);
                        price.CurrencyCode = Trim(item.CurrencyCode);
                        price.CurrencyUnit = Trim(item.CurrencyUnit);
                    }
                    count++;
                }
                // Only a non-CNY currency that has a unit changes the unit: 元 becomes the currency
                // unit, and 万元 becomes 万 followed by it, e.g. 万美元. With no currency item,
                // CurrencyUnit is empty and nothing changes.
                if (price.CurrencyCode != "CNY" && !string.IsNullOrEmpty(price.CurrencyUnit))
                {
                    // 如果当前币种不是人民币，且存在外币单位时，根据价格内容单位进行外币单位拼接
                    // 元--> 使用外币单位+元
                    // 万元-->使用外币单位 + 万元
                    if (price.Unit == "元")
                    {
                        price.Unit = price.CurrencyUnit;
                    }
                    else if (price.Unit == "万元")
                    {
                        price.Unit = "万" + price.CurrencyUnit;
                    }
                }
                return price;
            }
            catch (Exception ex)
            {
                // Any exception, such as one from Trim on a null label, is logged and null is
                // returned.
                LogHelper.WriteLog(ex.Message, ex);
                return null;
            }

        }
        private static List<PriceItem> GetItemList(List<HtmlItem> htmlTableList)
        {
            try
            {
                List<PriceItem> items = new List<PriceItem>();
                int count = 0;
                foreach (HtmlItem item in htmlTableList)
                {
                    // The lowercase total is skipped here because GetSubmitPrice handles it; only
                    // ids with the currency, deposit or editable prefixes become items, and all
                    // others are dropped.
                    if (item.Id.StartsWith("gxebdprice_lowercase"))
                    {
                        //不处理
                    }
                    else
                    {
                        //货币，保证金，其它
                        if (item.Id.StartsWith("gxebdprice_bidCurrency"))
                        {
                            PriceItem temp = new PriceItem();
                            temp.Name = Trim(item.Key);
                            temp.Value = Trim(item.Value ?? "");
                            // The page-specific id is replaced by a short fixed id. SortNo keeps
                            // the index in the full list, so numbers can have gaps; e.g. a total
                            // at 0 and a currency at 1 give the currency SortNo 1.
                            temp.Id = "bidCurrency";
                            temp.Unit = ParseUnit(item.Key);
                            temp.SortNo = count;
                            items.Add(temp);
                        }
                        if (item.Id.StartsWith("gxebdprice_bidDeposit"))
                        {
                            PriceItem temp = new PriceItem();
                            temp.Name = Trim(item.Key);
                            temp.Value = Trim(item.Value ?? "");
                            temp.Id = "bidDeposit";
                            temp.Unit = ParseUnit(item.Key);
                            temp.SortNo = count;
                            items.Add(temp);
                        }
                        if (item.Id.StartsWith("gxebdprice_editable"))
                        {
                            PriceItem temp = new PriceItem();
                            temp.Name = Trim(item.Key);
                            temp.Value = Trim(item.Value ?? "");
                            temp.Id = "editable";
                            temp.Unit = ParseUnit(item.Key);
                            temp.SortNo = count;
                            items.Add(temp);
                        }
                    }
                    count++;
                }
                return items;
            }
            catch (Exception ex)
            {
                // On any exception, the items gathered so far are discarded and an empty list is
                // returned.
                LogHelper.WriteLog(ex.Message, ex);
                return new List<PriceItem>();
            }

        }
        /// <summary>
        /// Scales by 10000 only when the unit contains 万元 and the value parses as a double in the
        /// current culture; otherwise the value is returned unchanged, so "abc" stays "abc".
        /// </summary>
        private static string MillionYuanToYuan(string value, string unit)
        {
            if (!string.IsNullOrEmpty(value)
             && !string.IsNullOrEmpty(unit)
             && unit.Contains("万元"))
            {
                double newValue;
                if (Double.TryParse(value, out newValue))
                {
                    return (newValue * 10000).ToString();
                }
            }
            return value;
        }

        private static void CreateXml(PriceItem price, List<PriceItem> items, string targeFileNameWithPath)
        {
            try
            {
                // The total's fields are copied onto the new BidPriceInfo's own PriceItem, and the
                // saved list holds exactly this one BidPriceInfo.
                BidPriceInfo priceInfo = new BidPriceInfo();
                priceInfo.PriceItem.Id = price.Id;
                priceInfo.PriceItem.Name = price.Name;
                priceInfo.PriceItem.Value = price.Value;
                priceInfo.PriceItem.CurrencyName = price.CurrencyName;
                priceInfo.PriceItem.CurrencyCode = price.CurrencyCode;
                priceInfo.PriceItem.ContentValue = price.ContentValue;
                priceInfo.PriceItem.Unit = price.Unit;
                priceInfo.PriceItem.SortNo = price.SortNo;
                priceInfo.PriceItems.AddRange(items);
                BidPriceInfoList bidPriceInfo = new BidPriceInfoList();
                bidPriceInfo.BidPriceItems.Add(priceInfo);
                bidPriceInfo.SaveToXml(targeFileNameWithPath);
            }
            catch (Exception ex)
            {
                // After logging, a new Exception carrying only the message is thrown, which
                // UseHtmlAgilityPackTurnHtmlToXml catches and turns into false.
                LogHelper.WriteLog(ex.Message, ex);
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Removes literal &amp;nbsp;, HTML-decodes, then URL-decodes, so '+' becomes a space. It
        /// then deletes every space, tab, \r and \n anywhere in the string, e.g. "1
        /// 000&amp;nbsp;\r\n" gives "1000". A null argument throws.
        /// </summary>
        private static string Trim(string str)
        {
            str = str.Replace("&nbsp;", "");
            str = System.Web.HttpUtility.UrlDecode(System.Web.HttpUtility.HtmlDecode(str));
            return str.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "").Trim();
        }
    }
}
