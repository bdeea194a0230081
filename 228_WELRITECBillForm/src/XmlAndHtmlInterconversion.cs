/*
 * Converts a bid price list saved as an HTML page into an XML price file.
 * UseHtmlAgilityPackTurnHtmlToXml loads the page and finds the price table by one of two fixed
 * ids. It reads the money unit from the paragraphs just before the table, or from configuration,
 * and lets ExtractionItems turn the table rows into label/value HtmlItem pairs. While doing so,
 * ExtractionItems replaces form controls with plain paragraphs so that cell text shows the entered
 * or selected values. GetSubmitPrice picks the one item tagged with the "_priceItem" suffix as the
 * bid price, GetItemList maps the remaining known ids, and CreateXml saves both. All parsing
 * settings come from one parse configuration object, loaded lazily and cached in a static field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Comm.Library;
using System.Web;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using HtmlAgilityPack;

namespace WELRITEC.BillForm
{
    /// <summary>
    /// 报价清单xml和html的相互转换.
    /// </summary>
    public class XmlAndHtmlInterconversion
    {
        #region 属性
        /// <summary>
        /// Filled by the first GetPriceInfoConfig call and reused by every later lookup in this
        /// class.
        /// </summary>
        private static BidPriceParseConfig _priceInfoConfig;
        #endregion
        #region 解析配置信息

        /// <summary>
        /// 获取报价解析配置信息。
        /// </summary>
        /// <returns></returns>
        public static BidPriceParseConfig GetPriceInfoConfig()
        {
            // GetInstance is called only while the cache is empty; after that, the same object is
            // returned.
            if (_priceInfoConfig == null)
            {
                _priceInfoConfig = BidPriceParseConfig.GetInstance();
            }

            return _priceInfoConfig;
        }

        /// <summary>
        /// 获取报价解析配置信息
        /// </summary>
        /// <param name="key">配置项Key</param>
        /// <returns></returns>
        public static BidPriceParseConfigItem  GetPriceInfoConfigItem(string key)
        {
            // Linear scan with case-sensitive string Equals; the first item with a matching key
            // wins, so later duplicates are never seen, and null means the key is absent, which
            // callers treat as "use the built-in behaviour".
            BidPriceParseConfig config = GetPriceInfoConfig();
            foreach (var item in config.Configs)
            {
                if (item.Key.Equals(key))
                {
                    return item;
                }
            }
            return null;
        }
     
        /// <summary>
        /// 获取默认单位。
        /// </summary>
        /// <returns>默认单位</returns>
        private static string GetDefConfigUnit()
        {
            // Falls back to "元" when there is no "defUnit" item or its value is null or empty;
            // GetHtmlTableDefUnit uses this as its last resort.
            string unit = "元";
            BidPriceParseConfigItem unitItem = GetPriceInfoConfigItem("defUnit");
            if (unitItem != null && !string.IsNullOrEmpty(unitItem.Value))
            {
                unit = unitItem.Value;
            }
            return unit;
        }
        #endregion
        #region 解析单元格单位
        /// <summary>
        /// 解析报价单位。
        /// </summary>
        /// <param name="unitStr"></param>
        /// <returns></returns>
        private static string ParseUnit(string unitStr)
        {
            // An empty result means "no unit found"; GetHtmlTableDefUnit and GetSubmitPrice use
            // that to move on to the next source of the unit.
            string unit = "";
            BidPriceParseConfigItem unitPrefix = GetPriceInfoConfigItem("unitPrefix");
            // Without a "unitPrefix" setting, only a colon (full-width or ASCII) directly followed
            // by 万元 or 元 is recognised, e.g. "单位 : 万元" becomes "单位:万元" after the strip below and
            // yields "万元".
            if (unitPrefix == null)
            {
                // Spaces, CR and bell characters are stripped first so that spacing between the
                // colon and the unit does not stop the match.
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
                // Starts at MaxValue so the first matching prefix is always accepted; because the
                // loop breaks on that match, the first prefix in configuration order that occurs
                // in the text wins, even if another prefix occurs earlier in the text.
                int index = Int32.MaxValue; // 排除括号（万元）、（元）,
                // The setting is a comma-separated list of prefixes, tried in the order written.
                string[] unitPrefixs = unitPrefix.Value.Split(','); // 获取单位的前缀，用来判断是否存在单位串。

                foreach (string prefix in unitPrefixs) // 循环 可能存在的单位前缀。
                {

                    if (unitStr.Contains(prefix))
                    {
                        // Only the first occurrence of the prefix in the text is used.
                        int prefixFindIndex = unitStr.IndexOf(prefix, 0); // 单位前缀的起始位置。
                        int unitStartIndex = unitStr.IndexOf(prefix, 0) + prefix.Length; // 判断单位词的起始位置。

                        // By default the unit word ends at the next CR after the prefix.
                        int unitEndIndex = unitStr.IndexOf("\r", unitStartIndex); // 判断单位词的结束位置。
                        // 获取的单位串带（）符号。
                        if (prefixFindIndex > 0 && (unitStr[prefixFindIndex - 1] == '(' || unitStr[prefixFindIndex - 1] == '（'))
                        {
                            unitEndIndex = unitStr.IndexOf(")", prefixFindIndex);
                            if (unitEndIndex < 0)
                            {
                                unitEndIndex = unitStr.IndexOf("）", prefixFindIndex);
                            }
                        }


                        // Fallback chain for the end of the unit word: bell, LF, space, then end
                        // of string. E.g. "单位：元" with prefix "单位：" finds none of them and takes
                        // the rest of the string, "元".
                        if (unitEndIndex < 0)
                        {
                            unitEndIndex = unitStr.IndexOf("\a", unitStartIndex);
                        }
                        if (unitEndIndex < 0)
                        {
                            unitEndIndex = unitStr.IndexOf("\n", unitStartIndex);
                        }
                        if (unitEndIndex < 0)
                        {
                            unitEndIndex = unitStr.IndexOf(" ", unitStartIndex);
                        }
                        if (unitEndIndex < 0)
                        {
                            unitEndIndex = unitStr.Length;
                        }

                        // After the fallbacks the end index is never negative, and index is still
                        // MaxValue on the first match, so this test always passes for the first
                        // prefix found.
                        if (unitEndIndex >= 0 && index > unitStartIndex)
                        {
                            unit = unitStr.Substring(unitStartIndex, unitEndIndex - unitStartIndex);
                            index = unitStartIndex;
                            break;
                        }
                    }
                }
            }

            return unit;
        }
        #endregion
        #region Html转Xml：使用Html Agility Pack转换网页
        /// <summary>
        /// 获取Node的同级前一个Node节点。
        /// </summary>
        /// <param name="node">当前的节点的对象。</param>
        /// <param name="name">节点的名称</param>
        /// <returns></returns>
        public static HtmlNode GetPreviousSiblingByName(HtmlNode node, string name)
        {
            // Starts from the sibling before the given node, not the node itself; when no sibling
            // has the name, the loop ends with node null and null is returned. The name comparison
            // ignores case, so "P" also matches "p".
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

        /// <summary>
        /// 获取Html文件中table节点的单位。
        /// </summary>
        /// <param name="tableNode">Table的Html节点。</param>
        /// <returns></returns>
        public static string GetHtmlTableDefUnit(HtmlNode tableNode)
        {
            // Tries the nearest preceding <p> sibling, then the <p> before that, and returns the
            // first non-empty unit; text and other elements in between are skipped by
            // GetPreviousSiblingByName.
            HtmlNode htmlNode = GetPreviousSiblingByName(tableNode, "P");
            string tableUnit = "";
            if (htmlNode != null)
            {
                tableUnit = ParseUnit(htmlNode.InnerText);
                if (!string.IsNullOrEmpty(tableUnit)) return tableUnit;

                htmlNode = GetPreviousSiblingByName(htmlNode, "P");
                if (htmlNode != null)
                {
                    tableUnit = ParseUnit(htmlNode.InnerText);
                    if (!string.IsNullOrEmpty(tableUnit)) return tableUnit;
                }
            }

            // Any non-empty unit has already been returned above, so reaching here means neither
            // paragraph gave a unit and the configured default applies.
            if (string.IsNullOrEmpty(tableUnit))
                tableUnit = GetDefConfigUnit();

            return tableUnit;
        }

        /// <summary>
        /// 使用HTML Agility Pack 解析投标报价清单（保存为Html文件）
        /// </summary>
        /// <param name="sourceFileNameWithPath">投标报价清单Html文件。</param>
        /// <param name="targeFileNameWithPath">要生成的Xml文件。</param>
        /// <param name="keyWord">计费关键字</param>
        /// <returns></returns>
        public static bool UseHtmlAgilityPackTurnHtmlToXml(string sourceFileNameWithPath, string targeFileNameWithPath, List<string> keyWord)
        {
            try
            {
                // HtmlWeb.Load accepts a local path as well as a URL.
                HtmlWeb webGet = new HtmlWeb();

                List<HtmlItem> htmlTableList = new List<HtmlItem>();
                HtmlDocument doc = webGet.Load(sourceFileNameWithPath);
                HtmlNode node = doc.DocumentNode;

                // Only the first table carrying either id is converted; the id also decides the
                // layout parsed below.
                HtmlNode tableNode = node.SelectSingleNode("//table[@id='gxebdItem_price_Vertical_Table' or @id='gxebdItem_price_Horizontal_Table']");
                if (tableNode != null)
                {
                    string tableUnit = GetHtmlTableDefUnit(tableNode); // 获取表格单位：万元，元 等。
                    TableType tableTypeEnum = TableType.Other;

                    #region 判断表格类型。
                    // The layout is read from the table id, case-insensitively; a table of type
                    // Other yields no items at all.
                    if (tableNode.Id.ToLower().Contains("horizontal"))
                        tableTypeEnum = TableType.Horizontal;
                    else if (tableNode.Id.ToLower().Contains("vertical"))
                        tableTypeEnum = TableType.Vertical;
                    else
                        LogHelper.WriteLog("当前表格既不是横向表格，也不是竖向表格，无法解析。");
                    #endregion

                    // ExtractionItems edits the loaded document (inserts paragraphs, removes
                    // selects), which only affects this in-memory copy.
                    htmlTableList = ExtractionItems(tableTypeEnum, doc, tableNode);

                    // The table unit is passed on as the fallback for a price item whose own label
                    // names no unit.
                    PriceItem submitPrice = GetSubmitPrice(htmlTableList, keyWord, tableUnit);

                    // The warning is shown only when a price item was found and has a label but no
                    // value; conversion then carries on and still reports success.
                    if(submitPrice.Id.Value.EndsWith("_priceItem"))
                    {
                        if(!string.IsNullOrEmpty((string)submitPrice.Name) && string.IsNullOrEmpty((string)submitPrice.Value))
                        {
                            FrmMessage.Show("未填写报价信息！");
                        }
                    }

                    // Built from the same item list; the price item is kept out by its
                    // "_priceItem" suffix.
                    List<PriceItem> otherItems = GetItemList(htmlTableList);

                    CreateXml(submitPrice, otherItems, targeFileNameWithPath);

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
                // Any exception, including the one CreateXml rethrows, is logged and reported as
                // false.
                LogHelper.WriteLog(ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// 从Html文件中获取解析表格的表格名称及报价内容。
        /// </summary>
        /// <param name="tableType"></param>
        /// <param name="doc">Html Node 文档对象。</param>
        /// <param name="tableNode">表属性</param>
        /// <returns></returns>
        private static List<HtmlItem> ExtractionItems(TableType tableType, HtmlDocument doc, HtmlNode tableNode)
        {
            List<HtmlItem> htmlTableList = new List<HtmlItem>();
            // "//tr" selects rows at any depth under the table, so rows of any nested table are
            // included too.
            HtmlNodeCollection trs = tableNode.SelectNodes(tableNode.XPath + "//tr");


            switch (tableType)
            {
                #region 解析横向表格。
                // Horizontal layout: even-indexed rows (0, 2, …) hold label cells, and the
                // following odd row holds the value cells in the same column positions.
                case TableType.Horizontal:
                    int trsCount = trs.Count;
                    int tdsCount = 0;

                    for (int i = 0; i < trsCount; i++) // 包含输入框的tds可能的数量。
                    {
                        if (i % 2 == 0)
                        {
                            HtmlNodeCollection tds = trs[i].SelectNodes(trs[i].XPath + "//td");
                            // The array is sized by the total number of label cells across all
                            // even rows; each label row fills the items after the earlier rows'.
                            tdsCount = tdsCount + tds.Count;
                        }
                    }

                    // One item per label cell, created up front so that value rows can be written
                    // into them by index.
                    HtmlItem[] hotItemList = new HtmlItem[tdsCount];


                    for (int i = 0; i < tdsCount; i++)
                    {
                        hotItemList[i] = new HtmlItem();
                    }

                    // rowStart is the offset of the latest label row's slice. Example with label
                    // rows of 3 and 2 cells: row 0 fills items 0–2, row 1 writes values into 0–2,
                    // row 2 fills 3–4 and row 3 writes into 3–4; each value row must have no more
                    // cells than the label row above it.
                    int rowStart = 0;
                    int nextStart = 0;
                    for (int i = 0; i < trsCount; i++)
                    {
                        if (i % 2 == 0)
                        {
                            HtmlNodeCollection tds = trs[i].SelectNodes(trs[i].XPath + "//td");
                            rowStart = nextStart;
                            for (int j = 0; j < tds.Count; j++)
                            {
                                hotItemList[rowStart + j].Id = tds[j].Id;
                                hotItemList[rowStart + j].Key = tds[j].InnerText;
                            }
                            nextStart = rowStart + tds.Count;
                        }
                        else
                        {
                            HtmlNodeCollection tds = trs[i].SelectNodes(trs[i].XPath + "//td");
                            for (int j = 0; j < tds.Count; j++)
                            {
                                // Inputs are searched at any depth inside the cell.
                                HtmlNodeCollection inputNodes = tds[j].SelectNodes(tds[j].XPath + "//input");

                                if (inputNodes != null && inputNodes.Count > 0)
                                {
                                    foreach (HtmlNode nodeItem in inputNodes)
                                    {
                                        HtmlNode childNode = nodeItem;
                                        HtmlNode parNode = childNode.ParentNode;

                                        #region 组装数据。
                                        // The uppercase price input is left out: no paragraph is
                                        // inserted for it and its item keeps the label-row Id and
                                        // Value.
                                        if (childNode.Id != "gxebdprice_uppercase")
                                        {
                                            #region 1.2.3 去掉input节点，组合数据。
                                            // An input has no inner text, so its value attribute
                                            // is copied into a new <p> to make the value part of
                                            // the parent's InnerText. The name indexer on
                                            // ChildNodes returns the parent's first child named
                                            // like the input, so the paragraph goes before that
                                            // child.
                                            HtmlNode nodeP = doc.CreateElement("p");
                                            nodeP.InnerHtml = (childNode.Attributes["value"] == null ? "" : childNode.Attributes["value"].Value);
                                            parNode.InsertBefore(nodeP, parNode.ChildNodes[childNode.Name]);

                                            //去掉 默认的小写 文字。
                                            if (childNode.Id.StartsWith("gxebdprice_lowercase") && parNode.ChildNodes[0].InnerText.Contains("小写"))
                                                parNode.RemoveChild(parNode.ChildNodes[0]);

                                            // The lowercase price input is tagged as the price item, as in
                                            // the vertical table.
                                            hotItemList[rowStart + j].Id = childNode.Id.StartsWith("gxebdprice_lowercase") ? childNode.Id + "_priceItem" : childNode.Id;
                                            // The value is the whole parent text after the insert,
                                            // trimmed, so any label text sharing the element ends
                                            // up in the value; when a cell has several inputs, the
                                            // last one's Id and text remain.
                                            string sternContent = parNode.InnerText == null ? "" : Trim(parNode.InnerText);
                                            hotItemList[rowStart + j].Value = sternContent;
                                            #endregion
                                        }
                                        #endregion
                                    }
                                }
                                else
                                {
                                    // Cells without inputs keep their raw text here; Trim is
                                    // applied later by GetSubmitPrice or GetItemList.
                                    hotItemList[rowStart + j].Value = tds[j].InnerText;
                                }
                            }
                        }

                    }

                    // Every pre-created item is returned, including any whose value row was
                    // missing and whose Value is still null.
                    foreach (var item in hotItemList)
                    {
                        htmlTableList.Add(item);
                    }
                    return htmlTableList;
                #endregion
                #region 解析竖向表格。
                // Vertical layout: within each row, cells alternate label, value, label, value.
                // Items per row = cells / 2 rounded up, e.g. 5 cells give 3 items: cells 0, 2 and
                // 4 are labels, 1 and 3 are values, and item 2 has no value.
                case TableType.Vertical:
                    foreach (HtmlNode trNode in trs)
                    {
                        HtmlNodeCollection tdsNode = trNode.SelectNodes(trNode.XPath + "//td");
                        int num1 = tdsNode.Count;
                        int num2 = 0;
                        if (num1 % 2 == 0)
                            num2 = num1 / 2;
                        else
                            num2 = (num1 / 2) + 1;

                        HtmlItem[] hotItems = new HtmlItem[num2];

                        for (int i = 0; i < num2; i++)
                        {
                            hotItems[i] = new HtmlItem();
                        }

                        // Set by a label cell whose HTML contains the vertical price marker, and
                        // it stays set for the remaining cells of this row only, since it is
                        // re-declared for each row.
                        bool isHaseItemPrice = false;

                        #region 构造所放置的数据集合。

                        for (int j = 0; j < tdsNode.Count; j++)
                        {
                            if (j % 2 == 0)
                            {
                                hotItems[j / 2].Id = tdsNode[j].Id;
                                hotItems[j / 2].Key = tdsNode[j].InnerText;

                                if (tdsNode[j].InnerHtml.Contains("gxebdItem_price_Vertical_"))
                                {
                                    isHaseItemPrice = true;
                                }
                            }
                            else
                            {
                                HtmlNodeCollection inputNodes = tdsNode[j].SelectNodes(tdsNode[j].XPath + "//input");
                                HtmlNodeCollection selecteNodes = tdsNode[j].SelectNodes(tdsNode[j].XPath + "//select");
                                HtmlNodeCollection childNode = tdsNode[j].ChildNodes;
                                if ((inputNodes != null && inputNodes.Count > 0) || (selecteNodes != null && selecteNodes.Count > 0))
                                {
                                    if (inputNodes != null && inputNodes.Count > 0)
                                    {
                                        #region 处理Input的文本内容
                                        foreach (HtmlNode nodeItem in inputNodes)
                                        {
                                            HtmlNode childInputNode = nodeItem;

                                            //判断是否有报价项。
                                            if (isHaseItemPrice)
                                            {
                                                // Only the lowercase price input becomes the price
                                                // item; the "_priceItem" suffix is what
                                                // GetSubmitPrice and GetItemList split on, and its
                                                // Value is just the input's value attribute.
                                                if (childInputNode.Id.StartsWith("gxebdprice_lowercase"))
                                                {
                                                    hotItems[j / 2].Id = childInputNode.Id + "_priceItem"; // 这里用_PriceItem是为了和XML文件做区分和特殊处理，不是报价的不需要处理。  
                                                    hotItems[j / 2].Value = childInputNode.Attributes["value"] == null ? "" : childInputNode.Attributes["value"].Value;
                                                }
                                            }

                                            HtmlNode parNode = childInputNode.ParentNode;
                                            HtmlNode nodeP = doc.CreateElement("p");
                                            nodeP.InnerHtml = (childInputNode.Attributes["value"] == null ? "" : childInputNode.Attributes["value"].Value);
                                            // Unlike the horizontal branch, the paragraph goes
                                            // directly before this input; the input itself stays
                                            // in the tree.
                                            parNode.InsertBefore(nodeP, childInputNode);

                                            // Without the price flag, the input's id replaces the
                                            // label cell's id; with several inputs, the last one
                                            // wins.
                                            if (!isHaseItemPrice)
                                            {
                                                hotItems[j / 2].Id = childInputNode.Id;
                                            }
                                        }
                                        #endregion
                                    }

                                    #region 处理Select的文本内容
                                    if (selecteNodes != null && selecteNodes.Count > 0)
                                    {
                                        List<HtmlNode> selectParentLists = new List<HtmlNode>();
                                        foreach (HtmlNode nodeItem in selecteNodes)
                                        {
                                            // A select's id is used only when no input has already
                                            // set the item Id.
                                            if (string.IsNullOrEmpty(hotItems[j / 2].Id))
                                            {
                                                hotItems[j / 2].Id = nodeItem.Id;
                                            }

                                            selectParentLists.Add(nodeItem);
                                            foreach (HtmlNode optionNode in nodeItem.ChildNodes)
                                            {
                                                // The selected option is recognised by its raw
                                                // markup starting with "<option selected=", and its
                                                // display text is taken from the node after the
                                                // option rather than from the option itself.
                                                if (optionNode.OuterHtml.StartsWith("<option selected="))
                                                {
                                                    HtmlNode parNode = nodeItem.ParentNode;
                                                    HtmlNode nodeP = doc.CreateElement("p");
                                                    string optionText = optionNode.NextSibling.InnerText;
                                                    nodeP.InnerHtml = optionText;
                                                    parNode.InsertBefore(nodeP, nodeItem);

                                                    #region 对报价币种的特殊处理。
                                                    if (nodeItem.Id.StartsWith("gxebdprice_bidCurrency"))
                                                    {
                                                        // Currency name, code and unit come from the
                                                        // selected option's text and its valCode and valUnit
                                                        // attributes; missing attributes give empty strings.
                                                        hotItems[j / 2].CurrencyName = optionNode.NextSibling.InnerText;
                                                        hotItems[j / 2].CurrencyCode = optionNode.GetAttributeValue("valCode", "");
                                                        hotItems[j / 2].CurrencyUnit = optionNode.GetAttributeValue("valUnit", "");
                                                    }
                                                    #endregion
                                                }
                                            }
                                        }



                                        // Removing the select elements leaves only the inserted
                                        // paragraphs, so the cell text shows the chosen option
                                        // instead of every option's text.
                                        for (int index = selectParentLists.Count - 1; index >= 0; index--)
                                        {
                                            HtmlNode heightNode = selectParentLists[index];
                                            heightNode.Remove();
                                        }
                                    }
                                    #endregion

                                    // ContentValue always holds the trimmed text of the whole
                                    // cell, while Value falls back to it only when the price
                                    // branch above did not set Value.
                                    string sternContent = tdsNode[j].InnerText == null ? "" : Trim(tdsNode[j].InnerText);
                                    hotItems[j / 2].ContentValue = sternContent;
                                    if (string.IsNullOrEmpty(hotItems[j / 2].Value))
                                    {
                                        hotItems[j / 2].Value = sternContent;
                                    }
                                }
                                else
                                {
                                    // Cells with no input or select keep their raw text, trimmed
                                    // later.
                                    hotItems[j / 2].Value = tdsNode[j].InnerText;
                                }
                            }
                        }

                        #endregion

                        foreach (var item in hotItems)
                        {
                            htmlTableList.Add(item);
                        }
                    }
                    return htmlTableList;
                #endregion

                // An empty list makes GetSubmitPrice return a PriceItem with unset fields and
                // GetItemList return no items.
                case TableType.Other: // 其它表格的情况。
                    return htmlTableList;
                default:
                    return htmlTableList;
            }

        }
        #endregion

        #region 单位为：万元 的报价值，处理为 元。
        /// <summary>
        /// 实现当报价单位中员为：万元时，将报价清单html中的报价值处理为方元值。
        /// （只是处理金额值）
        /// </summary>
        /// <param name="value">报价值</param>
        /// <param name="unit">报价单位</param>
        /// <returns></returns>
        private static string MillionYuanToYuan(string value, string unit)
        {
            // Converts only when the unit contains 万元 and the value parses as a number, e.g.
            // "12.5" with "万元" gives "125000". Parsing and formatting use the current culture, and
            // any other value is returned unchanged.
            if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(unit))
            {
                // 这里认为万元的就是处理的金额。
                if (unit.Contains("万元"))
                {
                    double dValue;
                    if (double.TryParse(value, out dValue))
                    {
                        return (dValue * 10000).ToString();
                    }
                }
            }
            return value;
        }
        #endregion

        #region Common Function.

        /// <summary>
        /// 将相应的信息封装到报价基本对象类中。
        /// </summary>
        /// <param name="htmlTableList">Html文件解析</param>
        /// <param name="keyWord">计费关键字</param>
        /// <param name="defUnit"></param>
        /// <returns></returns>
        private static PriceItem GetSubmitPrice(List<HtmlItem> htmlTableList, List<string> keyWord, string defUnit)
        {
            try
            {
                PriceItem price = new PriceItem();
                // Counts every item in the list, so SortNo is the item's position within the whole
                // table, not among the price items.
                int sortIndex = 0;

                #region 获取投标文件中的  报价详细信息。
                foreach (HtmlItem htmlItem in htmlTableList)
                {
                    // If several items carry the suffix, each one overwrites the fields set by the
                    // one before, so the last wins.
                    if (htmlItem.Id.EndsWith("_priceItem"))
                    {
                        price.Id = htmlItem.Id; //电脑报价明细的Id号
                        price.Name = Trim(htmlItem.Key);//报价名称
                        price.Value = Trim(htmlItem.Value); // 报价金额 char(9)
                        price.SortNo = sortIndex;

                        // 将报价内容放到ContentValue字段中。
                        if (string.IsNullOrEmpty(htmlItem.ContentValue))
                        {
                            price.ContentValue = price.Value;
                        }
                        else
                            price.ContentValue = Trim(htmlItem.ContentValue);
                        // 获取单位信息。
                        price.Unit = ParseUnit(htmlItem.Key);
                        if (string.IsNullOrEmpty(price.Unit))
                            price.Unit = defUnit;
                        price.Value = MillionYuanToYuan(price.Value, price.Unit);
                    }

                    // Currency details are read from whichever item's Id starts with the bid
                    // currency prefix, which in the vertical layout is the select's id when no
                    // input set one.
                    if (htmlItem.Id.StartsWith("gxebdprice_bidCurrency"))
                    {
                        price.CurrencyName = Trim(htmlItem.CurrencyName);
                        price.CurrencyCode = Trim(htmlItem.CurrencyCode);
                        price.CurrencyUnit = Trim(htmlItem.CurrencyUnit);
                    }
                    sortIndex++;
                }
                #endregion

                // For a non-CNY currency with a known unit, the yuan units are renamed, e.g.
                // currency unit "U" turns "元" into "U" and "万元" into "万U"; any other unit text is
                // kept.
                if (price.CurrencyCode != "CNY" && !string.IsNullOrEmpty(price.CurrencyUnit))
                {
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
                LogHelper.WriteLog(ex.Message, ex);
                // Callers receive null on any failure here.
                return null;
            }
        }

        /// <summary>
        /// 1.4.2报价清单明细转Xml文件.
        /// （其中除了报价项的其它信息。）
        /// </summary>
        /// <param name="htmlTableList">Html报价清单</param>
        /// <returns>报价清单细节。</returns>
        private static List<PriceItem> GetItemList(List<HtmlItem> htmlTableList)
        {
            try
            {
                List<PriceItem> items = new List<PriceItem>();

                #region 其余项。
                int sortIndex = 0;
                foreach (HtmlItem htmlItem in htmlTableList)
                {
                    // Only four id prefixes produce items, and every other non-price item is
                    // dropped; the uppercase price is stored with Id "editable", the same Id as
                    // the editable items.
                    if (!htmlItem.Id.EndsWith("_priceItem"))
                    {
                        if (htmlItem.Id.StartsWith("gxebdprice_bidCurrency"))
                        {
                            PriceItem itema = new PriceItem();
                            itema.Name = Trim(htmlItem.Key);
                            // A null value becomes empty before Trim, so a missing value row gives
                            // an empty value rather than an error.
                            itema.Value = Trim(htmlItem.Value ?? "");
                            itema.Id = "bidCurrency";
                            itema.Unit = ParseUnit(htmlItem.Key);
                            itema.SortNo = sortIndex;
                            items.Add(itema);
                        }

                        if (htmlItem.Id.StartsWith("gxebdprice_bidDeposit"))
                        {
                            PriceItem itema = new PriceItem();
                            itema.Name = Trim(htmlItem.Key);
                            itema.Value = Trim(htmlItem.Value ?? "");
                            itema.Id = "bidDeposit";
                            itema.Unit = ParseUnit(htmlItem.Key);
                            itema.SortNo = sortIndex;
                            items.Add(itema);
                        }

                        if (htmlItem.Id.StartsWith("gxebdprice_editable"))
                        {
                            PriceItem itema = new PriceItem();
                            itema.Name = Trim(htmlItem.Key);
                            itema.Value = Trim(htmlItem.Value ?? "");
                            itema.Id = "editable";
                            itema.Unit = ParseUnit(htmlItem.Key);
                            itema.SortNo = sortIndex;
                            items.Add(itema);
                        }

                        if (htmlItem.Id.StartsWith("gxebdprice_uppercase"))
                        {
                            PriceItem itema = new PriceItem();
                            itema.Name = Trim(htmlItem.Key);
                            itema.Value = Trim(htmlItem.Value);
                            itema.Id = "editable";
                            itema.Unit = ParseUnit(htmlItem.Key);
                            itema.SortNo = sortIndex;
                            items.Add(itema);
                        }
                    }
                    sortIndex++;
                }
                #endregion

                return items;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                // On failure the XML is still written, with the price item and no other items.
                return new List<PriceItem>();
            }
        }

        /// <summary>
        /// 将清单文本生成xml文件.
        /// </summary>
        /// <param name="price">报价清单。</param>
        /// <param name="items">报价项</param>
        /// <param name="targeFileNameWithPath">清单文件明细</param>
        private static void CreateXml(PriceItem price, List<PriceItem> items, string targeFileNameWithPath)
        {
            try
            {
                // Only the listed fields of the price are copied; the currency unit reaches the
                // file only through Unit as set in GetSubmitPrice.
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

                BidPriceInfoList priceInfoList = new BidPriceInfoList();
                // Each generated file holds exactly one BidPriceInfo.
                priceInfoList.BidPriceItems.Add(priceInfo);
                // 2. 生成列表文件。
                priceInfoList.SaveToXml(targeFileNameWithPath);
            }
            catch (Exception ex)
            {
                // Only the message is kept in the rethrown exception;
                // UseHtmlAgilityPackTurnHtmlToXml catches it and returns false.
                LogHelper.WriteLog(ex.Message, ex);
                // 不处理直接抛异常。
               
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 将解析Html中的值，转换为投标报价中对应的值。
        /// 因为在Html中会存在如&nbsp等特殊符号，切单元格中默认会存在空格，所以需要处理。
        /// </summary>
        /// <param name="str">所要处理的字符串。</param>
        /// <returns>处理后的字符串。</returns>
        private static string Trim(string str)
        {
            // Literal "&nbsp;" text is removed before decoding, so it does not become a
            // non-breaking space.
            str = str.Replace("&nbsp;","");
            // HtmlDecode runs before UrlDecode, so "+" and %xx sequences are also decoded, and
            // every whitespace character is then removed, inner ones too: "1 000" and "1+000" both
            // become "1000".
            str = HttpUtility.UrlDecode(HttpUtility.HtmlDecode(str));
            return str.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "").Trim();
        }
       #endregion
    }
}
