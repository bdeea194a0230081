/*
 * Converts the price table of a bid HTML page into an XML price file.
 * UseHtmlAgilityPackTurnHtmlToXml loads the page and finds the table by one of two ids. It takes a
 * default currency unit from the paragraphs just before the table, or from the cached parse
 * config. It then reads label/value items from a horizontal or vertical layout, copying input and
 * selected-option values into inserted p nodes so that plain cell text contains them. The
 * submitted price is the item with the "_priceItem" suffix or, failing that, the first
 * lowercase-price item of a reloaded page. It is scaled from 万元 to 元, the other known items are
 * mapped to short ids, and CreateXml writes the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;
using HtmlDocument = HtmlAgilityPack.HtmlDocument;
using System.Windows.Forms;

using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.BidFileMaker.Model;
using WELRITEC.BaseLibrary;

namespace WELRITEC.BidFileMaker
{
    /// <summary>
    /// All members are static. The shared state is the cached config in _priceInfoConfig, and the
    /// HtmlDocument passed to the extractors is changed in place while values are read.
    /// </summary>
    public class XmlAndHtmlInterconversion
    {
        /// <summary>
        /// Holds the parse configuration once GetPriceInfoConfig has run; it stays null until the
        /// first call and is then reused for the life of the process.
        /// </summary>
        private static BidPriceParseConfig _priceInfoConfig = null;

        /// <summary>
        /// 获取配置信息
        /// </summary>
        /// <returns></returns>
        public static BidPriceParseConfig GetPriceInfoConfig()
        {
            // The first caller triggers BidPriceParseConfig.GetInstance; every later call returns
            // the same reference without calling GetInstance again.
            if (_priceInfoConfig == null)
            {
                _priceInfoConfig = BidPriceParseConfig.GetInstance();
            }
            return _priceInfoConfig;
        }

        /// <summary>
        /// 根据KEY值获取配置项
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static BidPriceParseConfigItem GetPriceInfoConfigItem(string key)
        {
            BidPriceParseConfig config = GetPriceInfoConfig();
            // Linear scan in configured order: the first item whose Key equals key is returned.
            // Null means the key is not configured, and both GetDefConfigUnit and ParseUnit treat
            // null as a reason to fall back.
            foreach (BidPriceParseConfigItem item in config.Configs)
            {
                if (item.Key.Equals(key))
                    return item;
            }
            return null;
        }

        /// <summary>
        /// 获取预设置单位
        /// </summary>
        /// <returns></returns>
        private static string GetDefConfigUnit()
        {
            // The unit is 元 unless a "defUnit" entry exists with a non-empty Value, in which case
            // that text is used as is.
            string unitPrefix = "元";
            BidPriceParseConfigItem preUnitPrefix = GetPriceInfoConfigItem("defUnit");
            if (preUnitPrefix != null && !string.IsNullOrEmpty(preUnitPrefix.Value))
                unitPrefix = preUnitPrefix.Value;
            return unitPrefix;
        }

        /// <summary>
        /// 从  开标一览表 字段中，提取货币单位信息
        /// </summary>
        /// <param name="unitStr">开标一览表  字段</param>
        /// <returns>货币单位</returns>
        private static string ParseUnit(string unitStr)
        {
            // Returns "" when no unit is recognised. GetHtmlTableDefUnit and GetSubmitPrice then
            // fall back to a default unit, while GetItemList keeps the empty unit.
            string unit = "";
            BidPriceParseConfigItem preUnitPrefix = GetPriceInfoConfigItem("unitPrefix");
            // With no "unitPrefix" config entry a fixed rule applies: only an ASCII or full-width
            // colon directly followed by 万元 or 元 counts. Spaces, CR and 0x07 characters are
            // stripped first, so "单位： 万元" still matches.
            if (preUnitPrefix == null)
            {
                #region 默认解析单位方式，应对不同系统中已存有的问题BID文件，默认为元。
                unitStr = unitStr.Replace("\x20", "").Replace("\r", "").Replace("\x7", "");
                // For "单位：万元" this test matches; "单位：元" fails it and reaches the 元 test. Text with
                // neither pattern leaves unit as "".
                if (unitStr.Contains("：万元")
                        || unitStr.Contains(":万元"))
                {
                    unit = "万元";
                }
                else if (unitStr.Contains("：元")
                        || unitStr.Contains(":元"))
                {
                    unit = "元";
                }
                #endregion
            }
            else
            {
                //解析单位方式，通过配置文件解析，可以增强算法的适应性。
                //解析单位前缀字符，和解析单位字符的结尾。
                int unitPre = int.MaxValue;

                // The config Value is a comma-separated list of prefixes tried in listed order.
                // The first prefix found anywhere in unitStr decides the unit, and the break below
                // stops the search.
                string[] preUnitItem = preUnitPrefix.Value.Split(new char[] { ',' });

                foreach (string preUnitStr in preUnitItem)
                {
                    // Only the first occurrence of the prefix is used, because both IndexOf calls
                    // start at 0.
                    if (unitStr.Contains(preUnitStr))
                    {
                        //找到前缀的位置
                        int unitPreIndex = unitStr.IndexOf(preUnitStr, 0);

                        //获取前缀位置后的最近的前缀的下标。
                        int unitPreEndIndex = unitStr.IndexOf(preUnitStr, 0) + preUnitStr.Length;

                        //取得回车符所在位置
                        int unitEnterIndex = unitStr.IndexOf("\r", unitPreEndIndex);

                        //如果当前前缀，是包含在括号中的
                        if (unitPreIndex > 0)
                        {
                            // When the prefix sits just after an opening bracket, the unit ends at
                            // the first ")" after the prefix start, else at the first full-width
                            // "）", and this replaces the CR-based end. For example, prefix "单位："
                            // in "报价（单位：万元）" is preceded by "（", so the end is the "）" and the
                            // unit is 万元.
                            if (unitStr[unitPreIndex - 1] == '(' || unitStr[unitPreIndex - 1] == '（')
                            {
                                unitEnterIndex = unitStr.IndexOf(")", unitPreIndex);
                                // If neither closing bracket exists, unitEnterIndex is negative
                                // and the fallbacks below still apply.
                                if (unitEnterIndex < 0)
                                {
                                    unitEnterIndex = unitStr.IndexOf("）", unitPreIndex);
                                }
                            }
                        }

                        // The remaining fallbacks for the end of the unit are the 0x07 character,
                        // then newline, then space, then the end of the string. Each is searched
                        // from just after the prefix and used only if every earlier search failed.
                        if (unitEnterIndex < 0)
                        {
                            unitEnterIndex = unitStr.IndexOf("\x7", unitPreEndIndex);
                        }

                        if (unitEnterIndex < 0)
                        {
                            unitEnterIndex = unitStr.IndexOf("\n", unitPreEndIndex);
                        }
                        if (unitEnterIndex < 0)
                        {
                            unitEnterIndex = unitStr.IndexOf("\x20", unitPreEndIndex);
                        }
                        if (unitEnterIndex < 0)
                        {
                            // After this last fallback the end index is never negative, so a
                            // matched prefix always yields a substring. It is empty if a
                            // terminator directly follows the prefix.
                            unitEnterIndex = unitStr.Length;
                        }

                        // unitPre starts at int.MaxValue, so the first matching prefix always
                        // passes this test. The break then ends the search, and later prefixes are
                        // never compared.
                        if (unitEnterIndex >= 0 && unitPre > unitPreEndIndex)
                        {
                            // Takes the text from just after the prefix up to, but not including,
                            // the terminator. The text is not trimmed, so a space before the
                            // terminator stays in the unit.
                            unit = unitStr.Substring(unitPreEndIndex, unitEnterIndex - unitPreEndIndex);
                            unitPre = unitPreEndIndex;
                            break;
                        }
                    }
                }
            }

            // Without config the result is one of "", 元 or 万元; with config it is whatever text
            // follows the first matching prefix.
            return unit;
        }

        /// <summary>
        /// Walks backwards over the preceding siblings, skipping text and other nodes, and returns
        /// the first whose tag name matches name ignoring case. It never returns the starting node
        /// itself and returns null once the parent's first child has been passed.
        /// </summary>
        public static HtmlNode GetPreviousSiblingByName(HtmlNode node, string name)
        {
            node = node.PreviousSibling;
            while (node != null)
            {
                if (node.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase))
                    return node;
                else
                    node = node.PreviousSibling;
            }
            return node;
        }

        /// <summary>
        /// 获取HTML表格定义的单位
        /// </summary>
        /// <param name="tableNode"></param>
        /// <returns></returns>
        public static string GetHtmlTableDefUnit(HtmlNode tableNode)
        {
            // Looks at no more than two preceding P siblings of the table: the nearest one, then
            // the one before it. It returns the first non-empty unit parsed from their text.
            HtmlNode pNode = GetPreviousSiblingByName(tableNode, "P");
            string defUnit = "";
            if (pNode != null)
            {
                defUnit = ParseUnit(pNode.InnerText);
                if (!string.IsNullOrEmpty(defUnit))
                    return defUnit;
                else
                {
                    // Searches backwards from the first paragraph, so any non-P nodes between the
                    // two paragraphs are skipped.
                    pNode = GetPreviousSiblingByName(pNode, "P");
                    if (pNode != null)
                    {
                        defUnit = ParseUnit(pNode.InnerText);
                        if (!string.IsNullOrEmpty(defUnit))
                            return defUnit;
                    }
                }
            }

            // Reached when no P was found or neither paragraph gave a unit. GetDefConfigUnit
            // returns either 元 or a non-empty config value, so this method never returns an empty
            // string.
            if (string.IsNullOrEmpty(defUnit))
                defUnit = GetDefConfigUnit();

            return defUnit;
        }

        /// <summary>
        /// Returns true once the XML has been written. It returns false when no matching table
        /// exists or when any step throws, including the exception CreateXml rethrows, and such
        /// exceptions are logged here instead of reaching the caller.
        /// </summary>
        public static bool UseHtmlAgilityPackTurnHtmlToXml(string sourceFileNameWithPath, string targeFileNameWithPath, List<string> keyWord)
        {
            try
            {
                HtmlWeb hw = new HtmlWeb();
                List<HtmlItem> htmlTableList = new List<HtmlItem>();
                // The parsed document is later changed in place by the extractor, which matters
                // for the reload below.
                HtmlDocument doc = hw.Load(sourceFileNameWithPath);
                HtmlNode node = doc.DocumentNode;

                #region 提取开标一览表信息
                // Only the first table in the page whose id exactly matches one of the two ids is
                // converted.
                HtmlNode tableNode = node.SelectSingleNode("//table[@id='gxebdItem_price_Vertical_Table' or @id='gxebdItem_price_Horizontal_Table']");
                if (tableNode != null)
                {
                    // defUnit is used only when a price label carries no unit of its own.
                    string defUnit = GetHtmlTableDefUnit(tableNode);

                    // The orientation comes from the id text. TableType.Other makes the extractors
                    // return an empty list.
                    TableType tableType = TableType.Other;
                    if (tableNode.Id.ToLower().Contains("horizontal"))
                        tableType = TableType.Horizontal;
                    else if (tableNode.Id.ToLower().Contains("vertical"))
                        tableType = TableType.Vertical;
                    else
                        LogHelper.WriteLog("当前表格既不是横向表格，也不是竖向表格，无法解析。");


                    // ExtractionItems inserts p nodes holding input values and removes select
                    // elements inside doc as it reads the table.
                    htmlTableList = ExtractionItems(tableType, doc, tableNode);

                    // The vertical extractor adds the "_priceItem" suffix to lowercase inputs in
                    // rows whose label cell contains the vertical price marker. A horizontal table
                    // gets the suffix only if a cell or input id in the markup already ends that
                    // way.
                    var notPiceFlag = htmlTableList.Find(o => o.Id.EndsWith("_priceItem"));
                    if (notPiceFlag == null)
                    {
                        // The page is loaded again because the first extraction already changed
                        // doc. Reloading gives the second extractor the original markup, with its
                        // selects still present and without the inserted value paragraphs, so
                        // values are not read twice.
                        HtmlDocument doc_Nop = hw.Load(sourceFileNameWithPath);
                        HtmlNode node_Nop = doc_Nop.DocumentNode;

                        HtmlNode tableNode_Nop = node_Nop.SelectSingleNode("//table[@id='gxebdItem_price_Vertical_Table' or @id='gxebdItem_price_Horizontal_Table']");

                        List<HtmlItem> htmlTableList_Nop = ExtractionNoPiceFlagItems(tableType, doc_Nop, tableNode_Nop);

                        // Uses the first lowercase-price item of the fresh list as the submitted
                        // price, with its unit resolved and 万元 amounts converted.
                        PriceItem submitPrice = GetNoPiceFlagSubmitPrice(htmlTableList_Nop, keyWord, defUnit);
                        //由于有可能投标文件中的小写的单位不是，当前招标文件中的统一单位。因此要做判断。
                        if (submitPrice.Id.Value.StartsWith("gxebdprice_lowercase"))
                        {
                            if (!string.IsNullOrEmpty(submitPrice.Name) && string.IsNullOrEmpty(submitPrice.Value))
                            {
                                FrmMessage.Show("未填写报价信息！");
                            }
                        }

                        // Every remaining recognised item, except those sharing the submitted
                        // price's id, becomes a secondary entry.
                        List<PriceItem> htmlTableList_NopResule = GetNoPiceFlagItemList(htmlTableList_Nop, submitPrice);

                        CreateXml(submitPrice, htmlTableList_NopResule, targeFileNameWithPath);
                    }
                    else
                    {
                        // Uses the last "_priceItem" item in list order as the submitted price.
                        PriceItem submitPrice = GetSubmitPrice(htmlTableList, keyWord, defUnit);
                        // Gives the same empty-price warning as the other path; it does not stop
                        // the XML from being written.
                        if (submitPrice.Id.Value.EndsWith("_priceItem"))
                        {
                            if (!string.IsNullOrEmpty(submitPrice.Name) && string.IsNullOrEmpty(submitPrice.Value))
                            {
                                FrmMessage.Show("未填写报价信息！");
                            }
                        }
                        // GetItemList receives the list from the first extraction and skips its
                        // "_priceItem" entry itself.
                        CreateXml(submitPrice, GetItemList(htmlTableList), targeFileNameWithPath);
                    }

                    return true;
                }
                else
                {
                    // A page without either table id produces no file and returns false.
                    LogHelper.WriteLog("没有发现符合特定id的表格，请核对文件。");
                    return false;
                }
                #endregion

            }
            catch (Exception err)
            {
                // The message and the exception go to the log; the caller only sees false.
                LogHelper.WriteLog(err.Message, err);
                return false;
            }
        }

        /// <summary>
        /// Builds HtmlItems from the table's cells. Key is the label text and Id starts as the
        /// label cell's id, later replaced by an input or select id; Value comes from an input, a
        /// selected option or the cell text. Every row must hold at least one td, because
        /// SelectNodes yields null when nothing matches and Count is then read.
        /// </summary>
        private static List<HtmlItem> ExtractionItems(TableType tableType, HtmlDocument doc, HtmlNode tableNode)
        {
            List<HtmlItem> htmlTableList = new List<HtmlItem>();
            // The "//tr" step is appended to the table's absolute XPath, so rows of nested tables
            // are included too. Cells and inputs are selected the same way below.
            HtmlNodeCollection tableHorizontalNodeList = tableNode.SelectNodes(tableNode.XPath + "//tr");

            switch (tableType)
            {
                case TableType.Horizontal://横向表
                    {
                        int rowCount = tableHorizontalNodeList.Count;
                        int itemCount = 0;
                        for (int i = 0; i < rowCount; i++)
                        {
                            // In a horizontal table, even rows hold the labels and odd rows hold
                            // the values. Items are indexed by column within each label pair, and
                            // each pair writes into its own run of slots.
                            if (i % 2 == 0)
                            {
                                HtmlNodeCollection temp = tableHorizontalNodeList[i].SelectNodes(tableHorizontalNodeList[i].XPath + "//td");
                                itemCount += temp.Count;
                            }
                        }
                        // The item count is the sum of the cells in all label rows. Each label
                        // pair fills its own run of slots, after the slots of the pairs before it.
                        HtmlItem[] htmlItems = new HtmlItem[itemCount];
                        for (int i = 0; i < itemCount; i++)
                        {
                            htmlItems[i] = new HtmlItem();
                        }
                        // Worked example: label rows of 3 and 2 cells give itemCount 5. The first
                        // pair writes slots 0–2 (pairStart 0, nextStart 3) and the second pair
                        // writes slots 3–4 (pairStart 3, nextStart 5).
                        int pairStart = 0;
                        int nextStart = 0;
                        //横向表提取表信息
                        for (int i = 0; i < rowCount; i++)
                        {
                            // Each value row uses the pairStart set by the label row just above
                            // it, so rows must alternate label then value, starting with a label
                            // row. Value cell j lands in the same slot as label cell j.
                            if (i % 2 == 0)
                            {
                                HtmlNodeCollection temp = tableHorizontalNodeList[i].SelectNodes(tableHorizontalNodeList[i].XPath + "//td");
                                pairStart = nextStart;
                                nextStart += temp.Count;

                                for (int j = 0; j < temp.Count; j++)
                                {
                                    htmlItems[pairStart + j].Id = temp[j].Id;
                                    htmlItems[pairStart + j].Key = temp[j].InnerText;
                                }
                            }
                            else
                            {
                                HtmlNodeCollection temp = tableHorizontalNodeList[i].SelectNodes(tableHorizontalNodeList[i].XPath + "//td");
                                for (int j = 0; j < temp.Count; j++)
                                {
                                    // Inputs are searched among all descendants of the value cell,
                                    // not only its direct children.
                                    HtmlNodeCollection inputList = temp[j].SelectNodes(temp[j].XPath + "//input");
                                    if (inputList != null && inputList.Count > 0)
                                    {
                                        foreach (var input in inputList)
                                        {
                                            HtmlNode inputNode = input;
                                            HtmlNode parentNode = inputNode.ParentNode;
                                            // The uppercase input is skipped. A cell holding only
                                            // that input keeps the label cell's id and gets no
                                            // Value from this loop.
                                            if (inputNode.Id != "gxebdprice_uppercase")
                                            {
                                                HtmlNode parentpNode = doc.CreateElement("p");
                                                // An input's entry lives in its value attribute
                                                // rather than in text. It is copied into a new p
                                                // placed before the parent's first child named like
                                                // the input, so the parent's InnerText then contains
                                                // the entered value.
                                                parentpNode.InnerHtml = inputNode.Attributes["value"] == null ? "" : inputNode.Attributes["value"].Value;
                                                //处理<input...<p>1<p></p>  (小写)填写的项目
                                                parentNode.InsertBefore(parentpNode, parentNode.ChildNodes[inputNode.Name]);
                                                //将小写移到此处
                                                if (inputNode.Id.StartsWith("gxebdprice_lowercase"))
                                                    if (parentNode.ChildNodes[0].InnerText.Contains("小写"))
                                                        parentNode.RemoveChild(parentNode.ChildNodes[0]);

                                                // When one cell holds several inputs, the last one
                                                // processed sets both Id and Value.
                                                htmlItems[pairStart + j].Id = inputNode.Id;
                                                // Value is the trimmed text of the whole parent
                                                // after the insertion, so any other text beside the
                                                // input becomes part of the value.
                                                string htmlItemsValue = parentNode.InnerText == null ? "" : Trim(parentNode.InnerText);
                                                htmlItems[pairStart + j].Value = htmlItemsValue;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A value cell without inputs keeps its raw InnerText;
                                        // Trim is applied later, when PriceItems are built.
                                        htmlItems[pairStart + j].Value = temp[j].InnerText;
                                    }
                                }
                            }
                        }
                        // Items are appended in slot order: pair by pair, and within a pair column
                        // by column.
                        foreach (var htmlItem in htmlItems)
                            htmlTableList.Add(htmlItem);
                        break;
                    }

                case TableType.Vertical://纵向表
                    // In the vertical layout, cells in each row alternate label, value, label,
                    // value. Each row gets its own item array, and the arrays are appended in row
                    // order.
                    foreach (var tableVerticalNode in tableHorizontalNodeList)
                    {
                        HtmlNodeCollection temp = tableVerticalNode.SelectNodes(tableVerticalNode.XPath + "//td");

                        int tempCount = temp.Count;
                        int compareValue = 0;
                        // The item count is the cell count divided by two, rounded up: 4 cells
                        // give 2 items and 5 cells give 3, the last item then having only a label.
                        if (tempCount % 2 == 0)
                            compareValue = tempCount / 2;
                        else
                            compareValue = tempCount / 2 + 1;

                        HtmlItem[] htmlItems = new HtmlItem[compareValue];
                        for (int j = 0; j < compareValue; j++)
                        {
                            htmlItems[j] = new HtmlItem();
                        }

                        // isPrice is reset for each row. Once a label cell in the row contains the
                        // vertical price marker, it stays true for every later pair in that row.
                        bool isPrice = false;
                        for (int i = 0; i < temp.Count; i++)
                        {
                            if (i % 2 == 0)
                            {
                                htmlItems[i / 2].Id = temp[i].Id;
                                htmlItems[i / 2].Key = temp[i].InnerText;
                                // The marker is looked for anywhere in the label cell's inner
                                // markup, including the attributes of nested elements.
                                if (temp[i].InnerHtml.Contains("gxebdItem_price_Vertical_"))
                                {
                                    isPrice = true;
                                }
                            }
                            else
                            {
                                HtmlNodeCollection inputList = temp[i].SelectNodes(temp[i].XPath + "//input");
                                HtmlNodeCollection selectList = temp[i].SelectNodes(temp[i].XPath + "//select");

                                HtmlNodeCollection childnodes = temp[i].ChildNodes;

                                // Cells with inputs or selects get their values by inserting p
                                // nodes and reading the cell text afterwards; plain cells take
                                // their InnerText directly.
                                if ((inputList != null && inputList.Count > 0)
                                    || (selectList != null && selectList.Count > 0))
                                {
                                    if (inputList != null && (inputList.Count > 0))
                                    {
                                        foreach (var input in inputList)
                                        {
                                            HtmlNode inputNode = input;
                                            //处理自然标上横向表的 笔标内容
                                            if (isPrice && inputNode.Id.StartsWith("gxebdprice_lowercase"))
                                            {
                                                // The "_priceItem" suffix marks the submitted price
                                                // for UseHtmlAgilityPackTurnHtmlToXml and
                                                // GetSubmitPrice. Value is the raw value attribute,
                                                // or "" when the attribute is absent.
                                                htmlItems[i / 2].Id = inputNode.Id + "_priceItem";
                                                htmlItems[i / 2].Value = (inputNode.Attributes["value"] == null ? "" : inputNode.Attributes["value"].Value);
                                            }
                                            else if (!isPrice && inputNode.Id.StartsWith("gxebdprice_lowercase"))
                                            {
                                                htmlItems[i / 2].Id = inputNode.Id;
                                                htmlItems[i / 2].Value = (inputNode.Attributes["value"] == null ? "" : inputNode.Attributes["value"].Value);
                                            }

                                            // Every input, price or not, has its value copied into
                                            // a p placed directly before it, so the cell's
                                            // InnerText includes it.
                                            HtmlNode parentNode = inputNode.ParentNode;

                                            HtmlNode parentpNode = doc.CreateElement("p");
                                            parentpNode.InnerHtml = inputNode.Attributes["value"] == null ? "" : inputNode.Attributes["value"].Value;

                                            //处理<input...<p>1<p></p>  (小写)填写的项目
                                            //临时存储一下<input>这个节点
                                            parentNode.InsertBefore(parentpNode, inputNode);

                                            // Outside price rows the last input in the cell sets
                                            // the item id, replacing the label id and any earlier
                                            // input's id. In price rows the id set above is kept.
                                            if (!isPrice)
                                            {
                                                htmlItems[i / 2].Id = inputNode.Id;
                                            }
                                        }
                                    }

                                    if (selectList != null && (selectList.Count > 0))
                                    {
                                        // Selects are collected and removed after the loop,
                                        // because otherwise the text of every option would appear
                                        // in the cell's InnerText. Only the selected option's text
                                        // remains, in the inserted p.
                                        List<HtmlNode> deleteNode = new List<HtmlNode>();
                                        foreach (var select in selectList)
                                        {
                                            // A select sets the id only when neither the label
                                            // cell nor an input has already set one.
                                            if (string.IsNullOrEmpty(htmlItems[i / 2].Id))
                                            {
                                                htmlItems[i / 2].Id = select.Id;
                                            }

                                            deleteNode.Add(select);
                                            foreach (HtmlNode option in select.ChildNodes)
                                            {
                                                // The selected option is recognised by its markup
                                                // starting with "<option selected=", so the selected
                                                // attribute must come first in the tag. Its display
                                                // text is read from the option's next sibling node.
                                                if (option.OuterHtml.StartsWith("<option selected="))
                                                {
                                                    HtmlNode parentNode = select.ParentNode;
                                                    HtmlNode parentpNode = doc.CreateElement("p");
                                                    string value = option.NextSibling.InnerText;
                                                    parentpNode.InnerHtml = value;
                                                    parentNode.InsertBefore(parentpNode, select);
                                                    // For the currency select, the selected option's
                                                    // text and its valCode and valUnit attributes (each
                                                    // "" when missing) are stored for GetSubmitPrice to
                                                    // read.
                                                    if (select.Id.StartsWith("gxebdprice_bidCurrency"))
                                                    {
                                                        htmlItems[i / 2].CurrencyName = option.NextSibling.InnerText;
                                                        htmlItems[i / 2].CurrencyCode = option.GetAttributeValue("valCode", "");
                                                        htmlItems[i / 2].CurrencyUnit = option.GetAttributeValue("valUnit", "");
                                                    }
                                                }
                                            }
                                        }

                                        // Removing the selects leaves in their place the inserted
                                        // p nodes that hold the selected texts.
                                        for (int j = deleteNode.Count - 1; j >= 0; j--)
                                        {
                                            var node = deleteNode[j];
                                            node.Remove();
                                        }
                                    }

                                    // ContentValue keeps the full trimmed cell text. Value falls
                                    // back to it only when no lowercase input has set Value
                                    // already.
                                    string htmlItemsValue = temp[i].InnerText == null ? "" : Trim(temp[i].InnerText);
                                    htmlItems[i / 2].ContentValue = htmlItemsValue;
                                    if (string.IsNullOrEmpty(htmlItems[i / 2].Value))
                                    {
                                        htmlItems[i / 2].Value = htmlItemsValue;
                                    }
                                }
                                else
                                {
                                    // A plain cell's text is stored untrimmed, the same as in the
                                    // horizontal branch.
                                    htmlItems[i / 2].Value = temp[i].InnerText;
                                }
                            }
                        }

                        foreach (var htmlItem in htmlItems)
                            htmlTableList.Add(htmlItem);
                    }
                    // Rows are handled independently, so a table with label/value pairs spread
                    // over several rows yields one item array per row.
                    break;

                case TableType.Other:
                default:
                    break;
            }

            return htmlTableList;
        }

        /// <summary>
        /// Performs the same walk as ExtractionItems, but on the reloaded page when no "_priceItem"
        /// item was found. The vertical branch does no price-row detection: lowercase inputs always
        /// keep their own ids, and other inputs set the id only when the label cell had none.
        /// </summary>
        private static List<HtmlItem> ExtractionNoPiceFlagItems(TableType tableType, HtmlDocument doc, HtmlNode tableNode)
        {
            List<HtmlItem> htmlTableList = new List<HtmlItem>();
            HtmlNodeCollection tableHorizontalNodeList = tableNode.SelectNodes(tableNode.XPath + "//tr");

            switch (tableType)
            {
                // This horizontal branch works the same as the horizontal branch in
                // ExtractionItems, including the slot layout, the skipped uppercase input and the
                // removal of the 小写 child.
                case TableType.Horizontal://横向表
                    {
                        int rowCount = tableHorizontalNodeList.Count;
                        int itemCount = 0;
                        for (int i = 0; i < rowCount; i++)
                        {
                            if (i % 2 == 0)
                            {
                                HtmlNodeCollection temp = tableHorizontalNodeList[i].SelectNodes(tableHorizontalNodeList[i].XPath + "//td");
                                itemCount += temp.Count;
                            }
                        }
                        HtmlItem[] htmlItems = new HtmlItem[itemCount];
                        for (int i = 0; i < itemCount; i++)
                        {
                            htmlItems[i] = new HtmlItem();
                        }
                        int pairStart = 0;
                        int nextStart = 0;
                        //横向表提取表信息
                        for (int i = 0; i < rowCount; i++)
                        {
                            if (i % 2 == 0)
                            {
                                HtmlNodeCollection temp = tableHorizontalNodeList[i].SelectNodes(tableHorizontalNodeList[i].XPath + "//td");
                                // The same slot layout applies: each label row claims the slots
                                // from nextStart onwards for itself and for the value row below
                                // it.
                                pairStart = nextStart;
                                nextStart += temp.Count;

                                for (int j = 0; j < temp.Count; j++)
                                {
                                    htmlItems[pairStart + j].Id = temp[j].Id;
                                    htmlItems[pairStart + j].Key = temp[j].InnerText;
                                }
                            }
                            else
                            {
                                HtmlNodeCollection temp = tableHorizontalNodeList[i].SelectNodes(tableHorizontalNodeList[i].XPath + "//td");
                                for (int j = 0; j < temp.Count; j++)
                                {
                                    HtmlNodeCollection inputList = temp[j].SelectNodes(temp[j].XPath + "//input");
                                    if (inputList != null && inputList.Count > 0)
                                    {
                                        foreach (var input in inputList)
                                        {
                                            HtmlNode inputNode = input;
                                            HtmlNode parentNode = inputNode.ParentNode;
                                            // The uppercase input contributes no value; its cell
                                            // keeps the label's id.
                                            if (inputNode.Id != "gxebdprice_uppercase")
                                            {
                                                HtmlNode parentpNode = doc.CreateElement("p");
                                                parentpNode.InnerHtml = inputNode.Attributes["value"] == null ? "" : inputNode.Attributes["value"].Value;
                                                //处理<input...<p>1<p></p>  (小写)填写的项目
                                                parentNode.InsertBefore(parentpNode, parentNode.ChildNodes[inputNode.Name]);
                                                //将小写移到此处
                                                if (inputNode.Id.StartsWith("gxebdprice_lowercase"))
                                                    if (parentNode.ChildNodes[0].InnerText.Contains("小写"))
                                                        parentNode.RemoveChild(parentNode.ChildNodes[0]);

                                                htmlItems[pairStart + j].Id = inputNode.Id;
                                                string htmlItemsValue = parentNode.InnerText == null ? "" : Trim(parentNode.InnerText);
                                                htmlItems[pairStart + j].Value = htmlItemsValue;

                                            }
                                        }
                                    }
                                    else
                                    {
                                        htmlItems[pairStart + j].Value = temp[j].InnerText;
                                    }

                                }
                            }
                        }
                        foreach (var htmlItem in htmlItems)
                            htmlTableList.Add(htmlItem);
                        break;
                    }

                case TableType.Vertical://纵向表
                    foreach (var tableVerticalNode in tableHorizontalNodeList)
                    {
                        HtmlNodeCollection temp = tableVerticalNode.SelectNodes(tableVerticalNode.XPath + "//td");

                        int tempCount = temp.Count;
                        int compareValue = 0;
                        // The item count is rounded up in the same way: an odd cell count leaves
                        // the last item with only a label.
                        if (tempCount % 2 == 0)
                            compareValue = tempCount / 2;
                        else
                            compareValue = tempCount / 2 + 1;

                        HtmlItem[] htmlItems = new HtmlItem[compareValue];
                        for (int j = 0; j < compareValue; j++)
                        {
                            htmlItems[j] = new HtmlItem();
                        }

                        for (int i = 0; i < temp.Count; i++)
                        {
                            if (i % 2 == 0)
                            {
                                htmlItems[i / 2].Id = temp[i].Id;
                                htmlItems[i / 2].Key = temp[i].InnerText;
                            }
                            else
                            {
                                HtmlNodeCollection inputList = temp[i].SelectNodes(temp[i].XPath + "//input");
                                HtmlNodeCollection selectList = temp[i].SelectNodes(temp[i].XPath + "//select");

                                HtmlNodeCollection childnodes = temp[i].ChildNodes;

                                if ((inputList != null && inputList.Count > 0)
                                    || (selectList != null && selectList.Count > 0))
                                {
                                    if ((inputList != null && inputList.Count > 0))
                                    {
                                        foreach (var input in inputList)
                                        {
                                            HtmlNode inputNode = input;
                                            // Every lowercase input sets Id and Value, so a later
                                            // lowercase input in the same cell overwrites an
                                            // earlier one.
                                            if (inputNode.Id.StartsWith("gxebdprice_lowercase"))
                                            {
                                                htmlItems[i / 2].Id = inputNode.Id;
                                                htmlItems[i / 2].Value = (inputNode.Attributes["value"] == null ? "" : inputNode.Attributes["value"].Value);
                                            }
                                            HtmlNode parentNode = inputNode.ParentNode;

                                            HtmlNode parentpNode = doc.CreateElement("p");
                                            parentpNode.InnerHtml = inputNode.Attributes["value"] == null ? "" : inputNode.Attributes["value"].Value;

                                            //处理<input...<p>1<p></p>  (小写)填写的项目
                                            //临时存储一下<input>这个节点
                                            parentNode.InsertBefore(parentpNode, inputNode);

                                            // Unlike ExtractionItems, a non-price input keeps the
                                            // label cell's id whenever the label cell has one.
                                            if (string.IsNullOrEmpty(htmlItems[i / 2].Id))
                                            {
                                                htmlItems[i / 2].Id = inputNode.Id;
                                            }
                                        }
                                    }

                                    if ((selectList != null && selectList.Count > 0))
                                    {
                                        List<HtmlNode> deleteNode = new List<HtmlNode>();
                                        foreach (var select in selectList)
                                        {
                                            // A select likewise sets the id only when nothing has
                                            // set it yet.
                                            if (string.IsNullOrEmpty(htmlItems[i / 2].Id))
                                            {
                                                htmlItems[i / 2].Id = select.Id;
                                            }
                                            deleteNode.Add(select);
                                            foreach (HtmlNode option in select.ChildNodes)
                                            {
                                                if (option.OuterHtml.StartsWith("<option selected="))
                                                {
                                                    HtmlNode parentNode = select.ParentNode;
                                                    HtmlNode parentpNode = doc.CreateElement("p");
                                                    string value = option.NextSibling.InnerText;
                                                    parentpNode.InnerHtml = value;
                                                    parentNode.InsertBefore(parentpNode, select);
                                                    // The currency fields are captured the same way as
                                                    // in ExtractionItems, so GetNoPiceFlagSubmitPrice
                                                    // can read them.
                                                    if (select.Id.StartsWith("gxebdprice_bidCurrency"))
                                                    {
                                                        htmlItems[i / 2].CurrencyName = option.NextSibling.InnerText;
                                                        htmlItems[i / 2].CurrencyCode = option.GetAttributeValue("valCode", "");
                                                        htmlItems[i / 2].CurrencyUnit = option.GetAttributeValue("valUnit", "");
                                                    }
                                                }
                                            }
                                        }

                                        for (int j = deleteNode.Count - 1; j >= 0; j--)
                                        {
                                            var node = deleteNode[j];
                                            node.Remove();
                                        }
                                    }

                                    // ContentValue is the cell text after the value paragraphs
                                    // have been inserted and the selects removed.
                                    string htmlItemsValue = temp[i].InnerText == null ? "" : Trim(temp[i].InnerText);
                                    htmlItems[i / 2].ContentValue = htmlItemsValue;
                                    if (string.IsNullOrEmpty(htmlItems[i / 2].Value))
                                    {
                                        htmlItems[i / 2].Value = htmlItemsValue;
                                    }
                                }
                                else
                                {
                                    htmlItems[i / 2].Value = temp[i].InnerText;
                                }
                            }
                        }

                        foreach (var htmlItem in htmlItems)
                            htmlTableList.Add(htmlItem);
                    }
                    break;

                case TableType.Other:
                default:
                    break;
            }

            return htmlTableList;
        }

        /// <summary>
        /// 把万元转成元
        /// </summary>
        /// <param name="value"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        private static string MillionYuanToYuan(string value, string unit)
        {
            // Converts only when value and unit are both non-empty, the unit contains 万元 and value
            // parses as a double. For example, "1.5" with 万元 becomes "15000". Otherwise value is
            // returned unchanged; the unit text is never changed here.
            if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(unit))
            {
                if (unit.Contains("万元"))
                {
                    double decimalValue;

                    if (double.TryParse(value, out decimalValue))
                    {
                        decimalValue *= 10000;
                        return decimalValue.ToString();
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Walks every item, and each item whose id ends in "_priceItem" overwrites the result, so
        /// the last one wins. SortNo is that item's index in htmlTableList. The unit is parsed from
        /// the label, else defUnit is used, and 万元 values are scaled before the currency adjustment
        /// below. Returns null if anything throws.
        /// </summary>
        private static PriceItem GetSubmitPrice(List<HtmlItem> htmlTableList, List<string> keyWord, string defUnit)
        {
            try
            {
                PriceItem priceItem = new PriceItem();
                int sortNo = 0;
                foreach (var htmlItem in htmlTableList)
                {
                    if (htmlItem.Id.EndsWith("_priceItem"))
                    {
                        priceItem.Id = htmlItem.Id;
                        priceItem.Name = Trim(htmlItem.Key);
                        priceItem.Value = Trim(htmlItem.Value);
                        priceItem.SortNo = sortNo;
                        // ContentValue takes the trimmed full-cell text when there is one;
                        // otherwise it takes the trimmed Value as it was before the 万元 conversion.
                        priceItem.ContentValue = string.IsNullOrEmpty(htmlItem.ContentValue) ? priceItem.Value : (CData)Trim(htmlItem.ContentValue);
                        // The unit comes from the price label's own text, for example 万元 when the
                        // label text ends in a colon followed by 万元.
                        priceItem.Unit = ParseUnit(htmlItem.Key);
                        if (string.IsNullOrEmpty(priceItem.Unit))
                        {
                            priceItem.Unit = defUnit;
                        }

                        //如果金额是万元，那么将之转为元
                        priceItem.Value = MillionYuanToYuan(priceItem.Value, priceItem.Unit);

                    }

                    // Currency data comes from any currency item in the list, whatever its
                    // position relative to the price; a later currency item overwrites an earlier
                    // one.
                    if (htmlItem.Id.StartsWith("gxebdprice_bidCurrency"))
                    {
                        priceItem.CurrencyName = Trim(htmlItem.CurrencyName);
                        priceItem.CurrencyCode = Trim(htmlItem.CurrencyCode);
                        priceItem.CurrencyUnit = Trim(htmlItem.CurrencyUnit);
                    }
                    sortNo++;
                }

                // For a non-CNY currency with a known unit, the unit text is rewritten: 元 becomes
                // the currency unit and 万元 becomes 万 followed by it, while other unit texts stay
                // as they are. This runs after the 万元 conversion, so the value was scaled using
                // the original unit. Without currency data CurrencyUnit is empty and this step is
                // skipped.
                if (priceItem.CurrencyCode != "CNY" && !string.IsNullOrEmpty(priceItem.CurrencyUnit))
                {
                    if ((string)priceItem.Unit == "元")
                        priceItem.Unit = priceItem.CurrencyUnit;
                    else if ((string)priceItem.Unit == "万元")
                        priceItem.Unit = "万" + priceItem.CurrencyUnit;
                }

                return priceItem;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err.Message, err);
                return null;
            }
        }

        /// <summary>
        /// Takes the first item whose id starts with the lowercase-price prefix. The loop breaks as
        /// soon as Id is set, so a currency item is read only if it comes before that price item in
        /// the list. Returns null if anything throws.
        /// </summary>
        private static PriceItem GetNoPiceFlagSubmitPrice(List<HtmlItem> htmlTableList, List<string> keyWord, string defUnit)
        {
            try
            {
                PriceItem priceItem = new PriceItem();
                int sortNo = 0;
                foreach (var htmlItem in htmlTableList)
                {
                    if (htmlItem.Id.StartsWith("gxebdprice_lowercase"))
                    {
                        priceItem.Id = htmlItem.Id;
                        priceItem.Name = Trim(htmlItem.Key);
                        priceItem.Value = Trim(htmlItem.Value);
                        priceItem.SortNo = sortNo;
                        priceItem.ContentValue = string.IsNullOrEmpty(htmlItem.ContentValue) ? priceItem.Value : (CData)Trim(htmlItem.ContentValue);
                        priceItem.Unit = ParseUnit(htmlItem.Key);
                        if (string.IsNullOrEmpty(priceItem.Unit))
                        {
                            priceItem.Unit = defUnit;
                        }

                        //如果金额是万元，那么将之转为元
                        priceItem.Value = MillionYuanToYuan(priceItem.Value, priceItem.Unit);

                    }

                    if (htmlItem.Id.StartsWith("gxebdprice_bidCurrency"))
                    {
                        priceItem.CurrencyName = Trim(htmlItem.CurrencyName);
                        priceItem.CurrencyCode = Trim(htmlItem.CurrencyCode);
                        priceItem.CurrencyUnit = Trim(htmlItem.CurrencyUnit);
                    }
                    sortNo++;
                    // The break test comes after sortNo++, but SortNo was assigned before the
                    // increment and still equals the item's index.
                    if (!string.IsNullOrEmpty(priceItem.Id))
                    {
                        break;
                    }
                }

                // The unit is rewritten for the currency in the same way as in GetSubmitPrice,
                // again after the 万元 scaling.
                if (priceItem.CurrencyCode != "CNY" && !string.IsNullOrEmpty(priceItem.CurrencyUnit))
                {
                    if ((string)priceItem.Unit == "元")
                        priceItem.Unit = priceItem.CurrencyUnit;
                    else if ((string)priceItem.Unit == "万元")
                        priceItem.Unit = "万" + priceItem.CurrencyUnit;
                }

                return priceItem;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err.Message, err);
                return null;
            }
        }

        /// <summary>
        /// Builds the secondary entries. Each item that does not end in "_priceItem" and whose id
        /// starts with a known prefix becomes a PriceItem with a fixed short id, the trimmed label
        /// as Name, the trimmed value, and a unit parsed from the label, with no default unit
        /// applied. Items with other ids are dropped. Returns an empty list on exception.
        /// </summary>
        private static List<PriceItem> GetItemList(List<HtmlItem> htmlTableList)
        {
            try
            {
                List<PriceItem> priceItems = new List<PriceItem>();
                int sortNo = 0;
                // sortNo counts every item, dropped ones included, so SortNo keeps each entry's
                // position in the table.
                foreach (var htmlItem in htmlTableList)
                {
                    if (!htmlItem.Id.EndsWith("_priceItem"))
                    {
                        #region 币种（bidCurrency）处理
                        // The prefix tests are separate ifs, but no prefix is the start of
                        // another, so each item matches at most one.
                        if (htmlItem.Id.StartsWith("gxebdprice_bidCurrency"))
                        {
                            PriceItem priceItem = new PriceItem();
                            priceItem.Name = Trim(htmlItem.Key);
                            // The ?? "" keeps a null Value from reaching Trim, which would throw
                            // on it.
                            priceItem.Value = Trim(htmlItem.Value ?? "");
                            priceItem.Id = "bidCurrency";
                            priceItem.Unit = ParseUnit(htmlItem.Key);
                            priceItem.SortNo = sortNo;
                            priceItems.Add(priceItem);
                        }
                        #endregion
                        #region 工程工期(duration)处理
                        if (htmlItem.Id.StartsWith("gxebdprice_duration"))
                        {
                            PriceItem priceItem = new PriceItem();
                            priceItem.Name = Trim(htmlItem.Key);
                            priceItem.Value = Trim(htmlItem.Value ?? "");
                            priceItem.Id = "duration";
                            priceItem.Unit = ParseUnit(htmlItem.Key);
                            priceItem.SortNo = sortNo;
                            priceItems.Add(priceItem);
                        }
                        #endregion
                        #region 履约担保(bidDeposit)处理
                        if (htmlItem.Id.StartsWith("gxebdprice_bidDeposit"))
                        {
                            PriceItem priceItem = new PriceItem();
                            priceItem.Name = Trim(htmlItem.Key);
                            priceItem.Value = Trim(htmlItem.Value ?? "");
                            priceItem.Id = "bidDeposit";
                            priceItem.Unit = ParseUnit(htmlItem.Key);
                            priceItem.SortNo = sortNo;
                            priceItems.Add(priceItem);
                        }
                        #endregion
                        #region 可修改(editable)处理
                        if (htmlItem.Id.StartsWith("gxebdprice_editable"))
                        {
                            PriceItem priceItem = new PriceItem();
                            priceItem.Name = Trim(htmlItem.Key);
                            priceItem.Value = Trim(htmlItem.Value ?? "");
                            priceItem.Id = "editable";
                            priceItem.Unit = ParseUnit(htmlItem.Key);
                            priceItem.SortNo = sortNo;
                            priceItems.Add(priceItem);
                        }
                        #endregion

                        #region 报价（大写）处理

                        if (htmlItem.Id.StartsWith("gxebdprice_uppercase"))
                        {
                            PriceItem priceItem = new PriceItem();
                            priceItem.Name = Trim(htmlItem.Key);
                            priceItem.Value = Trim(htmlItem.Value);
                            priceItem.Id = "editable";
                            priceItem.Unit = ParseUnit(htmlItem.Key);
                            priceItem.SortNo = sortNo;
                            // ContentValue is copied only when extraction set it, which happens
                            // only for cells that held an input or a select.
                            if (!string.IsNullOrEmpty(htmlItem.ContentValue))
                            {
                                priceItem.ContentValue = htmlItem.ContentValue;
                            }
                            priceItems.Add(priceItem);
                        }
                        #endregion

                    }
                    sortNo++;
                }

                return priceItems;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err.Message, err);
                return new List<PriceItem>();
            }
        }

        /// <summary>
        /// Works like GetItemList on the reloaded-page path. It excludes items whose id equals the
        /// submitted price's id, rather than "_priceItem" items, so other lowercase-price items
        /// remain as entries.
        /// </summary>
        private static List<PriceItem> GetNoPiceFlagItemList(List<HtmlItem> htmlTableList, PriceItem submitPrice)
        {
            try
            {
                List<PriceItem> priceItems = new List<PriceItem>();
                int sortNo = 0;
                foreach (var htmlItem in htmlTableList)
                {
                    // The id comparison is exact, so every item sharing the submitted price's id
                    // is excluded, not just the first.
                    if (!htmlItem.Id.Equals(submitPrice.Id.Value))
                    {
                        #region 币种（bidCurrency）处理
                        if (htmlItem.Id.StartsWith("gxebdprice_bidCurrency"))
                        {
                            PriceItem priceItem = new PriceItem();
                            priceItem.Name = Trim(htmlItem.Key);
                            priceItem.Value = Trim(htmlItem.Value ?? "");
                            priceItem.Id = "bidCurrency";
                            priceItem.Unit = ParseUnit(htmlItem.Key);
                            priceItem.SortNo = sortNo;
                            priceItems.Add(priceItem);
                        }
                        #endregion
                        #region 工程工期(duration)处理
                        if (htmlItem.Id.StartsWith("gxebdprice_duration"))
                        {
                            PriceItem priceItem = new PriceItem();
                            priceItem.Name = Trim(htmlItem.Key);
                            priceItem.Value = Trim(htmlItem.Value ?? "");
                            priceItem.Id = "duration";
                            priceItem.Unit = ParseUnit(htmlItem.Key);
                            priceItem.SortNo = sortNo;
                            priceItems.Add(priceItem);
                        }
                        #endregion
                        #region 履约担保(bidDeposit)处理
                        if (htmlItem.Id.StartsWith("gxebdprice_bidDeposit"))
                        {
                            PriceItem priceItem = new PriceItem();
                            priceItem.Name = Trim(htmlItem.Key);
                            priceItem.Value = Trim(htmlItem.Value ?? "");
                            priceItem.Id = "bidDeposit";
                            priceItem.Unit = ParseUnit(htmlItem.Key);
                            priceItem.SortNo = sortNo;
                            priceItems.Add(priceItem);
                        }
                        #endregion
                        #region 可修改(editable)处理
                        if (htmlItem.Id.StartsWith("gxebdprice_editable"))
                        {
                            PriceItem priceItem = new PriceItem();
                            priceItem.Name = Trim(htmlItem.Key);
                            priceItem.Value = Trim(htmlItem.Value ?? "");
                            priceItem.Id = "editable";
                            priceItem.Unit = ParseUnit(htmlItem.Key);
                            priceItem.SortNo = sortNo;
                            priceItems.Add(priceItem);
                        }
                        #endregion

                        #region 报价（大小写）处理

                        // Lowercase-price items other than the submitted one are added with
                        // ContentValue copied when the cell gave one.
                        if (htmlItem.Id.StartsWith("gxebdprice_lowercase"))
                        {
                            PriceItem priceItem = new PriceItem();
                            priceItem.Name = Trim(htmlItem.Key);
                            priceItem.Value = Trim(htmlItem.Value);
                            priceItem.Id = "editable";
                            priceItem.Unit = ParseUnit(htmlItem.Key);
                            priceItem.SortNo = sortNo;
                            if (!string.IsNullOrEmpty(htmlItem.ContentValue))
                            {
                                priceItem.ContentValue = htmlItem.ContentValue;
                            }
                            priceItems.Add(priceItem);
                        }
                        #endregion

                    }
                    // As in GetItemList, SortNo keeps the position in the whole table, skipped
                    // items included.
                    sortNo++;
                }

                return priceItems;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err.Message, err);
                return new List<PriceItem>();
            }
        }
        /// <summary>
        /// Copies the submitted price's fields into a new BidPriceInfo, adds the secondary items,
        /// wraps it as the only entry of a BidPriceInfoList and saves that list to the target path.
        /// On failure it logs the error and throws a new Exception carrying only the message; the
        /// caller's catch turns that into false.
        /// </summary>
        private static void CreateXml(PriceItem price, List<PriceItem> items, string targeFileNameWithPath)
        {
            try
            {
                BidPriceInfo bidPriceInfo = new BidPriceInfo();
                bidPriceInfo.PriceItem.Id = price.Id;
                bidPriceInfo.PriceItem.Name = price.Name;
                bidPriceInfo.PriceItem.Value = price.Value;
                bidPriceInfo.PriceItem.CurrencyName = price.CurrencyName;
                bidPriceInfo.PriceItem.CurrencyCode = price.CurrencyCode;
                bidPriceInfo.PriceItem.ContentValue = price.ContentValue;
                bidPriceInfo.PriceItem.Unit = price.Unit;
                bidPriceInfo.PriceItem.SortNo = price.SortNo;

                // The items keep the order in which they were built, which follows the table
                // order.
                bidPriceInfo.PriceItems.AddRange(items);

                new BidPriceInfoList() { BidPriceItems = { bidPriceInfo } }.SaveToXml(targeFileNameWithPath);
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err.Message, err);
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// Normalises cell text. The literal "&amp;nbsp;" is removed, HTML entities are decoded and
        /// the result is URL-decoded. Then every newline, space, tab and CR is removed from
        /// anywhere in the string, not just from the ends: " 1 234.00\r\n" becomes "1234.00". URL
        /// decoding turns "+" into a space, so a "+" also disappears. A null argument throws, which
        /// is why callers guard it.
        /// </summary>
        private static string Trim(string str)
        {
            // "&nbsp;" is removed before decoding because, once decoded, it would become a
            // non-breaking space, which the space replacement below does not remove from inside
            // the text.
            str = str.Replace("&nbsp;", "");
            str = System.Web.HttpUtility.UrlDecode(System.Web.HttpUtility.HtmlDecode(str));
            // The final Trim only removes any remaining whitespace, such as a decoded non-breaking
            // space, at the two ends.
            return str.Replace("\n", "").Replace("\x20", "").Replace("\t", "").Replace("\r", "").Trim();
        }
    }
}
