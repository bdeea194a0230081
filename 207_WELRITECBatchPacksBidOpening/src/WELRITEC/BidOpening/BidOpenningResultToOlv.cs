/*
 * Builds the ObjectListView grids that show bid-opening results for each supplier.
 * CreatePrequalificationBidOpenningResultTotalGrid makes a fixed set of columns, while
 * CreateBidOpenningResultTotalGrid adds one column per price title name taken from the
 * BidOpeningResult. In both grids the status column turns GetBidOpeningStr's text into a flag
 * value that FlagRendererEx draws as one of four bitmaps. The static _priceItems list is filled by
 * CreateBidOpenningResultTotalGrid and then read there and by OlvSizeChange, so OlvSizeChange
 * relies on that call having run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELRITEC.BatchPacksBidOpening.Model;

using ObjectListViewEx;
using System.Windows.Forms;
using System.Drawing;
using WELRITEC.BaseModel;
using SourceGrid;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Editors;
using WELRITEC.BatchPacksBidOpening.Properties;
using Comm.Library;
using Comm.Controls;

namespace WELRITEC.BidOpening
{
    /// <summary>
    /// 开标结果根据模型创建ObjectListView
    /// </summary>
    public class BidOpenningResultToOlv
    {
        /// <summary>
        /// Cap on header height, applied by both grid builders so the zero-width spacer column can
        /// raise the header row.
        /// </summary>
        private const int _headerHeight = 40;
        /// <summary>
        /// These four texts are returned by GetBidOpeningStr, compared in the status getters, and
        /// used as key names in SetOLVImageList.
        /// </summary>
        private const string TenderAbandoned = "已废标";
        private const string TenderOpenSucceed = "已开标";
        private const string TenderOpenFailed = "开标失败";
        private const string TenderUnOpen = "未开标";
        /// <summary>
        /// Price item names written through the out parameter of GetAllPriceItemTitleNames; columns
        /// whose header text is in this list get red text and a width of 340.
        /// </summary>
        private static List<string> _priceItems;


        /// <summary>
        /// Checks in priority order, so the waste-bid code "01" wins over any bid-opening status: a
        /// supplier with both codes "01" shows as abandoned. Bid-opening "01" maps to succeeded and
        /// "02" to failed, and every other combination maps to unopened.
        /// </summary>
        private static string GetBidOpeningStr(Supplier supplier)
        {
            if (supplier.WasteBidStatus == "01")
            {
                return TenderAbandoned;
            }
            else if (supplier.BidOpeningStatus == "01")
            {
                return TenderOpenSucceed;
            }
            else if (supplier.BidOpeningStatus == "02")
            {
                return TenderOpenFailed;
            }
            else if (string.IsNullOrEmpty(supplier.SignTime))
            {
                return TenderUnOpen;
            }
            return TenderUnOpen;
        }

        public static bool IsCNYByUnit(string strUnit)
        {
            // A prefix test, so units such as "万元/吨" also count as currency; the caller checks
            // Unit for null before calling.
            return strUnit.StartsWith("元") || strUnit.StartsWith("万元");
        }

        /// <summary>
        /// Builds five fixed columns (spacer, status, bidder, decryption time, remarks) and fills
        /// them with the suppliers from GetSupplierListRemoveUnTender.
        /// </summary>
        public static void CreatePrequalificationBidOpenningResultTotalGrid(BidOpeningResult bor, ObjectListView olv)
        {
            // Each flag value is bound to one status bitmap scaled to 59x23; the status
            // AspectGetter must return exactly these keys for a bitmap to appear.
            var rd = new FlagRendererEx();
            rd.Add(2, new Bitmap(Resources.tenderAbandoned, 59, 23), "", Color.FromArgb(255, 36, 162, 215));
            rd.Add(4, new Bitmap(Resources.tenderOpenFailed, 59, 23), "", Color.FromArgb(255, 36, 162, 215));
            rd.Add(8, new Bitmap(Resources.tenderOpenSucceed, 59, 23), "", Color.FromArgb(255, 36, 162, 215));
            rd.Add(16, new Bitmap(Resources.tenderUnOpen, 59, 23), "", Color.FromArgb(255, 36, 162, 215));

            //第一列的头部，和第一列的宽度始终为0，增加表格标题栏的高度
            var column0 = new OLVColumn
            {
                Text = "我是为了增加标题栏高度",
                IsHeaderVertical= true,
                Width = 0,
                MinimumWidth = 0,
                MaximumWidth = 0 };

            olv.HeaderMaximumHeight = _headerHeight;



            // Status column is locked at 80 pixels by equal minimum, maximum and width.
            var column1 = new OLVColumn
            {
                WordWrap = true,
                Text = "状态",
                Renderer = rd,
                AspectGetter = delegate(object obj)
                {
                    try
                    {
                        var sup = obj as Supplier;
                        var temp = GetBidOpeningStr(sup);
                        // Maps the status text to the renderer keys: abandoned 2, failed 4,
                        // succeeded 8, unopened 16.
                        if (temp == TenderAbandoned)
                        {
                            return 2;
                        }
                        else if (temp == TenderOpenSucceed)
                        {
                            return 8;
                        }
                        else if (temp == TenderOpenFailed)
                        {
                            return 4;
                        }
                        else if (temp == TenderUnOpen)
                        {
                            return 16;
                        }
                        else
                        {
                            return "";
                        }
                    }
                    catch (Exception ex)
                    {
                        // If obj is not a Supplier, sup is null and GetBidOpeningStr throws; the
                        // error is logged and the cell stays blank.
                        LogHelper.WriteLog(ex.Message, ex);
                        return "";
                    }
                },
                Width = 80,
                MinimumWidth = 80,
                MaximumWidth = 80,
                TextAlign = HorizontalAlignment.Center
            };

            var column2 = new OLVColumn()
            {
                Text = "投标人",
                WordWrap = true,
                AspectName = "SupplierName",
                MinimumWidth = 280,
                Width = 280,

            };

            var column3 = new OLVColumn
            {
                Text = "标书解密时间",
                AspectName = "BidOpeningTime",
                MinimumWidth = 200,
                Width = 200,
                MaximumWidth = 200,
                TextAlign = HorizontalAlignment.Center
            };



            //备注
            var column4 = new OLVColumn
            {
                WordWrap = true,
                Text = "备注",
                AspectName = "WasteBidReason",
                MinimumWidth = 200,
                FillsFreeSpace = true,

            };

            // Adding order sets display order, so the spacer column always sits at index 0.
            olv.Columns.Add(column0);
            olv.Columns.Add(column1);
            olv.Columns.Add(column2);
            olv.Columns.Add(column3);
            olv.Columns.Add(column4);
            olv.SetObjects(bor.GetSupplierListRemoveUnTender());
            // Must run after the columns are added, because SetOlvStyle styles only the columns
            // already in olv.Columns.
            SetOlvStyle(olv);
        }

        /// <summary>
        /// 公共资源交易操作类，方便上层调用之
        /// </summary>
        /// <param name="bor">开标结果对象</param>
        /// <param name="olv">ObjectListView对象，用来渲染列表</param>
        public static void CreateBidOpenningResultTotalGrid(BidOpeningResult bor, ObjectListView olv)
        {
            // Registers the status images in the small image list, keyed by the status texts.
            SetOLVImageList(olv);

            var rd = new FlagRendererEx();
            rd.Add(2, new Bitmap(Resources.tenderAbandoned, 59, 23), "",Color.FromArgb(255, 36, 162, 215));
            rd.Add(4, new Bitmap(Resources.tenderOpenFailed, 59, 23), "", Color.FromArgb(255, 36, 162, 215));
            rd.Add(8, new Bitmap(Resources.tenderOpenSucceed, 59, 23), "", Color.FromArgb(255, 36, 162, 215));
            rd.Add(16, new Bitmap(Resources.tenderUnOpen, 59, 23), "", Color.FromArgb(255, 36, 162, 215));
            var sups = bor.GetAllSupplierBidPriceInfoList();
            // Overwrites the static _priceItems on every call; the red colouring below and
            // OlvSizeChange both read this list.
            var titleNames = bor.GetAllPriceItemTitleNames(out _priceItems);

            // Columns are gathered first and added to the list view in one pass, so their order
            // here is their display order.
            List<OLVColumn> allColumn = new List<OLVColumn>();
            //第一列的头部，和第一列的宽度始终为0，增加表格标题栏的高度
            var column0 = new OLVColumn
            {
                Text = "我是为了增加标题栏高度",
                IsHeaderVertical = true,
                Width = 0,
                MinimumWidth = 0,
                MaximumWidth = 0
            };
            allColumn.Add(column0);
            olv.HeaderMaximumHeight = _headerHeight;
            OLVColumn column1 = new OLVColumn();
            column1.Text = "状态";
            column1.TextAlign = HorizontalAlignment.Center;
            column1.Renderer = rd;
            column1.AspectGetter = delegate(object obj)
            {
                try
                {
                    var sup = obj as Supplier;
                    var temp = GetBidOpeningStr(sup);
                    if (temp == TenderAbandoned)
                    {
                        return 2;
                    }
                    else if (temp == TenderOpenSucceed)
                    {
                        return 8;
                    }
                    else if (temp == TenderOpenFailed)
                    {
                        return 4;
                    }
                    else if (temp == TenderUnOpen)
                    {
                        return 16;
                    }
                    else
                    {
                        return "";
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message, ex);
                    return "";
                }
            };
            column1.MinimumWidth = column1.MaximumWidth = column1.Width = 80;
            allColumn.Add(column1);
          

            OLVColumn column2 = new OLVColumn();
            column2.Text = "投标人";
            column2.AspectName = "SupplierName";
            column2.MinimumWidth = column2.Width = 280;
            allColumn.Add(column2);

            // Starts at index 2, so the first two title names get no column from this loop.
            for (int i = 2; i < titleNames.Count; i++)
            {
                OLVColumn column = new OLVColumn();
                column.Text = titleNames[i];
                // Looks through the supplier's BidPriceItems for a top-level price item whose name
                // equals this column's header, then through each item's nested PriceItems; the
                // first match wins and no match gives "". The lambda captures the column declared
                // inside the loop body, so each column compares against its own header text.
                column.AspectGetter = delegate(object obj)
                {
                    try
                    {
                        var sup = obj as Supplier;
                        foreach (var bidPriceInfo in sup.BidPriceList.BidPriceItems)
                        {
                            if ((string)bidPriceInfo.PriceItem.Name == column.Text)
                            {
                                // Example: a top-level item with unit "万元" and value "1500"
                                // returns the two-line money text from CreateMoneyStr; any other
                                // unit returns the raw value.
                                if (bidPriceInfo.PriceItem.Unit != null && IsCNYByUnit(bidPriceInfo.PriceItem.Unit.ToString()))
                                {
                                    return CreateMoneyStr((string)bidPriceInfo.PriceItem.Value);
                                }
                                // The alignment is set on the column while a cell is being read,
                                // so it affects the column only after a non-currency value has
                                // been fetched.
                                column.TextAlign = HorizontalAlignment.Right;
                                return bidPriceInfo.PriceItem.Value;
                            }
                            else
                            {
                                foreach (var pri in bidPriceInfo.PriceItems)
                                {
                                    if ((string)pri.Name == column.Text)
                                    {
                                        return pri.Value;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(ex.Message, ex);
                        return "";
                    }
                    return "";
                };

                allColumn.Add(column);
            }
            // Trailing empty column that fills free space; OlvSizeChange treats it as the last
            // column and gives it the leftover width.
            OLVColumn columnEnd = new OLVColumn();
            columnEnd.MinimumWidth = 0;
            columnEnd.FillsFreeSpace = true;
            columnEnd.Text = "";
            allColumn.Add(columnEnd);
            foreach (var column in allColumn)
            {
                olv.Columns.Add(column);
                column.WordWrap = true;
            }
            
            // Items exist only after SetObjects, and the colouring loop below reads olv.Items, so
            // this order matters.
            olv.SetObjects(sups);
            SetOlvStyle(olv);

            // For every column whose header is a price item name, each row's subitem in that
            // column gets red text.
            for (int i = 0; i < olv.Columns.Count; i++)
            {
                if (_priceItems.Contains(olv.Columns[i].Text))
                {
                    for (int j = 0; j < olv.Items.Count; j++)
                    {
                        olv.GetSubItem(j, i).ForeColor = Color.Red;
                    }

                }
            }
            OlvSizeChange(olv);
            // Grouping uses the bidder column as its key.
            IsNeedGroup(olv, bor, column2);
        }

        /// <summary>
        /// Adds four images; each key name is set on the image just added, found through Count - 1.
        /// </summary>
        private static void SetOLVImageList(ObjectListView olv)
        {
            var img = new ImageList();
            img.Images.Add(Resources.tenderAbandoned);
            img.Images.SetKeyName(img.Images.Count - 1, TenderAbandoned);
            img.Images.Add(Resources.tenderOpenSucceed);
            img.Images.SetKeyName(img.Images.Count - 1, TenderOpenSucceed);
            img.Images.Add(Resources.tenderOpenFailed);
            img.Images.SetKeyName(img.Images.Count - 1, TenderOpenFailed);
            img.Images.Add(Resources.tenderUnOpen);
            img.Images.SetKeyName(img.Images.Count - 1, TenderUnOpen);
            olv.SmallImageList = img;
        }

        private static void SetOlvStyle(ObjectListView olv)
        {
            // One 14-pixel font is shared by every header style created below.
            var f = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel);
            foreach (OLVColumn column in olv.Columns)
            {
                column.HeaderTextAlign = HorizontalAlignment.Center;
                column.IsEditable = false;
                var headerStyle = new HeaderFormatStyle();
                headerStyle.SetFont(f);
                headerStyle.SetBackColor(Color.FromArgb(236,242,247));
                column.HeaderFormatStyle = headerStyle;
                // Each header is drawn with a 1-pixel frame in a fixed colour.
                column.HeaderDrawing = delegate(Graphics g, Rectangle r, int columnIndex, OLVColumn column1, bool isPressed, HeaderStateStyle stateStyle)
                {
                    stateStyle.FrameWidth =1;
                    stateStyle.FrameColor = Color.FromArgb(218, 225, 238);
                    return true;
                };

            }

        }

        /// <summary>
        /// 数字转中文大写并添加小写
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private static string CreateMoneyStr(string str)
        {
            // Produces two lines, "小写：¥" plus the original text and "大写：" plus the uppercase
            // amount; when parsing fails the second line is left empty after its label.
            return "小写：¥" + str + "\r\n大写：" +
                   ConvertUpperPrice(str);
        }

        /// <summary>
        /// 将小写金额转为大写金额 
        /// </summary>
        /// <param name="lowerPrice"></param>
        /// <returns></returns>
        private static string ConvertUpperPrice(string lowerPrice)
        {
            try
            {
                // Any parse or conversion error, including null or non-numeric text, is caught and
                // gives an empty string.
                decimal lPrice = decimal.Parse(lowerPrice);
                RMBConvert rmbConvert = new RMBConvert();
                return rmbConvert.RMBMoney(lPrice);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public static void OlvSizeChange(ObjectListView olv)
        {
            // The first three columns (spacer, status, bidder) keep their widths, and the rest
            // share the remaining width of the control.
            int currentIndex = 3;
            int tempWidth = 0;
            for (int i = 0; i < currentIndex; i++)
            {
                tempWidth = tempWidth + olv.Columns[i].Width;
            }
            // Example: width 1001, fixed widths 0+80+280=360, five columns, so two share 641 and
            // restNumber is 320. Needs at least four columns, because the divisor is the number of
            // columns after the first three.
            int restNumber = (olv.Width - tempWidth) / (olv.Columns.Count - currentIndex);
            for (int i = currentIndex; i < olv.Columns.Count; i++)
            {
                if (i == olv.Columns.Count - 1)
                {
                    // The last column takes what integer division left over: 1001-360-1*320 gives
                    // 321 in the example.
                    olv.Columns[i].Width = olv.Width - tempWidth - (olv.Columns.Count - currentIndex - 1) * restNumber;
                }
                else
                {
                    olv.Columns[i].Width = restNumber;
                }

            }

            for (int i = currentIndex; i < olv.Columns.Count; i++)
            {
                // Price item columns are then reset to 340, overriding the even share; every
                // column from index 3 gets a 100-pixel minimum.
                if (_priceItems.Contains(olv.Columns[i].Text))
                {
                    olv.Columns[i].Width = 340;
                }

                olv.Columns[i].MinimumWidth = 100;
            }
            olv.Columns[olv.Columns.Count - 1].FillsFreeSpace = true;
        }

        /// <summary>
        /// 根据有无报价类型进行分组
        /// </summary>
        /// <param name="olv"></param>
        /// <param name="bor"></param>
        private static void IsNeedGroup(ObjectListView olv, BidOpeningResult bor, OLVColumn column)
        {
            // Turns on grouping when at least one supplier in the list without untendered entries
            // has IsMultiPrice; the settings are applied once, at the first match. If there is no
            // such supplier, the grid is left ungrouped.
            var sups = bor.GetSupplierListRemoveUnTender();
            foreach (var sup in sups)
            {
                if (sup.IsMultiPrice)
                {
                    olv.ShowGroups = true;
                    olv.ShowItemCountOnGroups = true;
                    // Group header shows the group name followed by its item count.
                    olv.GroupWithItemCountFormat = "{0} [{1} 个]";
                    olv.BuildGroups(column, SortOrder.Ascending);
                    // All four grid lines are switched off while groups are shown.
                    olv.GridLineStyle.HasLeftLine = false;
                    olv.GridLineStyle.HasTopLine = false;
                    olv.GridLineStyle.HasRightLine = false;
                    olv.GridLineStyle.HasBottomLine = false;
                    break;
                }
            }

        }
    }
}
