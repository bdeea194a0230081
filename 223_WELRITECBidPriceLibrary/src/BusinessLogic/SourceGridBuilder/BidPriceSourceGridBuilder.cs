/*
 * Turns a bid price list, read from an XML file or set beforehand, into a two-column
 * SourceGridTable and draws it through Conduct. DataSourceAdapter walks each BidPriceInfo in
 * order. A named title item becomes one row flagged IsPriceItem, and each of its child items
 * becomes a further row holding a name and a value. Every row carries its item's Clone() in
 * RowTag, and an item with no Id gets one first. InitSourceGrid then draws that table into the
 * given grid, so the two run in that order, as in SourceGridDirector.Construct.
 */
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary.Model;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.PriceModels;
using SourceGrid;
using SourceGrid.Cells;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder
{
    /// <summary>
    /// 报价单
    /// </summary>
    public class BidPriceSourceGridBuilder : SourceGridBuilderBase
    {
        /// <summary>
        /// 报价单列表
        /// </summary>
        private BidPriceInfoList bidPriceList = null;

        /// <summary>
        /// Setting this before DataSourceAdapter makes it use the given list instead of reading the
        /// file, but the file must still exist, because the existence check comes first.
        /// </summary>
        public BidPriceInfoList BidPriceList
        {
            get { return bidPriceList; }
            set { bidPriceList = value; }
        }

        public BidPriceSourceGridBuilder(string filePath)
            : base(filePath)
        {

        }

        /// <summary>
        /// Returns null, after logging, when the file is missing or when the list, whether loaded
        /// or preset, holds no BidPriceItems.
        /// </summary>
        public override SourceGridTable DataSourceAdapter()
        {
            if (!File.Exists(FilePath))
            {
                LogHelper.WriteLog(string.Format("'{0}'文件不存在!", FilePath));
                return null;
            }

            string filePath = FilePath;

            // 加载报价单列表
            if (bidPriceList == null)
            {
                // Only the first call reads the file. The list is kept in bidPriceList, so later
                // calls reuse it, with the Ids filled in below, even if the file has changed.
                bidPriceList = XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(filePath, Common.Consts.BID_OPENING_ROOT_NAME);
            }

            if (bidPriceList == null || bidPriceList.BidPriceItems == null || !(bidPriceList.BidPriceItems.Count > 0))
            {
                LogHelper.WriteLog("报价项不存在！");
                return null;
            }

            // 组装数据源，用于初始化表格
            SourceGridTable sourceGridTable = new SourceGridTable();
            sourceGridTable.ColumnCount = 2; //报价2列
            // Conduct.CreateGrid sizes the grid from this count and places rows by their index in
            // SourceGridRows, so the count must cover every row added below.
            sourceGridTable.RowCount = bidPriceList.GetPriceItemCount(); //共计行数
            // Conduct computes column widths from the grid control's own width, not from this
            // value.
            sourceGridTable.Width = 600; // 报价单默认宽度
            sourceGridTable.SourceGridRows = new List<SourceGridRow>();
            // Passed as the width of the name column. Conduct reads first-row widths as
            // percentages, so this 30 and colWidth's 70 split the grid: on a grid control 600
            // pixels wide, 180 and 420.
            int headerHeight = 30;
            int colWidth = 70;
            foreach (BidPriceInfo bidPriceInfo in bidPriceList.BidPriceItems)
            {
                #region 加载标题行

                // 添加标题项
                if (bidPriceInfo.PriceItem != null && !string.IsNullOrEmpty(bidPriceInfo.PriceItem.Name))
                {
                    if (string.IsNullOrEmpty(bidPriceInfo.PriceItem.Id))
                    {
                        // The Id is written into the list item before it is cloned, so the row tag
                        // and the item carry the same 32-hex-digit id, and later calls keep it.
                        bidPriceInfo.PriceItem.Id = Guid.NewGuid().ToString("N");
                    }

                    // 如果需要填写价格，需要多显示一行填写栏
                    if (bidPriceInfo.PriceItem.HasCapitalPrice)
                    {
                        PriceItem priceItem = (PriceItem)bidPriceInfo.PriceItem.Clone();
                        _priceItem = priceItem;

                        // A price that is to be filled gets a row height of 50, against 30 for
                        // other rows, and a two-line label in its second cell in place of a value.
                        SourceGridRow gridRow = RowAdapter("50", "data");
                        gridRow.IsPriceItem = true;
                        gridRow.RowTag = priceItem;
                        ColAdapter(gridRow, priceItem.Name, ContentAlignment.MiddleCenter, ContentAlignment.MiddleCenter, "1", "1",
                            headerHeight.ToString());

                        ColAdapter(gridRow, "(小写)\r\n(大写)", ContentAlignment.MiddleCenter, ContentAlignment.MiddleLeft, "1", "1",
                            colWidth.ToString());
                        sourceGridTable.SourceGridRows.Add(gridRow);
                    }
                    else
                    {
                        // With no price to fill, the title row's second cell is left empty.
                        SourceGridRow gridRow = RowAdapter("30", "data");
                        gridRow.IsPriceItem = true;
                        gridRow.RowTag = bidPriceInfo.PriceItem.Clone();
                        ColAdapter(gridRow, bidPriceInfo.PriceItem.Name, ContentAlignment.MiddleCenter, ContentAlignment.MiddleCenter, "1", "1",
                            headerHeight.ToString());

                        ColAdapter(gridRow, "", ContentAlignment.MiddleCenter, ContentAlignment.MiddleLeft, "1", "1",
                            colWidth.ToString());
                        sourceGridTable.SourceGridRows.Add(gridRow);
                    }
                    // After the loop, _priceItem holds a clone of the last titled item in the
                    // list, and PriceItemInstacne exposes it.
                    _priceItem = (PriceItem)bidPriceInfo.PriceItem.Clone();
                }
                #endregion

                #region  加载内容项
                // A BidPriceInfo with no child items adds only its title row, if it has one. One
                // with children but no named title still adds its child rows.
                if (bidPriceInfo.PriceItems == null || !(bidPriceInfo.PriceItems.Count > 0))
                {
                    continue;
                }

                for (int j = 0; j < bidPriceInfo.PriceItems.Count; j++)
                {
                    PriceItem priceItem = bidPriceInfo.PriceItems[j];
                    if (string.IsNullOrEmpty(priceItem.Id))
                    {
                        priceItem.Id = Guid.NewGuid().ToString("N");
                    }

                    SourceGridRow gridRow = RowAdapter("30", "data");
                    gridRow.IsPriceItem = false;
                    gridRow.RowTag = priceItem.Clone();
                    ColAdapter(gridRow, priceItem.Name, ContentAlignment.MiddleCenter, ContentAlignment.MiddleCenter, "1", "1", headerHeight.ToString());
                    ColAdapter(gridRow, priceItem.Value, ContentAlignment.MiddleCenter, ContentAlignment.MiddleLeft, "1", "1", colWidth.ToString());
                    sourceGridTable.SourceGridRows.Add(gridRow);
                }
                #endregion
            }
            return sourceGridTable;
        }


        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="gridTable"></param>
        public override void InitSourceGrid(Grid grid, SourceGridTable gridTable)
        {
            // A null table returns at once, and any exception is logged and swallowed, so a failed
            // build leaves SourceGrid as it was. FixedRows = 1 keeps the first row in place while
            // scrolling.
            try
            {
                if (gridTable == null)
                {
                    return;
                }
                Conduct bt = new Conduct();
                bt.CreateGrid(grid, gridTable, null);
                SourceGrid = grid;
                SourceGrid.FixedRows = 1;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// SourceGridRow 转换成 T 并且存储
        /// </summary>
        /// <param name="rowHeight"></param>
        /// <param name="rowType"></param>
        private SourceGridRow RowAdapter(string rowHeight, string rowType)
        {
            // IsTitle stays null, so Conduct renders every row of this builder as ordinary cells,
            // not as column headers.
            SourceGridRow rowInfo = new SourceGridRow()
            {
                Height = rowHeight,
                IsTitle = null,
            };
            rowInfo.SourceGridColumns = new List<SourceGridCloumn>();
            return rowInfo;
        }

        /// <summary>
        /// SourceGridCloumn 转换成 T 并且存储
        /// </summary>
        /// <param name="content">列内容</param>
        /// <param name="headerAlign">列头区域对齐方式</param>
        /// <param name="ValueAlign">编辑区域内容对齐方式</param>
        private SourceGridRow ColAdapter(SourceGridRow gridRow, string content, ContentAlignment headerAlign, ContentAlignment ValueAlign, string colSpan, string rowSpan, string width)
        {
            // Each alignment becomes an AlignmentEnum member name such as alignmentCenter, which
            // matches the Consts strings that SourceGridHelper.GetTextAlignment reads back. An
            // alignment other than the three Middle ones leaves an empty string.
            string headerAlignment = string.Empty;
            if (headerAlign == ContentAlignment.MiddleCenter)
            {
                headerAlignment = Enum.GetName(typeof(AlignmentEnum), AlignmentEnum.alignmentCenter);
            }
            else if (headerAlign == ContentAlignment.MiddleLeft)
            {
                headerAlignment = Enum.GetName(typeof(AlignmentEnum), AlignmentEnum.alignmentLeft);
            }
            else if (headerAlign == ContentAlignment.MiddleRight)
            {
                headerAlignment = Enum.GetName(typeof(AlignmentEnum), AlignmentEnum.alignmentRight);
            }

            string valueAlignment = string.Empty;
            if (ValueAlign == ContentAlignment.MiddleCenter)
            {
                valueAlignment = Enum.GetName(typeof(AlignmentEnum), AlignmentEnum.alignmentCenter);
            }
            else if (ValueAlign == ContentAlignment.MiddleLeft)
            {
                valueAlignment = Enum.GetName(typeof(AlignmentEnum), AlignmentEnum.alignmentLeft);
            }
            else if (ValueAlign == ContentAlignment.MiddleRight)
            {
                valueAlignment = Enum.GetName(typeof(AlignmentEnum), AlignmentEnum.alignmentRight);
            }
            // The column's IsTitle is "true", but Conduct tests the row's IsTitle, not the
            // column's. The same row is returned, so calls can be chained.
            SourceGridCloumn cloumnInfo = new SourceGridCloumn()
            {
                IsTitle = "true",
                ContentAlignment = valueAlignment,
                ColHeaderAlignment = headerAlignment,
                Style = null,
                Width = width,
                ContentValue = content
            };
            gridRow.SourceGridColumns.Add(cloumnInfo);
            return gridRow;
        }

        /// <summary>
        /// 价格项
        /// </summary>
        PriceModels.PriceItem _priceItem
        {
            set;
            get;
        }

        /// <summary>
        /// Null until DataSourceAdapter meets a BidPriceInfo whose PriceItem has a name.
        /// </summary>
        public PriceItem PriceItemInstacne
        {
            get { return _priceItem; }
        }

    }
}
