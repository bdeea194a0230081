/*
 * Finds the bid price table in a Word document through bookmarks and reads its cells as key/value
 * pairs into a BidPriceInfo. The constructor loads the config and locates the table, and it also
 * records whether the table is horizontal, which selects column-wise or row-wise reading. Each
 * pair is either taken as the main bid price item or added to the other price items. Units come
 * from the paragraph above the table and from item names, and values in 万元 are scaled to yuan. The
 * static members keep their own lazily loaded config, separate from each instance's copy.
 */
using Comm.Controls.Office;
using Comm.Library.XML;
using WELRITEC.PriceModels;
using Microsoft.Office.Interop.Word;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WELRITEC.BaseLibrary
{
    public partial class PriceInfoHelper
    {

        /// <summary>
        /// Tried first when locating the table; its presence does not affect the layout decision.
        /// </summary>
        const string BM_PriceVert = "gxebdItem_price_Vertical";

        /// <summary>
        /// Fallback bookmark for locating the table; when it exists inside the table range, the
        /// table is read column by column.
        /// </summary>
        const string BM_PriceHorz = "gxebdItem_price_Horizontal";

        const string BM_BidPrice = "gxebdItem_bidPrice";

        private Document _wordDoc = null;
        /// <summary>
        /// 报价表
        /// </summary>
        private Table _wordTable = null;

        /// <summary>
        /// Stays at its default when no table is found, but GetBidPriceInfo returns null before
        /// reading it in that case.
        /// </summary>
        private bool _tableIsHorz = true;

        private BidPriceParseConfig _bidPriceParseConfig;

        /// <summary>
        /// Loaded on the first static lookup and kept for the life of the process, never reloaded.
        /// </summary>
        private static BidPriceParseConfig _bidPriceParseConfigStatic;

        public PriceInfoHelper(Document document)
        {
            _wordDoc = document;
            InitParseData();
        }

        /// <summary>
        /// 获取报价表布局方式是否为横表
        /// </summary>
        /// <returns></returns>
        private bool GetBidPriceTableIsHorz(Table wordTable)
        {
            // Only the horizontal bookmark is tested, so a table carrying the vertical bookmark or
            // neither is read row by row.
            _tableIsHorz = wordTable.Range.Bookmarks.Exists(BM_PriceHorz);
            return _tableIsHorz;
        }

        /// <summary>
        /// 获取开标一览表
        /// </summary>
        /// <returns></returns>
        private Table GetBidPriceWordTable()
        {
            try
            {
                // Cleared first so that every failure path leaves _wordTable null, which the other
                // methods test for.
                _wordTable = null;
                Bookmark bidPriceBookmark = _wordDoc.GetBookmark(BM_PriceVert);
                if (bidPriceBookmark == null)
                    bidPriceBookmark = _wordDoc.GetBookmark(BM_PriceHorz);

                if (bidPriceBookmark != null && bidPriceBookmark.Range.Tables.Count > 0)
                {
                    // Word collections are 1-based, so this is the first table within the
                    // bookmark's range.
                    _wordTable = bidPriceBookmark.Range.Tables[1];
                    return _wordTable;
                }
                return null;
            }
            catch
            {
                // Any exception while reading bookmarks or tables is treated as table not found.
                return null;
            }          
        }

        /// <summary>
        /// 获取报价表 单位的查找区间
        /// </summary>
        /// <returns></returns>
        private Range GetBidPriceUnitSearchRange()
        {
            if (_wordTable == null) return null;
            object unit = 1;
            // Moves back one paragraph from the table's first paragraph to reach the text just
            // above the table, which InitBidPriceUnit scans for a unit.
            var previous = _wordTable.Range.Paragraphs[1].Previous(ref unit);
            return previous == null ? null : previous.Range;
        }

        public void InitParseData()
        {
             // The config must be loaded before any parsing, because TitleIsBidPrice and the unit
             // lookups read it.
             _bidPriceParseConfig=BidPriceParseConfig.GetInstance();
             GetBidPriceWordTable();
            if (_wordTable == null)
            {
                // Returns with _wordTable null, so GetBidPriceInfo later returns null.
                MessageBox.Show("没有找到开标一览表！");
                return;
            }
            else
                GetBidPriceTableIsHorz(_wordTable);
        }

        //获取数据概况的报价信息
        public BidPriceInfo GetBidPriceInfo()
        {
            if (_wordTable == null) return null;
            return _tableIsHorz ? GetPriceInfoHorz(_wordTable) : GetPriceInfoVert(_wordTable);
        }

        public BidPriceInfoList GetBidPriceInfoList()
        {
            BidPriceInfo bidPriceInfos = GetBidPriceInfo();
            BidPriceInfoList bidPriceInfoList = new BidPriceInfoList();

            // The list always holds exactly one entry, which is null when no table was found.
            bidPriceInfoList.BidPriceItems.Add(bidPriceInfos);
            return bidPriceInfoList;
        }

        /// <summary>
        /// 判断一个标题是否含有投标报价关键字
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public bool TitleIsBidPrice(string title)
        {
            string[] bidPriceKeywords = { "投标报价", "总报价", "总金额", "折扣率", "下浮率", "总价", "总额", "报价", "金额", "折扣", "下浮" };

            // Uses the config held by this instance, loaded in InitParseData, with the same
            // matching rule as BidPriceParseConfig.TitleIsBidPrice.
            string[] keywords = _bidPriceParseConfig.GetConfigItemKeywords("bidPriceItemKeywords");
            if (keywords != null)
                bidPriceKeywords = keywords;
            foreach (var item in bidPriceKeywords)
            {
                if (title.Contains(item))
                {
                    if (!title.Contains("大") || title.Contains("小"))
                        return true;
                }
            }
            return false;
        }

        private string MillionYuanToYuan(string value, string unit)
        {
            // Only an exact unit of 万元 triggers scaling; any other unit, or a value that does not
            // parse as a double, is returned unchanged.
            if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(unit) && unit.Equals("万元"))
            {
                double number;
                if (double.TryParse(value, out number))
                {
                    // Example: value "12.5" with unit 万元 gives 12.5 × 10000 = "125000".
                    return (number * 10000).ToString();
                }
            }
            return value;
        }

        private BidPriceInfo GetBidPriceInfoData(List<string> keys, List<Cell> keyCells, List<Cell> valCells)
        {
            BidPriceInfo result = new BidPriceInfo();
            // The table-level unit is set before the pairs are read, so item names can override
            // it.
            InitBidPriceUnit(result);
            for (int i = 0; i < keys.Count; i++)
            {
                Cell keyCell = keyCells[i];
                Cell valCell = valCells[i];
                // The bid price is chosen by a bookmark on either cell or by a keyword in the
                // title. When several pairs match, each one overwrites the same PriceItem, so the
                // last match wins.
                if (HasBidPriceBookmark(keyCell) || HasBidPriceBookmark(valCell) || TitleIsBidPrice(keys[i]))
                {
                    PriceItem priceItem = result.PriceItem;
                    priceItem.Name = keys[i];
                    string parseUnit = ParseUnitFromStr(priceItem.Name);
                    // A unit found in the name replaces the table-level unit only when it is
                    // non-empty.
                    if (!string.IsNullOrEmpty(parseUnit))
                    {
                        priceItem.Unit = parseUnit;
                    }
                    priceItem.Value = GetBidPriceLower(valCell);
                    // The value is reduced to its first number before scaling, so the 万元
                    // conversion sees a plain numeric string.
                    priceItem.Value = MillionYuanToYuan(priceItem.Value, priceItem.Unit);
                }
                else
                {
                    PriceItem item = new PriceItem();
                    item.Name = keys[i];
                    // Other items take a unit from their name only, which may be null; in that
                    // case MillionYuanToYuan leaves the value as is.
                    item.Unit = ParseUnitFromStr(item.Name);
                    // Unlike the bid price, the whole filtered cell text is kept as the value, not
                    // just its number.
                    item.Value = ExOffice.FilterSpecialCharacters(valCell.Range.Text);
                    item.Value = MillionYuanToYuan(item.Value, item.Unit);
                    result.PriceItems.Add(item);
                }
            }

            return result;
        }

        public BidPriceParseConfigItem GetPriceInfoConfigItem(string key)
        {
            // Loads lazily in case InitParseData has not set the config; the first item whose key
            // matches is returned, or null if none does.
            if (_bidPriceParseConfig == null)
            {
                _bidPriceParseConfig = BidPriceParseConfig.GetInstance();
            }
            foreach (BidPriceParseConfigItem item in _bidPriceParseConfig.Configs)
            {
                if (item.Key.Equals(key))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取投标价->Lower Bid Price
        /// </summary>
        /// <param name="moneyCell"></param>
        /// <returns></returns>
        public string GetBidPriceLower(Cell moneyCell)
        {
            string priceStr = ExOffice.FilterSpecialCharacters(moneyCell.Range.Text);
            // Matches digits with an optional fractional part, and only the first match is used,
            // e.g. "12345.60元" gives "12345.60".
            Regex reg = new Regex(@"(?'money'\d+(\.\d+){0,1})");
            if (reg.IsMatch(priceStr))
            {
                return reg.Match(priceStr).Groups["money"].Value.Trim(new char[] { '\r', '\a' });
            }
            // A cell with no digits yields an empty string.
            return string.Empty;
        }

        private BidPriceInfo GetPriceInfoHorz(Table table)
        {
            List<string> keys = new List<string>();
            List<Cell> keyCells = new List<Cell>();
            List<Cell> valCells = new List<Cell>();
            // Each column is walked top to bottom in steps of two: the odd cell is the key and the
            // next cell is its value. A column of 4 cells gives pairs (1,2) and (3,4), so every
            // column needs an even number of cells.
            for (int i = 1; i <= table.Columns.Count; i++)
            {
                Column col = table.Columns[i];
                for (int j = 1; j <= col.Cells.Count; j += 2)
                {
                    Cell keyCell = col.Cells[j];
                    keyCells.Add(keyCell);
                    string key = ExOffice.FilterSpecialCharacters(keyCell.Range.Text.Trim());
                    keys.Add(key);

                    Cell valCell = col.Cells[j + 1];
                    valCells.Add(valCell);
                }
            }
            return GetBidPriceInfoData(keys, keyCells, valCells);
        }

        private BidPriceInfo GetPriceInfoVert(Table table)
        {
            BidPriceInfo result = new BidPriceInfo();
            InitBidPriceUnit(result);
            List<string> keys = new List<string>();
            List<Cell> keyCells = new List<Cell>();
            List<Cell> valCells = new List<Cell>();
            // Same pairing as the horizontal case, but across each row from left to right, so
            // every row needs an even number of cells.
            for (int i = 1; i <= table.Rows.Count; i++)
            {
                Row row = table.Rows[i];
                for (int j = 1; j <= row.Cells.Count; j += 2)
                {
                    Cell keyCell = row.Cells[j];
                    keyCells.Add(keyCell);
                    string key = ExOffice.FilterSpecialCharacters(keyCell.Range.Text.Trim());
                    keys.Add(key);

                    Cell valCell = row.Cells[j + 1];
                    valCells.Add(valCell);
                }
            }
            return GetBidPriceInfoData(keys, keyCells, valCells);
        }

        /// <summary>
        /// 解析出单位
        /// </summary>
        /// <param name="unitStr"></param>
        /// <returns></returns>
        private string ParseUnitFromStr(string unitStr)
        {
            BidPriceParseConfigItem unitPrefixConfig = GetPriceInfoConfigItem("unitPrefix");
            // Prefixes are tried in list order and the first one that yields a non-empty unit
            // wins. "单位:" precedes "单位", so the colon is not taken into the unit. Example:
            // "投标总价（万元）" matches none of the 单位 forms or "(", then matches "（", and the text up to
            // "）" gives "万元".
            string unitPrefix = "单位:,单位：,单位,(,（";
            if (unitPrefixConfig != null && !string.IsNullOrEmpty(unitPrefixConfig.Value))
            {
                unitPrefix = unitPrefixConfig.Value;
            }
            string[] strSplit = unitPrefix.Split(',');
            foreach (string s in strSplit)//在过去名称时，分割出含有指定前缀的单位字符
            {
                if (unitStr.Contains(s))
                {
                    int iPos = unitStr.IndexOf(s, 0) + s.Length;
                    // The unit ends at the first line break, Word cell marker, space or closing
                    // bracket after the prefix, or at the end of the string.
                    int iPos2 = unitStr.IndexOfAny(new char[] { '\r', '\a', '\n', ' ', ')', '）' }, iPos);
                    if (iPos2 < 0)
                    {
                        iPos2 = unitStr.Length;
                    }
                    // An empty unit, where a terminator directly follows the prefix, falls through
                    // to try the next prefix.
                    if (iPos2 > iPos)
                    {
                        return unitStr.Substring(iPos, iPos2 - iPos);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 解析出单位
        /// </summary>
        /// <param name="unitStr"></param>
        /// <returns></returns>
        public static string ParseUnitFromStrStaticFunc(string unitStr)
        {
            // Extracts a unit the same way as ParseUnitFromStr, but the result must also equal one
            // entry of the currency list, which comes from the config or the built-in defaults.
            BidPriceParseConfigItem unitPrefixConfig = GetPriceInfoConfigItemStaticFunc("unitPrefix");
            string unitPrefix = "单位:,单位：,单位,(,（";
            if (unitPrefixConfig != null && !string.IsNullOrEmpty(unitPrefixConfig.Value))
            {
                unitPrefix = unitPrefixConfig.Value;
            }
            //货币单位
            BidPriceParseConfigItem moneyUnitPrefixConfig = GetPriceInfoConfigItemStaticFunc("gxebdprice_bidCurrencyName");
            string moneyUnitPrefix = "元,美元,英镑,欧元,马克,法郎,瑞士法郎,日元,澳元,韩元,加元,新加坡元,新台币元,港元,万元,万美元,万英镑,万欧元,万马克,万法郎,万瑞士法郎,万日元,万澳元,万韩元,万加元,万新加坡元,万新台币元,万港元";
            if (moneyUnitPrefixConfig != null && !string.IsNullOrEmpty(moneyUnitPrefixConfig.Value))
            {
                moneyUnitPrefix = moneyUnitPrefixConfig.Value;
            }
            string[] strSplit = unitPrefix.Split(',');
            foreach (string s in strSplit)//在过去名称时，分割出含有指定前缀的单位字符
            {
                if (unitStr.Contains(s))
                {
                    int iPos = unitStr.IndexOf(s, 0) + s.Length;
                    int iPos2 = unitStr.IndexOfAny(new char[] { '\r', '\a', '\n', ' ', ')', '）' }, iPos);
                    if (iPos2 < 0)
                    {
                        iPos2 = unitStr.Length;
                    }
                    if (iPos2 > iPos)//如果取到的值不为空
                    {
                        string[] moneyUnits = moneyUnitPrefix.Split(',');
                        string unitEnd = unitStr.Substring(iPos, iPos2 - iPos);
                        foreach (var item in moneyUnits)//如果取到的值,在标准货币单位里存在则返回取值结果
                        {
                            if (unitEnd.Equals(item))
                            {
                                return unitEnd;
                            }
                        }
                        // The first non-empty candidate decides the result: if it is not a listed
                        // currency, null is returned and no later prefix is tried. For example,
                        // "单位：台" gives null.
                        return null;
                    }
                }
            }
            return null;
        }

        private static BidPriceParseConfigItem GetPriceInfoConfigItemStaticFunc(string key)
        {
            if (_bidPriceParseConfigStatic == null)
            {
                _bidPriceParseConfigStatic = BidPriceParseConfig.GetInstance();
            }
            foreach (BidPriceParseConfigItem item in _bidPriceParseConfigStatic.Configs)
            {
                if (item.Key.Equals(key))
                {
                    return item;
                }
            }
            return null;
        }

        private void InitBidPriceUnit(BidPriceInfo info)
        {
            PriceItem item = info.PriceItem;
            // Defaults to 元 and is replaced only when the paragraph above the table yields a unit.
            item.Unit = "元";

            string text = "";
            // Returns null when no table was found or no paragraph precedes it, and the default
            // unit is then kept.
            Range bidPriceUnitSearchRange = GetBidPriceUnitSearchRange();

            if (bidPriceUnitSearchRange != null)
            {
                text = ExOffice.FilterSpecialCharacters(bidPriceUnitSearchRange.Text);
            }

            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            text = ParseUnitFromStr(text);
            if (!string.IsNullOrEmpty(text))
            {
                item.Unit = text;
            }
        }


    }
}
