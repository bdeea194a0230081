/*
 * Converts a filled price-table HTML page into the bid-price XML file.
 * UseHtmlAgilityPackTurnHtmlToXml loads the page, finds the table with one of two fixed ids, and
 * takes a default unit from up to two preceding paragraphs or from the parse config.
 * ExtractionItems flattens the table into HtmlItem records, GetSubmitPrice and GetItemList split
 * them into the submitted price and the other kept items, and CreateXml writes both. The parse
 * config is loaded once and cached in a static field shared by all calls. Units are parsed either
 * by built-in 元/万元 rules or by configured prefixes, and prices in 万元 are scaled to 元.
 */
using System.Collections.Generic;
using HtmlAgilityPack;
using Comm.Library.XML;
using WELRITEC.PriceModels;
using WELRITEC.FrmMessageBox;
using Comm.Library.Log;
using System;
using WELRITEC.BaseLibrary;

namespace WELRITEC.BidPrice
{
    public class XmlAndHtmlInterconversion
    {
        /// <summary>
        /// Set on the first GetPriceInfoConfig call and never reassigned, so later changes to the
        /// configuration are not picked up.
        /// </summary>
        private static BidPriceParseConfig priceInfoConfig ;

        /// <summary>
        /// 获取解析价格表的配置
        /// </summary>
        /// <returns></returns>
        public static BidPriceParseConfig GetPriceInfoConfig()
        {
            if (priceInfoConfig == null)
            {
                priceInfoConfig = BidPriceParseConfig.GetInstance();
            }
            return priceInfoConfig;
        }

        /// <summary>
        /// 获取指定的配置项
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static BidPriceParseConfigItem GetPriceInfoConfigItem(string key)
        {
            // Linear scan that returns the first item whose Key equals the argument exactly
            // (case-sensitive), or null when none matches; a null Key on an item would throw.
            BidPriceParseConfig config = GetPriceInfoConfig();
            foreach (BidPriceParseConfigItem item in config.Configs)
            {
                if (item.Key.Equals(key))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取配置的默认单位，未配置时为元
        /// </summary>
        /// <returns></returns>
        private static string GetDefConfigUnit()
        {
            string defUnit = "元";
            // An item that is present but has an empty value also falls back to 元.
            BidPriceParseConfigItem defUnitConfig = GetPriceInfoConfigItem("defUnit");
            if (defUnitConfig != null && !string.IsNullOrEmpty(defUnitConfig.Value))
            {
                defUnit = defUnitConfig.Value;
            }
            return defUnit;
        }

        /// <summary>
        /// 解析单位字段
        /// </summary>
        /// <param name="unitStr"> 待解析的单位字段</param>
        /// <returns> 解析结果返回单位,解析失败返回空</returns>
        private static string ParseUnit(string unitStr)
        {
            string resultUnit = "";
            BidPriceParseConfigItem unitConfig = GetPriceInfoConfigItem("unitPrefix");
            //如果没有配置解析字符，则采用默认逻辑
            if (unitConfig == null)
            {
                // Spaces, CR and \a are removed before matching. The result is 万元 when a colon,
                // either ASCII or full-width, is directly before 万元, else 元 when a colon is
                // directly before 元, else an empty string. Example: "单位： 万元" becomes "单位：万元" and
                // yields 万元.
                unitStr = unitStr.Replace(" ", "").Replace("\r", "").Replace("\a", "");
                if (unitStr.Contains("：万元") || unitStr.Contains(":万元"))
                {
                    resultUnit = "万元";
                }
                else if (unitStr.Contains("：元") || unitStr.Contains(":元"))
                {
                    resultUnit = "元";
                }
            }
            else //否则按照配置的规则进行解析
            {
                int minIndex = int.MaxValue;
                // The config value is a comma-separated list of prefixes tried in order; the unit
                // is the text after the prefix up to a terminator.
                string[] configUnitArray = unitConfig.Value.Split(','); //配置的单位摘要
                foreach (string configUnit in configUnitArray)
                {
                    if (unitStr.Contains(configUnit))
                    {
                        // Only the first occurrence of the prefix in the text is used.
                        int beginPostion = unitStr.IndexOf(configUnit, 0);
                        int endPostion = unitStr.IndexOf(configUnit, 0) + configUnit.Length;
                        // Terminator order: the first CR after the prefix. If the prefix directly
                        // follows an ASCII or full-width opening parenthesis, the closing ')' or
                        // else '）' replaces that choice. Failing all of these, the search tries
                        // \a, then LF, then a space, then the end of the text. Example: prefix
                        // "单位：" in "报价（单位：万元）" finds no ')' but does find '）', giving 万元.
                        int signPositon = unitStr.IndexOf("\r", endPostion);
                        if (beginPostion > 0 && (unitStr[beginPostion - 1] == '(' || unitStr[beginPostion - 1] == '（'))
                        {
                            signPositon = unitStr.IndexOf(")", beginPostion);
                            if (signPositon < 0)
                            {
                                signPositon = unitStr.IndexOf("）", beginPostion);
                            }
                        }
                        if (signPositon < 0)
                        {
                            signPositon = unitStr.IndexOf("\a", endPostion);
                        }
                        if (signPositon < 0)
                        {
                            signPositon = unitStr.IndexOf("\n", endPostion);
                        }
                        if (signPositon < 0)
                        {
                            signPositon = unitStr.IndexOf(" ", endPostion);
                        }
                        if (signPositon < 0)
                        {
                            signPositon = unitStr.Length;
                        }
                        // minIndex starts at int.MaxValue, so the first prefix found always passes
                        // and the break ends the search; a prefix that yields an empty unit still
                        // stops the search and makes the method return an empty string.
                        if (signPositon >= 0 && minIndex > endPostion)
                        {
                            resultUnit = unitStr.Substring(endPostion, signPositon - endPostion);
                            minIndex = endPostion;
                            break;
                        }
                    }
                }
            }
            return resultUnit;
        }

        /// <summary>
        /// 从表格前面的段落中解析默认单位，解析不到时采用配置的默认单位
        /// </summary>
        /// <param name="tableNode">价格表格节点</param>
        /// <returns></returns>
        public static string GetHtmlTableDefUnit(HtmlNode tableNode)
        {
            // Checks the nearest <p> sibling before the table, then the <p> before that, skipping
            // other siblings in between. The first non-empty unit found wins; otherwise the
            // configured default, or 元, is used.
            HtmlNode pNode = GetPreviousSiblingByName(tableNode, "P");
            string unit = "";
            if (pNode != null)
            {
                unit = ParseUnit(pNode.InnerText);
                if (!string.IsNullOrEmpty(unit))
                {
                    return unit;
                }
                pNode = GetPreviousSiblingByName(pNode, "P");
                if (pNode != null)
                {
                    unit = ParseUnit(pNode.InnerText);
                    if (!string.IsNullOrEmpty(unit))
                    {
                        return unit;
                    }
                }
            }
            if (string.IsNullOrEmpty(unit))
            {
                unit = GetDefConfigUnit();
            }
            return unit;
        }

        /// <summary>
        /// 将网页转换为XML文件路径
        /// </summary>
        /// <param name="sourceFileNameWithPath">网页路径</param>
        /// <param name="targeFileNameWithPath">目标XML文件路径</param>
        /// <returns></returns>
        public static bool UseHtmlAgilityPackTurnHtmlToXml(string sourceFileNameWithPath, 
            string targeFileNameWithPath,List<string> keyWord)
        {
            try
            {
                var htmlWeb = new HtmlWeb();
                var htmlItems = new List<HtmlItem>();

                HtmlDocument doc = htmlWeb.Load(sourceFileNameWithPath);
                HtmlNode htmlNode = doc.DocumentNode;
                // Only the first table with either fixed id is converted; the "horizontal" and
                // "vertical" parts of the id, compared in lower case, then choose the layout.
                HtmlNode priceTableNode = htmlNode.SelectSingleNode("//table[@id='gxebdItem_price_Vertical_Table' or @id='gxebdItem_price_Horizontal_Table']");
                if (priceTableNode != null) //如果找到了表格
                {
                    string configDefUnit = GetHtmlTableDefUnit(priceTableNode);
                    TableType tableType = TableType.OTHER;
                    if (priceTableNode.Id.ToLower().Contains("horizontal")) //判断是否为横向表格
                    {
                        tableType = TableType.HORIZONTAL;
                    }
                    else if (priceTableNode.Id.ToLower().Contains("vertical")) //判断是否为竖向表格
                    {
                        tableType = TableType.VERTICAL;
                    }
                    else 
                    { 
                        LogHelper.WriteLog("当前表格既不是横向表格，也不是竖向表格，无法解析。");
                    }
                    // ExtractionItems also edits doc, inserting <p> nodes with input values and
                    // removing <select> nodes; this method does not write the edited document
                    // back, so only the extracted items carry those changes.
                    htmlItems = ExtractionItems(tableType, doc, priceTableNode);
                    PriceItem price = GetSubmitPrice(htmlItems, keyWord, configDefUnit);
                    // The warning appears only when the lowercase price item has a label but an
                    // empty value; conversion still goes on and the XML is still written.
                    if (price.Id.Value.StartsWith("gxebdprice_lowercase"))
                    {
                        if (!string.IsNullOrEmpty(price.Name) && string.IsNullOrEmpty(price.Value))
                        {
                            FrmMessageBox.FrmMessage.Show("未填写报价信息！");
                        }
                    }
                    // Both calls read the same item list; GetItemList keeps only currency, deposit
                    // and editable items, so the submitted price is not written twice.
                    List<PriceItem> priceItems = GetItemList(htmlItems);
                    CreateXml(price, priceItems, targeFileNameWithPath);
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
                // Any failure, including CreateXml rethrowing, is logged and reported as false.
                LogHelper.WriteLog(ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// 抽取相关信息
        /// </summary>
        /// <param name="tableType"></param>
        /// <param name="doc"></param>
        /// <param name="tableNode"></param>
        /// <returns></returns>
        private static List<HtmlItem> ExtractionItems(TableType tableType, HtmlDocument doc, HtmlNode tableNode)
        {
            var htmlItems = new List<HtmlItem>();
            // Selects every descendant row, including rows of nested tables. HtmlAgilityPack's
            // SelectNodes returns null when nothing matches, so a table without rows, or a row
            // without cells below, throws and is caught by the caller.
            HtmlNodeCollection trCollection = tableNode.SelectNodes((tableNode.XPath + "//tr"));
            switch (tableType)
            {
                //抽取横向表格信息的情况:
                case TableType.HORIZONTAL:
                    {
                    // Horizontal layout: rows at even indexes hold labels and the row after each
                    // holds the values. Column j of a label row and column j of its value row form
                    // one item, after the items of the earlier label rows. The array has one slot
                    // per label cell across all label rows.
                    int trNum = trCollection.Count;  //总行数
                    int usefulTdNum = 0;  //总的有用的单元格数
                    // Example: four rows with 3 cells in row 0 and 2 cells in row 2 give 5 slots;
                    // row 1 fills slots 0–2 and row 3 fills slots 3–4.
                    for (int i = 0; i < trNum; i++)
                    {
                        if (i % 2 == 0)
                        {
                            HtmlNodeCollection tdCountCollection = trCollection[i].SelectNodes(trCollection[i].XPath + "//td");
                            usefulTdNum += tdCountCollection.Count;
                        }
                    }
                    var productArray = new HtmlItem[usefulTdNum];
                    for (int i = 0; i < usefulTdNum; i++)
                    {
                        productArray[i] = new HtmlItem();
                    }
                    int rowStart = 0;
                    int nextStart = 0;
                    for (int i = 0; i < trNum; i++)
                    {
                        if (i % 2 == 0)
                        {
                            HtmlNodeCollection firTdCollection = trCollection[i].SelectNodes(trCollection[i].XPath + "//td");
                            // rowStart remembers where the latest label row began, so the value
                            // row after it writes into the same slots.
                            rowStart = nextStart;
                            for (int j = 0; j < firTdCollection.Count; j++)
                            {
                                productArray[rowStart + j].Id = firTdCollection[j].Id;
                                productArray[rowStart + j].Key = firTdCollection[j].InnerText;
                            }
                            nextStart = rowStart + firTdCollection.Count;
                        }
                        else
                        {
                            HtmlNodeCollection secondTdCollection = trCollection[i].SelectNodes(trCollection[i].XPath + "//td");
                            // Each value row is expected to have no more cells than its label row;
                            // extra cells would land in the next row's slots or past the end of
                            // the array.
                            for (int j = 0; j < secondTdCollection.Count; j++)
                            {
                                HtmlNodeCollection secInputCollection = secondTdCollection[j].SelectNodes(secondTdCollection[j].XPath + "//input");
                                if (secInputCollection != null && secInputCollection.Count > 0)
                                {
                                    foreach (HtmlNode inputNode in secInputCollection)
                                    {
                                        HtmlNode parentNode = inputNode.ParentNode;
                                        // Every input except gxebdprice_uppercase is shown in the
                                        // text by its value: a <p> holding the value attribute is
                                        // inserted before the parent's first child with the
                                        // input's tag name, so the cell's InnerText then contains
                                        // the typed value.
                                        if (inputNode.Id != "gxebdprice_uppercase")
                                        {
                                            HtmlNode pNode = doc.CreateElement("p");
                                            pNode.InnerHtml = inputNode.Attributes["value"] == null ? "" : inputNode.Attributes["value"].Value;
                                            parentNode.InsertBefore(pNode, parentNode.ChildNodes[inputNode.Name]);
                                            // For the lowercase price, a first child whose text
                                            // contains 小写 is removed so it does not become part of
                                            // the value.
                                            if (inputNode.Id.StartsWith("gxebdprice_lowercase") && parentNode.ChildNodes[0].InnerText.Contains("小写"))
                                                parentNode.RemoveChild(parentNode.ChildNodes[0]);
                                            // When one cell has several inputs, each one
                                            // overwrites the same slot, so the last input's id and
                                            // the cell's trimmed text remain.
                                            productArray[rowStart + j].Id = inputNode.Id;
                                            string value = parentNode.InnerText == null ? "" : Trim(parentNode.InnerText);
                                            productArray[rowStart + j].Value = value;
                                        }
                                    }
                                }
                                else
                                {
                                    // Cells without inputs keep their raw text, untrimmed here;
                                    // GetSubmitPrice and GetItemList trim it later.
                                    productArray[rowStart + j].Value = secondTdCollection[j].InnerText;
                                }
                            }
                        }

                    }
                    foreach (HtmlItem temp in productArray)
                    {
                        htmlItems.Add(temp);
                    }
                    return htmlItems;
                    }

                //抽取竖向表格信息的情况:
                case TableType.VERTICAL:
                    foreach (HtmlNode item in trCollection)
                    {
                        // Each row is read as label/value cell pairs, with even cells as labels
                        // and odd cells as values. Example: 5 cells give 5/2+1 = 3 items; cells 1
                        // and 3 are the values of items 0 and 1, and item 2 has a label but no
                        // value.
                        HtmlNodeCollection tdCollection = item.SelectNodes(item.XPath + "//td");
                        int tdCount = tdCollection.Count;  //单元格个数
                        int numOfItemArray = 0;    //数组中元素的个数
                        if (tdCount % 2 == 0) numOfItemArray = tdCount / 2;
                        else numOfItemArray = tdCount / 2 + 1;
                        var productArray = new HtmlItem[numOfItemArray];
                        for (int i = 0; i < numOfItemArray; i++)  //初始化数组
                        {
                            productArray[i] = new HtmlItem();
                        }
                        for (int i = 0; i < tdCollection.Count; i++)
                        {
                            if (i % 2 == 0)
                            {
                                productArray[i / 2].Id = tdCollection[i].Id;
                                productArray[i / 2].Key = tdCollection[i].InnerText;
                            }
                            else
                            {
                                HtmlNodeCollection inputCollection = tdCollection[i].SelectNodes(tdCollection[i].XPath + "//input");
                                HtmlNodeCollection popupNodeList = tdCollection[i].SelectNodes(tdCollection[i].XPath + "//select");
                                HtmlNodeCollection childList = tdCollection[i].ChildNodes;
                                if ((inputCollection != null && inputCollection.Count > 0) || (popupNodeList != null && popupNodeList.Count > 0))
                                {
                                    if (inputCollection != null && inputCollection.Count > 0)
                                    {
                                        foreach (HtmlNode inputNode in inputCollection)
                                        {
                                            // The lowercase input's id and value attribute replace
                                            // the label cell's id; other inputs only set the id
                                            // when the label cell had none.
                                            if (inputNode.Id.StartsWith("gxebdprice_lowercase"))
                                            {
                                                productArray[i / 2].Id = inputNode.Id;
                                                productArray[i / 2].Value = inputNode.Attributes["value"] == null ? "" : inputNode.Attributes["value"].Value;
                                            }
                                            HtmlNode parentNode = inputNode.ParentNode;
                                            HtmlNode pNode = doc.CreateElement("p");
                                            pNode.InnerHtml = inputNode.Attributes["value"] == null ? "" : inputNode.Attributes["value"].Value;
                                            // The value is inserted as a <p> before the input so
                                            // the cell's InnerText shows it, which becomes
                                            // ContentValue below.
                                            parentNode.InsertBefore(pNode, inputNode);
                                            if (string.IsNullOrEmpty(productArray[i / 2].Id))
                                            {
                                                productArray[i / 2].Id = inputNode.Id;
                                            }
                                        }
                                    }
                                    if (popupNodeList != null && popupNodeList.Count > 0)
                                    {
                                        // Selects are collected during the loop and removed only
                                        // after it, so the collection being walked is not changed;
                                        // removing them keeps the option texts out of the cell's
                                        // InnerText.
                                        List <HtmlNode> removeHtmlNodeList = new List<HtmlNode>();
                                        foreach (HtmlNode popupNode in popupNodeList)
                                        {
                                            if (string.IsNullOrEmpty(productArray[i / 2].Id))
                                            {
                                                productArray[i / 2].Id = popupNode.Id;
                                            }
                                            //添加至删除列表  
                                            removeHtmlNodeList.Add(popupNode);
                                            foreach (HtmlNode optionNode in popupNode.ChildNodes)
                                            {
                                                // The selected option is found from its serialized
                                                // markup, and its label is read from the option's
                                                // next sibling node, so an option without a
                                                // following sibling would throw.
                                                if (optionNode.OuterHtml.StartsWith("<option selected="))
                                                {
                                                    HtmlNode parentNode = popupNode.ParentNode;
                                                    HtmlNode pNode = doc.CreateElement("p");
                                                    var selectTxt = optionNode.NextSibling.InnerText;
                                                    pNode.InnerHtml = selectTxt;
                                                    parentNode.InsertBefore(pNode, popupNode);
                                                    // For the currency selector, the selected option's
                                                    // text and its valCode and valUnit attributes are
                                                    // stored for GetSubmitPrice.
                                                    if (popupNode.Id.StartsWith("gxebdprice_bidCurrency"))
                                                    {
                                                        productArray[i / 2].CurrencyName = optionNode.NextSibling.InnerText;
                                                        productArray[i / 2].CurrencyCode = optionNode.GetAttributeValue("valCode", "");
                                                        productArray[i / 2].CurrencyUnit = optionNode.GetAttributeValue("valUnit", "");
                                                    }
                                                }
                                            }
                                        }

                                        for (int j = removeHtmlNodeList.Count - 1; j >= 0; j--)
                                        {
                                            HtmlNode removedHtmlNode = removeHtmlNodeList[j];
                                            removedHtmlNode.Remove();
                                        }
                                    }
                                    // After the inserts and removals, the cell text holds only the
                                    // visible values; it becomes ContentValue, and also Value when
                                    // no lowercase input supplied one.
                                    string contenttValue = tdCollection[i].InnerText == null ? "" : Trim(tdCollection[i].InnerText);
                                    productArray[i / 2].ContentValue = contenttValue;
                                    if (string.IsNullOrEmpty(productArray[i / 2].Value))
                                    {
                                        productArray[i / 2].Value = contenttValue;
                                    }
                                }
                                else
                                {
                                    // Without inputs or selects, the raw cell text is kept
                                    // untrimmed.
                                    productArray[i / 2].Value = tdCollection[i].InnerText;
                                }

                            }
                        }
                        foreach (HtmlItem temp in productArray)
                        {
                            htmlItems.Add(temp);
                        }
                    }
                    return htmlItems;

                //其他情况，暂不抽取
                case TableType.OTHER:
                    // No items for other layouts, so GetSubmitPrice finds no price item.
                    return htmlItems;
                default:
                    return htmlItems;
            }
        }

        /// <summary>
        /// 万元换算为元
        /// </summary>
        /// <param name="value"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        private static string MillionYuanToYuan(string value, string unit)
        {
            // Example: value "1.5" with unit "万元" returns "15000". Any unit that contains 万元 is
            // scaled. Empty or unparsable values, and values in other units, are returned
            // unchanged. Parsing and formatting use the current culture.
            if (!string.IsNullOrEmpty(value))
            {
                if (!string.IsNullOrEmpty(unit) && unit.Contains("万元"))
                {
                    double y;
                    if (double.TryParse(value, out y))
                    {
                        return (y * 10000).ToString();
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// 获得 提交报价
        /// </summary>
        /// <param name="htmlTableList"></param>
        /// <returns></returns>
        private static PriceItem GetSubmitPrice(List<HtmlItem> htmlTableList, List<string> keyWord, 
            string defUnit)
        {
            try
            {
                var price = new PriceItem();

                // index counts every item, kept or not, so SortNo is the item's position in the
                // extracted list.
                int index = 0;
                foreach (HtmlItem item in htmlTableList)
                {
                    // An item with a null Id throws here; the catch logs it and the method returns
                    // null.
                    if (item.Id.StartsWith("gxebdprice_lowercase"))
                    {
                        // If several items start with gxebdprice_lowercase, the last one
                        // overwrites the earlier ones.
                        price.Id = (CData)item.Id;
                        price.Name = (CData)Trim(item.Key);
                        price.Value = (CData)Trim(item.Value);
                        //对内容值进行处理
                        price.SortNo = index;
                        if (string.IsNullOrEmpty(item.ContentValue))
                        {
                            price.ContentValue = price.Value;
                        }
                        else
                        {
                            price.ContentValue = (CData)Trim(item.ContentValue);
                        }
                        // The unit comes from the item's own label first, and from the table
                        // default only when the label gives none.
                        price.Unit = (CData)ParseUnit(item.Key);
                        if (string.IsNullOrEmpty(price.Unit))
                        {
                            price.Unit = (CData)defUnit;
                        }
                        //特殊情况，如果单位是万元，则在这里算为元的值
                        price.Value = (CData)MillionYuanToYuan(price.Value, price.Unit);
                    }
                    if (item.Id.StartsWith("gxebdprice_bidCurrency"))
                    {
                        price.CurrencyName = (CData)Trim(item.CurrencyName);
                        price.CurrencyCode = (CData)Trim(item.CurrencyCode);
                        price.CurrencyUnit = (CData)Trim(item.CurrencyUnit);
                    }
                    index++;
                }
                //如果报价为外币，且指定了单位，则需要对单位处理
                //比如，标书中的配置为：万元(币种、单位)
                //如果币种选择的是欧元，则单位应该为：万欧元
                if (price.CurrencyCode != (CData)"CNY" && !string.IsNullOrEmpty(price.CurrencyUnit))
                {
                    if (price.Unit == (CData)"元")
                    {
                        price.Unit = price.CurrencyUnit;
                    }
                    //如果单位是万元
                    else if(price.Unit == (CData)"万元")
                    {
                        price.Unit = (CData)("万"+price.CurrencyUnit);
                    }
                }
                return price;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return null;
            }
        }

        /// <summary>
        /// 获得非提交报价项
        /// </summary>
        /// <param name="htmlTableList"></param>
        /// <returns></returns>
        private static List<PriceItem> GetItemList(List<HtmlItem> htmlTableList)
        {
            try
            {
                var list = new List<PriceItem>();

                int index = 0;
                foreach (HtmlItem item in htmlTableList)
                {
                    // Only items whose id starts with one of three prefixes are kept, each under a
                    // fixed short id; all others, including the submitted price, are dropped. A
                    // null Id throws and is caught, which returns an empty list.
                    if (!item.Id.StartsWith("gxebdprice_lowercase"))
                    {
                        if (item.Id.StartsWith("gxebdprice_bidCurrency"))
                        {
                            PriceItem temp = new PriceItem();
                            temp.Name = (CData)Trim(item.Key);
                            // Value can be null for an item with a label but no value cell, so it
                            // is replaced with an empty string before Trim.
                            temp.Value = (CData)Trim(item.Value ?? "");
                            temp.Id = (CData)"bidCurrency";
                            temp.Unit = (CData)ParseUnit(item.Key);
                            temp.SortNo = index;
                            list.Add(temp);
                        }
                        if (item.Id.StartsWith("gxebdprice_bidDeposit"))
                        {
                            PriceItem temp = new PriceItem();
                            temp.Name = (CData)Trim(item.Key);
                            temp.Value = (CData)Trim(item.Value ?? "");
                            temp.Id = (CData)"bidDeposit";
                            temp.Unit = (CData)ParseUnit(item.Key);
                            temp.SortNo = index;
                            list.Add(temp);
                        }
                        if (item.Id.StartsWith("gxebdprice_editable"))
                        {
                            PriceItem temp = new PriceItem();
                            temp.Name = (CData)Trim(item.Key);
                            temp.Value = (CData)Trim(item.Value ?? "");
                            temp.Id = (CData)"editable";
                            temp.Unit = (CData)ParseUnit(item.Key);
                            temp.SortNo = index;
                            list.Add(temp);
                        }
                    }
                    index++;
                }
                return list;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return new List<PriceItem>();
            }
        }

        /// <summary>
        /// 创建XML文件
        /// </summary>
        /// <param name="price"></param>
        /// <param name="items"></param>
        /// <param name="targeFileNameWithPath"></param>
        private static void CreateXml(PriceItem price, List<PriceItem> items, string targeFileNameWithPath)
        {
            try
            {
                // A single BidPriceInfo is written, holding the submitted price and the other
                // items; CurrencyUnit is not copied and only affects Unit in GetSubmitPrice.
                var info = new BidPriceInfo();
                info.PriceItem.Id = price.Id;
                info.PriceItem.Name = price.Name;
                info.PriceItem.Value = price.Value;
                info.PriceItem.CurrencyName = price.CurrencyName;
                info.PriceItem.CurrencyCode = price.CurrencyCode;
                info.PriceItem.ContentValue = price.ContentValue;
                info.PriceItem.Unit = price.Unit;
                info.PriceItem.SortNo = price.SortNo;
                info.PriceItems.AddRange(items);

                var list = new BidPriceInfoList();

                list.BidPriceItems.Add(info);

                // Any failure while building or saving is logged and rethrown as a new Exception
                // with the same message, which the caller's catch turns into false.
                list.SaveToXml(targeFileNameWithPath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Walks back through previous siblings, including text and comment nodes, and returns the
        /// nearest element whose name matches ignoring case, or null if there is none; ignoring
        /// case lets callers pass "P" while HtmlAgilityPack stores lower-case names.
        /// </summary>
        public static HtmlNode GetPreviousSiblingByName(HtmlNode node, string name)
        {
            node = node.PreviousSibling;
            while (node != null)
            {
                if (node.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase))
                {
                    return node;
                }
                node = node.PreviousSibling;
            }
            return null;
        }

        /// <summary>
        /// 去掉多余字符
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private static string Trim(string str)
        {
            // Removes literal "&nbsp;", then HTML-decodes and URL-decodes, then strips every
            // space, tab, CR and LF. For example, "1&nbsp;000 元" becomes "1000元". URL decoding
            // turns '+' into a space, so "1+2" becomes "12". A decoded &#160; is removed only at
            // the ends.
            str = str.Replace("&nbsp;", "");
            str = System.Web.HttpUtility.UrlDecode(System.Web.HttpUtility.HtmlDecode(str));
            string result = str.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "").Trim();
            return result;
        }
    }
}
