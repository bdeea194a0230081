/*
 * Fills SourceGrid grids with bid-opening results: a status-and-time table for prequalification, a
 * summary of every supplier's bid prices, and a two-column price breakdown for one supplier or one
 * price list. Each public Create method follows the same sequence. It switches row stretching on,
 * clears the old rows, calls Redim with counts taken from the model, and sets column widths from
 * grid.Width. It then writes read-only cells whose views come from the private CreateCellView and
 * CreateRichTextBoxView helpers. Finally it raises short rows to a minimum height and records the
 * grid width in the static _prevGridWidth, which AdjustColWidth later uses as its baseline. Price
 * items whose unit is CNY are drawn as rich-text cells showing the figure and its uppercase form,
 * and all state here is static and shared by every grid this class fills.
 */
using System;
using SourceGrid;
using DevAge.Drawing;
using SourceGrid.Cells.Views;
using System.Drawing;
using Comm.Library;
using System.Windows.Forms;
using SourceGrid.Cells;
using WELRITEC.PriceModels;
using ContentAlignment = DevAge.Drawing.ContentAlignment;

namespace WELRITEC.BatchPacksBidOpeningV3
{
    /// <summary>
    /// 开标结果转化为SourceGrid
    /// </summary>
    public class BidOpenningResultToSourceGrid
    {
        #region 默认行高和列宽

        /// <summary>
        /// Minimum row height in pixels. The end of each Create method raises any row below 55 to
        /// 55 and leaves taller rows unchanged.
        /// </summary>
        static int _defRowHeight = 55;                          //默认行高
        /// <summary>
        /// Grid width recorded by the last Create call or the last column adjustment. Because it is
        /// static, one value is shared across all grids. A value of 0 makes AdjustColWidth only
        /// record the width and change nothing.
        /// </summary>
        static int _prevGridWidth = 0;                          //表格初始化宽度--用于调整列宽； 
        /// <summary>
        /// When true, both layouts in CreateBidOpenningResultTotalGrid put a sequence-number column
        /// at index 0 and shift every other column right by one. The grid is also redimensioned
        /// with one extra column.
        /// </summary>
        static bool _hasSnCol = false;                          //默认没有序号列

        /// <summary>
        /// Passed to MinimalWidth on the summary grid's columns. In the two-column summary layout
        /// it is also the width of the sequence column.
        /// </summary>
        static int _minColWidth = 50;                           //最小列宽
        /// <summary>
        /// Starting width of the supplier-name column in the summary grid. In the multi-item
        /// layout, leftover space can be added to it when no other columns remain.
        /// </summary>
        static int DefSupplierNameColWidth = 160;                //名称列的标准列宽
        /// <summary>
        /// Width of the price column in the multi-item summary layout. It is only used when
        /// bor.HasPrice() is true.
        /// </summary>
        static int DefPriceColWidth = 300;                      //报价列的标准列宽

        #endregion

        /// <summary>
        /// The four status texts returned by GetBidOpeningStr. The Create methods compare the
        /// result against these constants to pick a status image, so each constant needs a matching
        /// image branch.
        /// </summary>
        private const string TenderAbandoned = "已废标";        //开标状态：已废标
        private const string TenderOpenSucceed = "已开标";      //开标状态：已开标
        private const string TenderOpenFailed = "开标失败";      //开标状态：开标失败
        private const string TenderUnOpen = "未开标";           //开标状态：未开标

        #region 将小写金额转化为大写

        /// <summary>
        /// 将小写金额转化为大写
        /// </summary>
        /// <param name="lowerPrice">小写金额</param>
        /// <returns>大写金额</returns>
        public static string ConvertUpperPrice(string lowerPrice)
        {
            // Any failure is caught, including a value that does not parse, a null string or an
            // error from the converter, and the method returns an empty string. A bad figure
            // therefore leaves the uppercase line of a money cell blank instead of interrupting
            // the grid fill.
            try
            {
                // Parsed with the current culture's number format. For example, "1234.5" becomes
                // 1234.5m, while "" or null throws and ends up in the catch block.
                Decimal number = Decimal.Parse(lowerPrice);
                RMBConvert rmb = new RMBConvert();
                // The uppercase wording comes entirely from RMBConvert.RMBMoney. This method adds
                // nothing to it.
                return rmb.RMBMoney(number);
            }
            catch (System.Exception)
            {
                return "";
            }
        }
        #endregion

        #region 单元格View设置（边框、背景色）

        /// <summary>
        /// 创建单元格View
        /// </summary>
        /// <param name="border">边框</param>
        /// <param name="backColor">背景色</param>
        /// <param name="textAlignment">文本对齐方式</param>
        /// <returns>视图</returns>
        private static SourceGrid.Cells.Views.IView CreateCellView(DevAge.Drawing.IBorder border,
                                                                    System.Drawing.Color backColor,
                                                                    DevAge.Drawing.ContentAlignment textAlignment)
        {
            // Builds a new view object on every call, so no two cells share a view instance.
            // Changing one cell's view properties later does not affect other cells.
            SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
            view.Border = border;
            view.BackColor = backColor;
            view.TextAlignment = textAlignment;
            // Padding is 5 on the first two sides of the Padding constructor and 0 on the other
            // two.
            view.Padding = new DevAge.Drawing.Padding(5f, 5f, 0f, 0f);
            // Word wrap lets long supplier names and reasons break across lines inside the column
            // width instead of being cut off.
            view.WordWrap = true;
            return view;
        }

        /// <summary>
        ///  创建无边框的单元格view
        /// </summary>
        /// <param name="backColor">单元格背景色</param>
        /// <param name="textAlignment">文本对齐方式</param>
        /// <returns>视图</returns>
        private static SourceGrid.Cells.Views.IView CreateCellViewNoBorder(System.Drawing.Color backColor,
                                                                 DevAge.Drawing.ContentAlignment textAlignment)
        {
            // Passes a default-constructed RectangleBorder instead of one built from BorderLine
            // values. The two single-supplier grids use this for their label and value cells.
            return CreateCellView(new RectangleBorder(), backColor, textAlignment);
        }

        /// <summary>
        /// 创建无边框的单元格view
        /// </summary>
        /// <param name="textAlignment">文本对齐模式</param>
        /// <returns>视图</returns>
        private static SourceGrid.Cells.Views.IView CreateCellViewNoBorder(DevAge.Drawing.ContentAlignment textAlignment)
        {
            // Same as the overload above, but always with a white background, so there is no row
            // striping.
            return CreateCellView(new RectangleBorder(), System.Drawing.Color.White, textAlignment);
        }
        #endregion

        #region 创建带有人民币大写的运营商金额单元格

        /// <summary>
        /// 创建带有人民币大写的运营商金额单元格
        /// </summary>
        /// <param name="moneyVal">人民币小写金额</param>
        /// <returns>报价金额单元格</returns>
        private static ICell CreateMoneyCell(string moneyVal)
        {
            // A WinForms RichTextBox is used only to compose RTF. Each assignment to SelectedText
            // inserts text at the caret in the color and font that were set just before it. Two
            // such inserts give a two-line value.
            System.Windows.Forms.RichTextBox rt = new System.Windows.Forms.RichTextBox();

            // First line: the amount in red, prefixed with the yuan sign and followed by a line
            // break. For example, "100" becomes "¥100" on its own line.
            rt.SelectionColor = System.Drawing.Color.Red;
            // A 14-pixel bold font used for both lines. It is disposed below once the RTF has been
            // read.
            System.Drawing.Font moneyFont = new System.Drawing.Font("微软雅黑", 14, FontStyle.Bold, GraphicsUnit.Pixel);
            rt.SelectionFont = moneyFont;
            rt.SelectedText = "¥" + moneyVal + "\r\n";


            // Second line in dark grey: the label followed by ConvertUpperPrice's result. That
            // result is empty when the value cannot be parsed.
            rt.SelectionColor = System.Drawing.Color.FromArgb(51, 51, 51);
            rt.SelectionFont = moneyFont;
            rt.SelectedText = "大写：" + ConvertUpperPrice(moneyVal);

            // Reads Rtf only after both inserts and before Dispose, because the RTF text is the
            // only thing the cell keeps. Fonts and colors travel inside that string, so the box
            // and the font can be released right after.
            SourceGrid.Cells.RichTextBox cell = CreateRichTextBox(rt.Rtf);
            rt.Dispose();
            moneyFont.Dispose();
            // Every cell written by this class is set to EditableMode.None, which makes the grids
            // display-only.
            cell.Editor.EditableMode = EditableMode.None;
            cell.View.WordWrap = true;

            return cell;
        }

        /// <summary>
        /// 创建RichText格子
        /// </summary>
        /// <param name="rtf">富文本</param>
        /// <returns>富文本格子</returns>
        private static SourceGrid.Cells.RichTextBox CreateRichTextBox(string rtf)
        {
            // Wraps the RTF string in DevAge's RichText value type, which the SourceGrid rich-text
            // cell takes as its value.
            DevAge.Windows.Forms.RichText text = new DevAge.Windows.Forms.RichText(rtf);
            return new SourceGrid.Cells.RichTextBox(text);
        }

        /// <summary>
        /// 创建富文本格子单元格视图
        /// </summary>
        /// <param name="backColor">背景色</param>
        /// <returns>富文本值单元格视图</returns>
        private static SourceGrid.Cells.Views.RichTextBox CreateRichTextBoxViewNoBorder(System.Drawing.Color backColor)
        {
            return CreateRichTextBoxView(new RectangleBorder(), backColor);
        }

        /// <summary>
        /// 创建富文本格子单元格视图
        /// </summary>
        /// <param name="border">边框</param>
        /// <param name="backColor">背景色</param>
        /// <returns>富文本值单元格视图</returns>
        private static SourceGrid.Cells.Views.RichTextBox CreateRichTextBoxView(DevAge.Drawing.IBorder border,
                                                                            System.Drawing.Color backColor)
        {
            // View for rich-text cells. It has its own 15-pixel regular font, but the summary
            // grids later overwrite it through SetFont.
            SourceGrid.Cells.Views.RichTextBox view = new SourceGrid.Cells.Views.RichTextBox();
            view.BackColor = backColor;
            view.Border = border;
            // Creates a new Font on each call and never disposes it here. The view holds it for as
            // long as the cell exists.
            view.Font = new System.Drawing.Font("微软雅黑", 15, FontStyle.Regular, GraphicsUnit.Pixel);
            view.Padding = new DevAge.Drawing.Padding(5f, 5f, 0f, 0f);
            view.WordWrap = true;
            return view;
        }
        #endregion

        #region 得到单元格的颜色和边框
        /// <summary>
        /// 得到单元格的颜色
        /// </summary>
        /// <param name="rowIndex">行号</param>
        /// <returns>单元格颜色</returns>
        private static Color GetCellColor(int rowIndex)
        {
            // Alternates background by row index. Odd rows are light grey and even rows white, so
            // row 3 gets (245,245,245) and row 4 white. Most callers pass 0, which always gives
            // white; only the two single-supplier grids pass the real row and get striping.
            if (rowIndex % 2 == 1)
            {
                return Color.FromArgb(245, 245, 245);
            }

            return Color.White;
        }

        #endregion

        #region 开标状态(Model)转化为文本

        /// <summary>
        /// 开标状态(Model)转化为文本
        /// </summary>
        /// <param name="supplier">投标人</param>
        /// <returns>开标状态中文文本</returns>
        private static string GetBidOpeningStr(Model.Supplier supplier)
        {
            //是否废标
            if (supplier.WasteBidStatus == "01")
            {
                // The waste-bid flag is checked first, so a supplier marked "01" there is shown as
                // abandoned even if its opening status is also "01".
                return TenderAbandoned;
            }
            else if (supplier.BidOpeningStatus == "01") //投标人是否开标
            {
                // Reached only when the waste-bid flag is not "01". Opening status "01" maps to
                // the opened text.
                return TenderOpenSucceed;
            }
            else if (supplier.BidOpeningStatus == "02") //投标人未开标
            {
                // Opening status "02" maps to the open-failed text.
                return TenderOpenFailed;
            }


            // Any other opening status, including null or an unlisted code, maps to the unopened
            // text. The method therefore always returns one of the four constants.
            return TenderUnOpen;
        }
        #endregion

        #region 资格预审开标总报价数据
        /// <summary>
        /// 显示资格预审开标总报价数据 
        /// </summary>
        /// <param name="bor">开标结果数据</param>
        /// <param name="grid">表格样式</param>
        public static void CreatePrequalificationBidOpenningResultTotalGrid(Model.BidOpeningResult bor, SourceGrid.Grid grid)
        {
            // Builds border styles locally on each call. Four RectangleBorder variants are made
            // from one coloured 1-pixel line and one zero-width line, and cells choose a variant
            // by their position.
            Color borderColor = System.Drawing.Color.FromArgb(241, 241, 241);            //边框的颜色
            float borderWidth = 1.0f;                                                     //边框的宽度为1px
            BorderLine border_0 = new BorderLine { Width = 0f };
            BorderLine borderLine = new BorderLine { Color = borderColor, Width = borderWidth };
            RectangleBorder cellBorder = new RectangleBorder(borderLine, borderLine);
            RectangleBorder rectangleBorder = new RectangleBorder(borderLine, borderLine, border_0, borderLine);         //对表格分隔线改动：无上边框
            RectangleBorder cellSClBorder = new RectangleBorder(border_0, borderLine, borderLine, borderLine);           //对表格分隔线改动：无左边框
            RectangleBorder rectangleBorder1 = new RectangleBorder(borderLine, borderLine, borderLine, borderLine);      //对表格分隔线改动：带上下左右边框

            #region 表格初始化
            // Rows stretch to fill the grid height while it is being filled. This is switched off
            // again at the end, so later resizing does not stretch rows.
            grid.AutoStretchRowsToFitHeight = true;     //是否拉伸以适应表格的高度
            grid.ClipboardMode = SourceGrid.ClipboardMode.None;
            grid.OptimizeMode = CellOptimizeMode.ForRows;
            grid.EnableSort = false;
            grid.BackColor = System.Drawing.Color.White;
            grid.AutoSize = false;

            // Clears the rows before Redim so cells from a previous fill of the same grid do not
            // remain.
            grid.Rows.Clear();
            #endregion



            #region 创建表格

            int totalGridNofColumns = 5;
            // One header row plus one row per supplier. For example, 3 suppliers give 4 rows; an
            // empty SupplierList leaves only the header row.
            int totalGridNofRows = bor.SupplierList.Count + 1;

            #region 创建表格

            grid.Redim(totalGridNofRows, totalGridNofColumns);        //创建表格
            #endregion

            #region 设置表格的格式
            // The first four columns have fixed widths, 80 + 200 + 200 + 200 = 680 pixels in
            // total.
            grid.Columns[0].Width = 80;
            grid.Columns[1].Width = 200;
            grid.Columns[2].Width = 200;
            grid.Columns[3].Width = 200;
            // The remarks column takes whatever width is left. With grid.Width at 1000 it gets
            // 1000 − 680 = 320.
            grid.Columns[4].Width = grid.Width - grid.Columns[0].Width - grid.Columns[2].Width - grid.Columns[3].Width - grid.Columns[1].Width;

            #endregion



            #region 将数据录到列头

            grid[0, 0] = new SourceGrid.Cells.ColumnHeader("状态");                         //将开标结果汇总信息写入表格
            // The top-left header uses the border with all four sides. The other headers use the
            // variant with the zero-width line in the third position.
            grid[0, 0].View = CreateCellView(rectangleBorder1, GetCellColor(0), ContentAlignment.MiddleCenter);

            grid[0, 1] = new SourceGrid.Cells.ColumnHeader("投标人");                       //将开标结果汇总信息写入表格
            grid[0, 1].View = CreateCellView(rectangleBorder, GetCellColor(0), ContentAlignment.MiddleCenter);

            grid[0, 2] = new SourceGrid.Cells.ColumnHeader("标书解密时间");                     //将开标结果汇总信息写入表格
            grid[0, 2].View = CreateCellView(rectangleBorder, GetCellColor(0), ContentAlignment.MiddleCenter);

            grid[0, 3] = new SourceGrid.Cells.ColumnHeader("确认开标结果时间");                 //将开标结果汇总信息写入表格
            grid[0, 3].View = CreateCellView(rectangleBorder, GetCellColor(0), ContentAlignment.MiddleCenter);

            grid[0, 4] = new SourceGrid.Cells.ColumnHeader("备注");                         //将开标结果汇总信息写入表格
            grid[0, 4].View = CreateCellView(rectangleBorder, GetCellColor(0), ContentAlignment.MiddleCenter);
            #endregion

            #region 将列的信息写入表格
            // Data starts at row 1 because row 0 holds the headers. The counter advances once per
            // supplier at the end of the loop.
            int gridRow = 1;                 //表格的行号

            int gridCol = 0;                 //表格的列


            foreach (var supplier in bor.SupplierList)
            {
                gridCol = 0;
                #region 投标人状态信息
                string BiddingStatus = GetBidOpeningStr(supplier);           //状态
                // The status cell has empty text. The status is shown only through the image
                // chosen below.
                grid[gridRow, gridCol] = new SourceGrid.Cells.Cell("", typeof(string));                         //将开标结果汇总信息写入表格
                grid[gridRow, gridCol].Editor.EditableMode = EditableMode.None;
                grid[gridRow, gridCol].View = CreateCellView(cellSClBorder, GetCellColor(0), ContentAlignment.MiddleCenter);

                // GetBidOpeningStr returns exactly one of the four constants, so exactly one of
                // these four checks assigns an image.
                if (BiddingStatus == TenderAbandoned)
                {
                    grid[gridRow, gridCol].Image = Properties.Resources.tenderAbandoned;       //设置表格的背景图片
                }
                if (BiddingStatus == TenderOpenSucceed)
                {
                    grid[gridRow, gridCol].Image = Properties.Resources.tenderOpenSucceed;       //设置表格的背景图片
                }
                if (BiddingStatus == TenderOpenFailed)
                {
                    grid[gridRow, gridCol].Image = Properties.Resources.tenderOpenFailed;       //设置表格的背景图片
                }
                if (BiddingStatus == TenderUnOpen)
                {
                    grid[gridRow, gridCol].Image = Properties.Resources.tenderUnOpen;
                }

                gridCol++;
                #endregion

                #region 投标单位名称
                // Supplier name, decryption time, confirmation time and reason are written as
                // plain strings. Each is in its own column with the same border style.
                grid[gridRow, gridCol] = new SourceGrid.Cells.Cell(supplier.SupplierName, typeof(string));                         //将开标结果汇总信息写入表格
                grid[gridRow, gridCol].Editor.EditableMode = EditableMode.None;
                grid[gridRow, gridCol].View = CreateCellView(cellBorder, GetCellColor(0), ContentAlignment.MiddleLeft);

                gridCol++;
                #endregion

                #region 投标人标书解密时间
                grid[gridRow, gridCol] = new SourceGrid.Cells.Cell(supplier.BidOpeningTime, typeof(string));                         //将开标结果汇总信息写入表格
                grid[gridRow, gridCol].Editor.EditableMode = EditableMode.None;
                grid[gridRow, gridCol].View = CreateCellView(cellBorder, GetCellColor(0), ContentAlignment.MiddleCenter);
                gridCol++;
                #endregion

                #region 投标人确认开标结果时间
                grid[gridRow, gridCol] = new SourceGrid.Cells.Cell(supplier.ConfirmBidOpeningResultTime, typeof(string));                         //将开标结果汇总信息写入表格
                grid[gridRow, gridCol].Editor.EditableMode = EditableMode.None;
                grid[gridRow, gridCol].View = CreateCellView(cellBorder, GetCellColor(0), ContentAlignment.MiddleCenter);
                gridCol++;
                #endregion

                #region 备注
                // The remarks column shows the supplier's WasteBidReason.
                grid[gridRow, gridCol] = new SourceGrid.Cells.Cell(supplier.WasteBidReason, typeof(string));                         //将开标结果汇总信息写入表格
                grid[gridRow, gridCol].Editor.EditableMode = EditableMode.None;
                grid[gridRow, gridCol].View = CreateCellView(cellBorder, GetCellColor(0), ContentAlignment.MiddleLeft);

                gridRow++;
                #endregion
            }
            #endregion
            #endregion

            #region 设置最小高度

            // Only raises rows shorter than 55 pixels. Rows already made taller by stretching keep
            // their height.
            int minHeight = _defRowHeight;
            for (int i = 0; i < grid.RowsCount; i++)
            {
                GridRow row = grid.Rows[i];
                if (row.Height < minHeight) row.Height = minHeight;
            }
            #endregion

            // Stores the width the columns were laid out for. AdjustColWidth measures later growth
            // against this value.
            _prevGridWidth = grid.Width;
            grid.AutoStretchRowsToFitHeight = false;

            // Runs last so the 14-pixel font replaces the font on every view created above,
            // including the rich-text views. A new Font is created on each call.
            SetFont(new System.Drawing.Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel), grid);     //全局设置字体
        }
        #endregion


        #region 将开标总结果填写到SourceGrid
        /// <summary>
        ///  将开标总结果填写到SourceGrid
        /// </summary>
        /// <param name="bor">开标结果数据</param>
        /// <param name="grid">表格样式</param>
        public static void CreateBidOpenningResultTotalGrid(Model.BidOpeningResult bor, SourceGrid.Grid grid)
        {
            Color borderColor = System.Drawing.Color.FromArgb(241, 241, 241);            //边框的颜色
            float borderWidth = 1.0f;                                                     //边框的宽度为1px
            BorderLine border_0 = new BorderLine { Width = 0f };
            BorderLine borderLine = new BorderLine { Color = borderColor, Width = borderWidth };
            RectangleBorder cellBorder = new RectangleBorder(borderLine, borderLine);
            RectangleBorder rectangleBorder = new RectangleBorder(borderLine, borderLine, border_0, borderLine);         //对表格分隔线改动：无上边框
            RectangleBorder cellSClBorder = new RectangleBorder(border_0, borderLine, borderLine, borderLine);           //对表格分隔线改动：无左边框
            RectangleBorder rectangleBorder1 = new RectangleBorder(borderLine, borderLine, borderLine, borderLine);      //对表格分隔线改动：带上下左右边框

            #region 表格初始化
            grid.AutoStretchRowsToFitHeight = true;     //是否拉伸以适应表格的高度
            grid.ClipboardMode = SourceGrid.ClipboardMode.None;
            grid.OptimizeMode = CellOptimizeMode.ForRows;
            grid.EnableSort = false;
            grid.BackColor = System.Drawing.Color.White;
            grid.AutoSize = false;

            grid.Rows.Clear();
            #endregion



            #region 创建表格

            // Two layouts are possible. If the model reports repeated item names with several
            // prices, each bid item gets its own row and the model's item titles become the
            // columns. Otherwise each price entry gets a row with a name column and a value
            // column.
            int totalGridNofRows, totalGridNofColumns;
            //检查是否报价项有重名项且报价有多个，需要占用多个行
            if (bor.HasMultiSamePriceItems())
            {
                // The column titles for the multi-item layout come from the model. The number of
                // columns equals the number of titles, plus one when there is a sequence column.
                var bodyTitle = bor.GetItemTitleNames();
                // One row for each bid price entry across all suppliers, plus the header row.
                totalGridNofRows = bor.GetAllSupplierBidPriceInfoCount() + 1;
                // A supplier with no bid price info still takes one row.
                totalGridNofRows += bor.SupplierList.FindAll(s => s.BidPriceList.BidPriceItems.Count == 0).Count;
                // Redim below uses this count. Every bid row written later must fit within these
                // columns.
                totalGridNofColumns = bodyTitle.Count;
                if (_hasSnCol) // 如果含有序号列
                {
                    totalGridNofColumns++;         
                }
                #region 创建表格

                grid.Redim(totalGridNofRows, totalGridNofColumns);        //创建表格
                #endregion

                #region 设置冻结的行
                // The header row stays fixed while the body scrolls.
                grid.FixedRows = 1;
                #endregion

                #region 设置表格的格式
                // totalWidthNotOccupied adds up the widths of the leading fixed columns (sequence,
                // name, price). The remaining width is computed from it.
                var minWidth = _minColWidth;          // 最小列宽
                var gridColNo = 0;                  // 作为设置列宽的列序号
                var totalWidthNotOccupied = 0 ;     // 列头占据的总宽度
                #region 如果有序号列,设置序号列
                if(_hasSnCol)
                {
                    grid[0, 0] = new SourceGrid.Cells.ColumnHeader("序号");                         //将开标结果汇总信息写入表格
                    grid[0, 0].View = CreateCellView(rectangleBorder1, GetCellColor(0), ContentAlignment.MiddleCenter);
                    grid.Columns[0].Width = 50;
                    grid.Columns[0].MinimalWidth = minWidth;
                    totalWidthNotOccupied += grid.Columns[0].Width;
                    gridColNo ++;
                }
                #endregion

                #region 设置投标人
                // The name column index is kept so leftover width can be added to it in the else
                // branch below.
                var supplierNameColNo = gridColNo ;     // 投标人名称的列号
                grid.Columns[gridColNo].Width = DefSupplierNameColWidth;
                totalWidthNotOccupied += DefSupplierNameColWidth;
                // 设置下一列的列序号
                gridColNo++;

                #endregion

                #region 设置报价
                // 默认设置报价的列号
                int priceColNo = 0 ;

                // 如果报价存在，设置报价的列序号为当前序号，并向下递增
                int priceColWidth = 0 ;                 // 报价列的默认宽度
                // Stays -1 when there is no price column. It is only read inside the HasPrice
                // branch, where it has been set.
                int priceColNoForGrid = -1;
                if( bor.HasPrice() )
                {
                    priceColNoForGrid = gridColNo;
                    priceColWidth = DefPriceColWidth;
                    grid.Columns[gridColNo].Width = priceColWidth ;
                    totalWidthNotOccupied += priceColWidth;
                    gridColNo ++;
                }
                
                #endregion

                int _colWidth = 70;
                #region 其他报价项显示在剩余列除序号列和投标人列后剩余列均分后的宽度
                // When title columns remain after the fixed ones, they share the remaining width
                // equally, with at least 70 each. For example, with grid.Width 1000, no sequence
                // column, a price column and 5 titles: gridColNo is 2, (1000 − 460) / 3 = 180.
                if(totalGridNofColumns > gridColNo)
                {
                    _colWidth = (grid.Width - totalWidthNotOccupied)/(totalGridNofColumns - gridColNo);
                    if(_colWidth < 70)
                    {
                        _colWidth = 70;
                    }
                }
                else
                {
                    // 剩余宽度计算，右键菜单会占用列的空间，有的时候会出现右侧会有空列，平均分配余出宽度
                    int cellRemainWidth = 0 ;
                    // 是否有报价，当有报价时，默认是总显示列数减1，没有报价总显示列数等于总显示列数
                    if(bor.HasPrice())
                    {
                        // When the fixed columns are all there is, the leftover is split between
                        // the name and price columns. For example, (1000 − 460) / 2 = 270 each
                        // gives the name column 430 and the price column 570; integer division
                        // drops an odd pixel.
                        cellRemainWidth = (grid.Width - totalWidthNotOccupied)/2;
                        grid.Columns[supplierNameColNo].Width += cellRemainWidth;
                        priceColWidth += cellRemainWidth;
                        grid.Columns[priceColNoForGrid].Width = priceColWidth ;
                    }
                    else
                    {
                        // With no price column, the whole leftover goes to the name column.
                        cellRemainWidth = grid.Width - totalWidthNotOccupied ;
                        grid.Columns[supplierNameColNo].Width += cellRemainWidth;
                    }
                }
                #endregion

                // Titles are written starting after the sequence column when there is one.
                int bodyBeginCol = 0 ;      // 报价开始的列号
                if(_hasSnCol)
                {
                    bodyBeginCol = 1;
                }
                
                #region 从报价项开始设置列头
                
                for(int i = 0 ; i < bodyTitle.Count ; i++)
                {
                    grid[0, bodyBeginCol + i] = new SourceGrid.Cells.ColumnHeader(bodyTitle[i]);                         //将开标结果汇总信息写入表格
                    // The first title header gets the border with all four sides and the others
                    // get the variant without the top line. This matches the prequalification
                    // grid's header styling.
                    if(i == 0 )
                    {
                        grid[0, i].View = CreateCellView(rectangleBorder1, GetCellColor(0), ContentAlignment.MiddleCenter);
                    }
                    else
                    {
                        grid[0, i].View = CreateCellView(rectangleBorder, GetCellColor(0), ContentAlignment.MiddleCenter);
                    }
                    // 其他报价项的宽度为需要报价项列数均分后的宽度
                    if(! ((bodyBeginCol + i) < gridColNo))
                    {
                        grid.Columns[bodyBeginCol + i].Width = _colWidth;
                    }
                    // 状态列设置固定宽度
                    if( bodyTitle[i] == "状态")
                    {
                        grid.Columns[bodyBeginCol + i].Width = 80;
                    }
                    // Every title column has a minimal width of 50.
                    grid.Columns[bodyBeginCol + i].MinimalWidth = _minColWidth;
                }
                #endregion

                // gridRow advances once per bid item. supplierNo advances once per supplier and is
                // the number shown in the sequence column.
                int gridRow = 1;           //表格的行号
                int supplierNo = 1 ;           // 投标人序号
                foreach(var supplier in bor.SupplierList)
                {

                    // The column resets for each supplier, because each supplier starts a new
                    // block of rows.
                    int gridCol = 0;           //表格的列
                    // 如果有序号列
                    if(_hasSnCol)
                    {
                        grid[gridRow, gridCol] = new SourceGrid.Cells.Cell(supplierNo.ToString(), typeof(string));         //将开标结果汇总信息写入表格
                        grid[gridRow, gridCol].Editor.EditableMode = EditableMode.None;
                        // The span equals BidPriceItems.Count, which is the number of rows this
                        // supplier writes below, one per bid item, and at least one.
                        grid[gridRow, gridCol].RowSpan = Math.Max(1, supplier.BidPriceList.BidPriceItems.Count);
                        grid[gridRow, gridCol].View = CreateCellView(cellSClBorder, GetCellColor(0), ContentAlignment.MiddleCenter);
                        gridCol++;                       // 列序号增加
                    }


                    #region 投标人状态插入表格
                    string BiddingStatus = GetBidOpeningStr(supplier);           //状态
                    // The status cell has no RowSpan. The image sits only in the supplier's first
                    // row, and the rows below it are left without a cell in that column.
                    grid[gridRow, gridCol] = new SourceGrid.Cells.Cell("", typeof(string));                         //将开标结果汇总信息写入表格
                    grid[gridRow, gridCol].Editor.EditableMode = EditableMode.None;
                    // gridCol is 0 only when there is no sequence column. The cell in the first
                    // column uses the border variant with the zero-width line first.
                    if (gridCol == 0)
                    {
                        grid[gridRow, gridCol].View = CreateCellView(cellSClBorder, GetCellColor(0), ContentAlignment.MiddleCenter);
                    }
                    else
                    {
                        grid[gridRow, gridCol].View = CreateCellView(cellBorder, GetCellColor(0), ContentAlignment.MiddleCenter);
                    }

                    if (BiddingStatus == TenderAbandoned)
                    {
                        grid[gridRow, gridCol].Image = Properties.Resources.tenderAbandoned;       //设置表格的背景图片
                    }
                    if (BiddingStatus == TenderOpenSucceed)
                    {
                        grid[gridRow, gridCol].Image = Properties.Resources.tenderOpenSucceed;       //设置表格的背景图片
                    }
                    if (BiddingStatus == TenderOpenFailed)
                    {
                        grid[gridRow, gridCol].Image = Properties.Resources.tenderOpenFailed;       //设置表格的背景图片
                    }
                    if (BiddingStatus == TenderUnOpen)
                    {
                        grid[gridRow, gridCol].Image = Properties.Resources.tenderUnOpen;
                    }
                    gridCol++;
                    #endregion

                    #region 投标单位名称插入表格
                    grid[gridRow, gridCol] = new SourceGrid.Cells.Cell(( _hasSnCol ? supplier.SupplierName : supplier.SupplierName), typeof(string));                         //将开标结果汇总信息写入表格
                    grid[gridRow, gridCol].Editor.EditableMode = EditableMode.None;
                    // The name spans one row per bid item, with a minimum of one. This matches the
                    // rows written below, or the single row reserved for a supplier with no items.
                    grid[gridRow, gridCol].RowSpan = Math.Max(1, supplier.BidPriceList.BidPriceItems.Count);
                    if ( gridCol == 0)
                    {
                        grid[gridRow, gridCol].View = CreateCellView(cellSClBorder, GetCellColor(0), ContentAlignment.MiddleLeft);
                    }
                    else
                    {
                        grid[gridRow, gridCol].View = CreateCellView(cellBorder, GetCellColor(0), ContentAlignment.MiddleLeft);
                    }
                    gridCol++;


                    #endregion
                    
                    // Incremented once per supplier, after the name cell and before its price
                    // rows.
                    supplierNo++;               // 不管本人序号列是否增加，全局的投标人序号都需要增加
                    #region 投标人报价数据
                    // Each bid item row starts writing at the column right after the name.
                    int priceBeginCol = gridCol;      // 报价开始的列号：投标人名称之后的列
                    // 开始写入报价数据
                    foreach(var bid in supplier.BidPriceList.BidPriceItems)
                    {
                        // Reset for each bid item, so every item row starts at the same column.
                        gridCol = priceBeginCol;           // 初始列为报价起始列
                        // 名称单元格，如果 名称不为空，写入表格
                        if(!string.IsNullOrEmpty(bid.PriceItem.Name))
                        {
                            #region 写入报价项的名称和值
                            // Only an item with a non-empty name puts its own value in the first
                            // price column; an unnamed item starts its sub-prices there instead.
                            // Unit is checked for null before IsCNYByUnit is called.
                            if ((bid.PriceItem.Unit != null) &&
                                bid.PriceItem.IsCNYByUnit())
                            {
                                // A CNY value becomes a two-line rich-text cell with the figure
                                // and its uppercase form.
                                grid[gridRow, gridCol] = CreateMoneyCell(bid.PriceItem.Value);
                                grid[gridRow, gridCol].Editor.EditableMode = EditableMode.None;
                                if(gridCol == 0)
                                {
                                    grid[gridRow, gridCol].View = CreateRichTextBoxView(cellSClBorder,
                                                                                    GetCellColor(0));
                                }
                                else
                                {
                                    grid[gridRow, gridCol].View = CreateRichTextBoxView(cellBorder,
                                                                                    GetCellColor(0));
                                }
                            }
                            else //不为报价项后面带单位为人民币
                            {
                                // Values in any other unit are shown as plain text.
                                grid[gridRow, gridCol] = new SourceGrid.Cells.Cell(bid.PriceItem.Value, typeof(string));
                                grid[gridRow, gridCol].Editor.EditableMode = EditableMode.None;
                                if(gridCol == 0)
                                {
                                    grid[gridRow, gridCol].View = CreateCellView(cellSClBorder,
                                                                        GetCellColor(0), ContentAlignment.MiddleLeft);
                                }
                                else
                                {
                                    grid[gridRow, gridCol].View = CreateCellView(cellBorder,
                                                                        GetCellColor(0), ContentAlignment.MiddleLeft);
                                }
                            }

                            
                            gridCol++;
                            #endregion
                        }
                        // 写报价内容
                        foreach( var price in bid.PriceItems)
                        {
                            // Each sub-price goes in the next column of the same row. A row
                            // therefore uses one column for the named value, if present, plus one
                            // per sub-price.
                            grid[gridRow, gridCol] = new SourceGrid.Cells.Cell(price.Value, typeof(string));
                            grid[gridRow, gridCol].Editor.EditableMode = EditableMode.None;
                            if(gridCol == 0)
                            {
                                grid[gridRow, gridCol].View = CreateCellView(cellSClBorder, GetCellColor(0), ContentAlignment.MiddleLeft);
                            }
                            else
                            {
                                // Both branches use the same border variant here.
                                grid[gridRow, gridCol].View = CreateCellView(cellSClBorder, GetCellColor(0), ContentAlignment.MiddleLeft);
                            }
                            
                            gridCol ++ ;
                        }
                        // Moves to the next row once per bid item, whether or not the item had a
                        // name.
                        gridRow++;
                    }
                    if (supplier.BidPriceList.BidPriceItems.Count == 0)
                    {
                        // Skips the single row reserved for a supplier without items, so the next
                        // supplier starts below it.
                        gridRow++;
                    }
                    #endregion
                }

                #endregion
            }
            else
            {
                // Row count is the header plus the model's total of price entries across all
                // suppliers. Each supplier's share must equal its GetPriceItemCount, because that
                // same count sets the RowSpan values below.
                int totalPriceIttemOfAll = bor.GetAllSupplierPriceItemCount() + 1;
                // Four columns: status, supplier, item name and value, plus one more when there is
                // a sequence column.
                int tatalColOfAll = 4;
                if(_hasSnCol)
                {
                    tatalColOfAll++;
                }
                #region 创建表格
                grid.Redim(totalPriceIttemOfAll, tatalColOfAll);        //创建表格
                #endregion

                #region 设置冻结的行
                grid.FixedRows = 1;

                #endregion
                #region 设置表格的格式
                var minWidth = _minColWidth;          // 最小列宽
                
                var gridColNo = 0;                  // 作为设置列宽的列序号
                int totalWidth = 0 ;                // 总显示列的宽度 
                if(_hasSnCol)
                {
                    grid[0, gridColNo] = new SourceGrid.Cells.ColumnHeader("序号");                         //将开标结果汇总信息写入表格
                    grid[0, gridColNo].View = CreateCellView(rectangleBorder1, GetCellColor(0), ContentAlignment.MiddleCenter);
                    // The sequence column is the minimal width, 50 pixels.
                    grid.Columns[gridColNo].Width = minWidth;     
                    grid.Columns[0].MinimalWidth = minWidth;           
                    totalWidth += grid.Columns[0].Width;
                    gridColNo++;
                }

                grid[0, gridColNo] = new SourceGrid.Cells.ColumnHeader("状态");                         //将开标结果汇总信息写入表格
                // The status column is a fixed 80 pixels, the same as in the prequalification
                // grid.
                grid.Columns[gridColNo].Width = 80;
                grid.Columns[gridColNo].MinimalWidth = minWidth;           
                if(gridColNo == 0)
                {
                    grid[0, gridColNo].View = CreateCellView(rectangleBorder1, GetCellColor(0), ContentAlignment.MiddleCenter);
                }
                else
                {
                    grid[0, gridColNo].View = CreateCellView(rectangleBorder, GetCellColor(0), ContentAlignment.MiddleCenter);
                }
                totalWidth += grid.Columns[gridColNo].Width ;
                gridColNo++;

                grid[0, gridColNo] = new SourceGrid.Cells.ColumnHeader("投标人");                         //将开标结果汇总信息写入表格
                // The supplier column starts at the standard name width. Unlike the multi-item
                // layout, this layout adds no leftover width to it.
                grid.Columns[gridColNo].Width = DefSupplierNameColWidth;
                grid.Columns[gridColNo].MinimalWidth = minWidth;           
                if(gridColNo == 0)
                {
                    grid[0, gridColNo].View = CreateCellView(rectangleBorder1, GetCellColor(0), ContentAlignment.MiddleCenter);
                }
                else
                {
                    grid[0, gridColNo].View = CreateCellView(rectangleBorder, GetCellColor(0), ContentAlignment.MiddleCenter);
                }
                totalWidth += DefSupplierNameColWidth ;
                gridColNo++;

                // 剩余列均分后的宽度，扣除序号和投标人列之后的剩余平均后的宽度
                int _colWidth = (grid.Width - totalWidth)/(tatalColOfAll-gridColNo);
                // With grid.Width 1000 and no sequence column, totalWidth is 240, and the two
                // remaining columns get (1000 - 240) / 2 = 380 each. Anything under 70 is raised
                // to 70.
                if(_colWidth < 70)
                {
                    _colWidth = 70;
                }

                // The item-name column and value column follow directly after the supplier column.
                var cellNameBodyCol = gridColNo ;     // 以名称开始的单元格列号
                var cellValueBodyCol = gridColNo + 1 ;     // 以值开始的单元格列号

                grid[0, cellNameBodyCol] = new SourceGrid.Cells.ColumnHeader("报价项");                        //将开标结果汇总信息写入表格
                // Both body columns get the equal-share width computed above.
                grid.Columns[cellNameBodyCol].Width = _colWidth;
                grid.Columns[cellNameBodyCol].MinimalWidth = minWidth;           
                grid[0, cellNameBodyCol].View = CreateCellView(rectangleBorder, GetCellColor(0), ContentAlignment.MiddleCenter);

                grid[0, cellValueBodyCol] = new SourceGrid.Cells.ColumnHeader("值");                         //将开标结果汇总信息写入表格
                grid.Columns[cellValueBodyCol].Width = _colWidth;
                grid.Columns[cellValueBodyCol].MinimalWidth = minWidth;           
                grid[0, cellValueBodyCol].View = CreateCellView(rectangleBorder, GetCellColor(0), ContentAlignment.MiddleCenter);


                #endregion

                #region 将列的信息写入表格
                // gridRow starts below the header. gridCol starts at 1 and is used here only as
                // the supplier counter shown in the sequence column; it advances once per
                // supplier.
                int gridRow = 1;           //表格的行号
                int gridCol = 1;           //表格的列

                foreach(var supplier in  bor.SupplierList )
                {
                    // The cell column resets for each supplier, to the sequence column or to the
                    // status column.
                    var supplierBodyCol = 0 ;
                    #region 序号列 
                    if(_hasSnCol)
                    {
                        grid[gridRow,supplierBodyCol] = new SourceGrid.Cells.Cell(gridCol.ToString(), typeof(string));                         //将开标结果汇总信息写入表格
                        grid[gridRow, supplierBodyCol].Editor.EditableMode = EditableMode.None;
                        // The sequence number spans all of the supplier's price rows.
                        grid[gridRow, supplierBodyCol].RowSpan = supplier.GetPriceItemCount() ;
                        grid[gridRow, supplierBodyCol].View = CreateCellView(cellSClBorder, GetCellColor(0), ContentAlignment.MiddleCenter);
                        supplierBodyCol++;
                    }
                    #endregion
                    #region 投标人状态插入表格
                    string BiddingStatus = GetBidOpeningStr(supplier);           //状态
                    // The status cell has no RowSpan, so its image appears only beside the
                    // supplier's first price row.
                    grid[gridRow, supplierBodyCol] = new SourceGrid.Cells.Cell("", typeof(string));                         //将开标结果汇总信息写入表格
                    grid[gridRow, supplierBodyCol].Editor.EditableMode = EditableMode.None;
                    if (supplierBodyCol == 0)
                    {
                        grid[gridRow, supplierBodyCol].View = CreateCellView(cellSClBorder, GetCellColor(0), ContentAlignment.MiddleCenter);
                    }
                    else
                    {
                        grid[gridRow, supplierBodyCol].View = CreateCellView(cellBorder, GetCellColor(0), ContentAlignment.MiddleCenter);
                    }

                    if (BiddingStatus == TenderAbandoned)
                    {
                        grid[gridRow, supplierBodyCol].Image = Properties.Resources.tenderAbandoned;       //设置表格的背景图片
                    }
                    if (BiddingStatus == TenderOpenSucceed)
                    {
                        grid[gridRow, supplierBodyCol].Image = Properties.Resources.tenderOpenSucceed;       //设置表格的背景图片
                    }
                    if (BiddingStatus == TenderOpenFailed)
                    {
                        grid[gridRow, supplierBodyCol].Image = Properties.Resources.tenderOpenFailed;       //设置表格的背景图片
                    }
                    if (BiddingStatus == TenderUnOpen)
                    {
                        grid[gridRow, supplierBodyCol].Image = Properties.Resources.tenderUnOpen;
                    }
                    supplierBodyCol++;
                    #endregion

                    #region 投标单位名称插入表格
                    grid[gridRow, supplierBodyCol] = new SourceGrid.Cells.Cell(( _hasSnCol ? supplier.SupplierName : supplier.SupplierName), typeof(string));                         //将开标结果汇总信息写入表格
                    grid[gridRow, supplierBodyCol].Editor.EditableMode = EditableMode.None;
                    // The name spans GetPriceItemCount rows. It must agree with the rows written
                    // below, or the span overlaps the next supplier or leaves a gap.
                    grid[gridRow, supplierBodyCol].RowSpan = supplier.GetPriceItemCount() ;
                    if ( supplierBodyCol == 0)
                    {
                        grid[gridRow, supplierBodyCol].View = CreateCellView(cellSClBorder, GetCellColor(0), ContentAlignment.MiddleLeft);
                    }
                    else
                    {
                        grid[gridRow, supplierBodyCol].View = CreateCellView(cellBorder, GetCellColor(0), ContentAlignment.MiddleLeft);
                    }
                    gridCol ++;     // 投标人及序号列增加同一个bid
                    #endregion

                    // For each bid item, a named item writes one row with its own value. Each
                    // sub-price then writes one more row, with the label right-aligned before the
                    // colon and the value left-aligned.
                    foreach( var bodyItem in supplier.BidPriceList.BidPriceItems )
                    {
                        // 由于操作单元格列时需要考虑序号列，需要变量在外面过渡一下
                        supplierBodyCol = gridColNo ;
                        #region 报价项名称和报价项值
                        // 写入计价项名称带冒号
                        if(!string.IsNullOrEmpty(bodyItem.PriceItem.Name))
                        {
                            #region 写入报价项的名称和值
                            // The item name is written with a trailing colon.
                            grid[gridRow, supplierBodyCol] = new SourceGrid.Cells.Cell(bodyItem.PriceItem.Name + ":", typeof(string));
                            grid[gridRow, supplierBodyCol].Editor.EditableMode = EditableMode.None;
                            if (supplierBodyCol == 0)
                            {
                                grid[gridRow, supplierBodyCol].View = CreateCellView(cellSClBorder,
                                                                            GetCellColor(0), ContentAlignment.MiddleRight);
                            }
                            else
                            {
                                grid[gridRow, supplierBodyCol].View = CreateCellView(cellBorder,
                                                                            GetCellColor(0), ContentAlignment.MiddleRight);
                            }
                            supplierBodyCol ++;

                            // A CNY-unit value becomes the two-line money cell. Its view is built
                            // with the default border instead of the coloured lines used by the
                            // other cells.
                            if ((bodyItem.PriceItem.Unit != null) &&
                                bodyItem.PriceItem.IsCNYByUnit())
                            {
                                //写入报价金额带人民币的单元格
                                grid[gridRow, supplierBodyCol] = CreateMoneyCell(bodyItem.PriceItem.Value);
                                grid[gridRow, supplierBodyCol].Editor.EditableMode = EditableMode.None;
                                grid[gridRow, supplierBodyCol].View = CreateRichTextBoxViewNoBorder(GetCellColor(0));
                            }
                            else
                            {
                                grid[gridRow, supplierBodyCol] = new SourceGrid.Cells.Cell(bodyItem.PriceItem.Value, typeof(string));
                                grid[gridRow, supplierBodyCol].Editor.EditableMode = EditableMode.None;
                                if (supplierBodyCol == 0)
                                {
                                    grid[gridRow, supplierBodyCol].View = CreateCellView(cellSClBorder,
                                                                        GetCellColor(0), ContentAlignment.MiddleLeft);
                                }
                                else
                                {
                                    grid[gridRow, supplierBodyCol].View = CreateCellView(cellBorder,
                                                                        GetCellColor(0), ContentAlignment.MiddleLeft);
                                }
                            }
                            

                            // Moves down only after a named item's row. Unnamed items write no row
                            // of their own, and their sub-prices start on the current row.
                            gridRow++;      // 存在一行基本信息的情况下行需要累加
                            #endregion
                        }
                        foreach( var item in bodyItem.PriceItems )
                        {
                            // Each sub-price row starts again at the item-name column.
                            supplierBodyCol = gridColNo ;
                            #region 名称
                            // The sub-price label goes in the name column, for example "单价:" for
                            // an item named "单价".
                            grid[gridRow, supplierBodyCol] = new SourceGrid.Cells.Cell(item.Name + ":", typeof(string));
                            grid[gridRow, supplierBodyCol].Editor.EditableMode = EditableMode.None;
                            if (supplierBodyCol == 0)
                            {
                                grid[gridRow, supplierBodyCol].View = CreateCellView(cellSClBorder,
                                                                            GetCellColor(0), ContentAlignment.MiddleRight);
                            }
                            else
                            {
                                grid[gridRow, supplierBodyCol].View = CreateCellView(cellBorder,
                                                                            GetCellColor(0), ContentAlignment.MiddleRight);
                            }
                            supplierBodyCol++;
                            #endregion

                            #region 值
                            // The sub-price value goes in the value column as plain text.
                            // Sub-prices never get the money-cell treatment, whatever their unit.
                            grid[gridRow, supplierBodyCol] = new SourceGrid.Cells.Cell(item.Value, typeof(string));
                            grid[gridRow, supplierBodyCol].Editor.EditableMode = EditableMode.None;
                            if (supplierBodyCol == 0)
                            {
                                grid[gridRow, supplierBodyCol].View = CreateCellView(cellSClBorder,
                                                                        GetCellColor(0), ContentAlignment.MiddleLeft);
                            }
                            else
                            {
                                grid[gridRow, supplierBodyCol].View = CreateCellView(cellBorder,
                                                                        GetCellColor(0), ContentAlignment.MiddleLeft);
                            }
                            // One row per sub-price.
                            gridRow++;
                            #endregion
                        }
                        #endregion
                    }
                }

                #endregion
            }
            #endregion

            #region 设置最小高度

            // Same minimum-height pass as in the prequalification grid, and it covers both
            // layouts.
            int minHeight = _defRowHeight;
            for (int i = 0; i < grid.RowsCount; i++)
            {
                GridRow row = grid.Rows[i];
                if (row.Height < minHeight) row.Height = minHeight;
            }
            #endregion

            // Stores the baseline width for AdjustColWidth.
            _prevGridWidth = grid.Width;
            grid.AutoStretchRowsToFitHeight = false;

            // Applies the 14-pixel font to every cell that exists, overriding the 15-pixel font of
            // the rich-text views.
            SetFont(new System.Drawing.Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel), grid);     //全局设置字体
        }
        #endregion

        #region 将开标结果中的某个供应商(Model)写入表格
        /// <summary>
        /// 将开标结果中的某个供应商(Model)写入表格
        /// </summary>
        /// <param name="supplier">投标人数据</param>
        /// <param name="grid">表格样式</param>
        public static void CreateBidOpenningResultSupplierGrid(Model.Supplier supplier, SourceGrid.Grid grid)
        {
            #region 表格样式配置
            
            grid.AutoStretchRowsToFitHeight = true;     //是否拉伸以适应表格的高度
            grid.ClipboardMode = SourceGrid.ClipboardMode.None;
            grid.OptimizeMode = CellOptimizeMode.ForRows;
            grid.EnableSort = false;
            grid.BackColor = System.Drawing.Color.White;
            grid.AutoSize = false;

            grid.Rows.Clear();
            #endregion

            #region 创建表格

            // No header row: the row count is exactly the supplier's GetPriceItemCount. That must
            // equal one row per named item plus one per sub-price, as written below.
            int priceItemRowCount = supplier.GetPriceItemCount() ;
            int OpenningResultGridNofColumns = 2;        //表格的列，列头

            #region 创建表格
            grid.Redim(priceItemRowCount, OpenningResultGridNofColumns);        //创建表格
            #endregion

            #region 设置表格的格式
            // Two equal halves of the grid width. An odd width loses a pixel; for example, 501
            // gives 250 + 250.
            int colwidth = grid.Width / 2;
            grid.Columns[0].Width = colwidth;
            grid.Columns[1].Width = (grid.Width / 2);
            #endregion

            #region 将列的信息写入表格
            // Writing starts at row 0, because this table has no header.
            int gridRow = 0;           //表格的行号
            int gridCol = 0;           //表格的列

            
            foreach( var bid in supplier.BidPriceList.BidPriceItems )
            {
                gridCol = 0;
                // 写入计价项名称带冒号
                if(!string.IsNullOrEmpty(bid.PriceItem.Name))
                {
                    #region 投标人第一个报价项的名称和值
                    grid[gridRow, gridCol] = new SourceGrid.Cells.Cell(bid.PriceItem.Name + ":", typeof(string));
                    grid[gridRow, gridCol].Editor.EditableMode = EditableMode.None;
                    // Labels are right-aligned and values left-aligned. Passing the real row index
                    // gives white and light grey striping, so row 0 is white and row 1 grey.
                    grid[gridRow, gridCol].View = CreateCellViewNoBorder(GetCellColor(gridRow), ContentAlignment.MiddleRight);
                    gridCol ++;
                    // 带人民币的单价单元格
                    if ((bid.PriceItem.Unit != null) &&
                        bid.PriceItem.IsCNYByUnit())
                    {
                        //还有一种情况称为金额，有问题，修改为单位是人民币的写法
                        grid[gridRow, gridCol] = CreateMoneyCell(bid.PriceItem.Value);
                        // The money cell keeps the row's stripe colour through the rich-text view
                        // below.
                        grid[gridRow, gridCol].Editor.EditableMode = EditableMode.None;
                        grid[gridRow, gridCol].View = CreateRichTextBoxViewNoBorder(GetCellColor(gridRow));
                    }
                    else
                    {
                        // Non-CNY values are plain text.
                        grid[gridRow, gridCol] = new SourceGrid.Cells.Cell(bid.PriceItem.Value, typeof(string));
                        grid[gridRow, gridCol].Editor.EditableMode = EditableMode.None;
                        grid[gridRow, gridCol].View = CreateCellViewNoBorder(GetCellColor(gridRow), ContentAlignment.MiddleLeft);
                    }
                    // The named item's own row is finished.
                    gridRow++;
                    #endregion
                }

                #region 计价项名称和报价项值
                // Each sub-price gets its own label and value row after the named row, if any.
                foreach( var item in bid.PriceItems )
                {
                    gridCol = 0;
                    grid[gridRow, gridCol] = new SourceGrid.Cells.Cell(item.Name + ":", typeof(string));
                    grid[gridRow, gridCol].Editor.EditableMode = EditableMode.None;
                    grid[gridRow, gridCol].View = CreateCellViewNoBorder(GetCellColor(gridRow), ContentAlignment.MiddleRight);
                    gridCol++;
                    grid[gridRow, gridCol] = new SourceGrid.Cells.Cell(item.Value, typeof(string));
                    grid[gridRow, gridCol].Editor.EditableMode = EditableMode.None;
                    grid[gridRow, gridCol].View = CreateCellViewNoBorder(GetCellColor(gridRow), ContentAlignment.MiddleLeft);
                    
                    // Advancing here also moves the stripe colour on to the next row.
                    gridRow ++ ;
                }
                #endregion
            }
            #endregion
            #endregion

            #region 设置最小高度

            // Same minimum row height as the summary grids.
            int minHeight = _defRowHeight;
            for (int i = 0; i < grid.RowsCount; i++)
            {
                GridRow row = grid.Rows[i];
                if (row.Height < minHeight) row.Height = minHeight;
            }
            #endregion

            // SetFont is not called here, so cells keep the fonts from their views: the default
            // for plain cells, and 15 pixels or the embedded RTF fonts for money cells.
            _prevGridWidth = grid.Width;
            grid.AutoStretchRowsToFitHeight = false;
        }

        /// <summary>
        /// 填写开标结果数据到SourceGrid 
        /// </summary>
        /// <param name="BidPriceList">开标结果列表数据：投标内容</param>
        /// <param name="grid">表格样式</param>
        public static void CreateBidOpenningResult(BidPriceInfoList BidPriceList, SourceGrid.Grid grid)
        {
            #region 表格样式配置
            
            grid.AutoStretchRowsToFitHeight = true;     //是否拉伸以适应表格的高度
            grid.ClipboardMode = SourceGrid.ClipboardMode.None;
            grid.OptimizeMode = CellOptimizeMode.ForRows;
            grid.EnableSort = false;
            grid.BackColor = System.Drawing.Color.White;
            grid.AutoSize = false;

            grid.Rows.Clear();
            #endregion

            #region 创建表格

            // Same layout as the single-supplier grid, but the rows come from a price list passed
            // in directly. The count from GetPriceItemCount must match the rows written below.
            int priceItemRowCount = BidPriceList.GetPriceItemCount() ;
            int OpenningResultGridNofColumns = 2;        //表格的列，列头

            #region 创建表格
            grid.Redim(priceItemRowCount, OpenningResultGridNofColumns);        //创建表格
            #endregion

            #region 设置表格的格式
            // The two columns split the width equally.
            int colwidth = grid.Width / 2;
            grid.Columns[0].Width = colwidth;
            grid.Columns[1].Width = (grid.Width / 2);
            #endregion

            #region 将列的信息写入表格
            int gridRow = 0;           //表格的行号
            int gridCol = 0;           //表格的列

            
            foreach( var bid in BidPriceList.BidPriceItems )
            {
                gridCol = 0;
                // 存在计价项的名称，作为一个总的计价项
                if(!string.IsNullOrEmpty(bid.PriceItem.Name))
                {
                    #region 投标人第一个报价项的名称和值
                    // The named item's label, with a trailing colon and right-aligned.
                    grid[gridRow, gridCol] = new SourceGrid.Cells.Cell(bid.PriceItem.Name + ":", typeof(string));
                    grid[gridRow, gridCol].Editor.EditableMode = EditableMode.None;
                    grid[gridRow, gridCol].View = CreateCellViewNoBorder(GetCellColor(gridRow), ContentAlignment.MiddleRight);
                    gridCol ++;
                    // 带人民币的单价单元格
                    if ((bid.PriceItem.Unit != null) &&
                        bid.PriceItem.IsCNYByUnit())
                    {
                        //还有一种情况称为金额，有问题，修改为单位是人民币的写法
                        grid[gridRow, gridCol] = CreateMoneyCell(bid.PriceItem.Value);
                        grid[gridRow, gridCol].Editor.EditableMode = EditableMode.None;
                        // Rich-text view without coloured border lines, striped by row.
                        grid[gridRow, gridCol].View = CreateRichTextBoxViewNoBorder(GetCellColor(gridRow));
                    }
                    else
                    {
                        grid[gridRow, gridCol] = new SourceGrid.Cells.Cell(bid.PriceItem.Value, typeof(string));
                        grid[gridRow, gridCol].Editor.EditableMode = EditableMode.None;
                        grid[gridRow, gridCol].View = CreateCellViewNoBorder(GetCellColor(gridRow), ContentAlignment.MiddleLeft);
                    }
                    // The named item's row is done, and its sub-prices follow on the next rows.
                    gridRow++;
                    #endregion
                }

                #region 计价项名称和报价项值
                // One label and value row per sub-price.
                foreach( var item in bid.PriceItems )
                {
                    gridCol = 0;
                    grid[gridRow, gridCol] = new SourceGrid.Cells.Cell(item.Name + ":", typeof(string));
                    grid[gridRow, gridCol].Editor.EditableMode = EditableMode.None;
                    grid[gridRow, gridCol].View = CreateCellViewNoBorder(GetCellColor(gridRow), ContentAlignment.MiddleRight);
                    gridCol++;
                    grid[gridRow, gridCol] = new SourceGrid.Cells.Cell(item.Value, typeof(string));
                    grid[gridRow, gridCol].Editor.EditableMode = EditableMode.None;
                    grid[gridRow, gridCol].View = CreateCellViewNoBorder(GetCellColor(gridRow), ContentAlignment.MiddleLeft);
                    
                    gridRow ++ ;
                }
                #endregion
            }
            #endregion
            #endregion

            #region 设置最小高度

            // Rows under 55 pixels are raised to 55.
            int minHeight = _defRowHeight;
            for (int i = 0; i < grid.RowsCount; i++)
            {
                GridRow row = grid.Rows[i];
                if (row.Height < minHeight) row.Height = minHeight;
            }
            #endregion

            // Baseline for later column adjustment.
            _prevGridWidth = grid.Width;
            grid.AutoStretchRowsToFitHeight = false;
        }
        #endregion

        #region 调整列宽
        /// <summary>
        /// 调整列宽
        /// </summary>
        /// <param name="grid">表格</param>
        public static void AdjustColWidth(Grid grid)
        {
            // With no baseline yet, this call only records the current width. Adjustment starts
            // from the next call.
            if (_prevGridWidth == 0)
            {
                _prevGridWidth = grid.Width;
                return;
            }

            //当前的可调列宽总和
            int sum = 0;
            // Adds up the current widths of all columns. This sum is both the overflow test and
            // the divisor for proportional shares.
            for (int colNo = 0; colNo < grid.Columns.Count; ++colNo)
            {
                sum += grid.Columns[colNo].Width;
            }

            //如果列宽总和已经不满足表格区域，那么不再调整；
            if (sum > grid.Width - SystemInformation.VerticalScrollBarWidth && _prevGridWidth < grid.Width)
            {
                _prevGridWidth = grid.Width;
                return;
            }

            //实际进度列宽总和
            int colTotalWidth = 0;

            //差值: 调整后最新表宽和初始表总宽的差值
            int colDis = grid.Width - _prevGridWidth;
            //如果差值小于10个像素，那么跳过本次调整
            if (colDis < 10) return;

            //重新调整列宽
            for (int colNo = 0; colNo < grid.Columns.Count; ++colNo)
            {
                // Every column except the last gets a rounded share of the growth in proportion to
                // its width. The last column gets the remainder, so the shares add up to the
                // growth minus one pixel.
                SourceGrid.ColumnInfo col = grid.Columns[colNo];
                if (colNo == grid.Columns.Count - 1)
                {
                    // Example: growth of 100 where the earlier columns received 68 leaves a
                    // remainder of 32, and the last column grows by 31.
                    int remain = colDis - colTotalWidth;
                    col.Width += (remain - 1);
                }
                else
                {
                    // Example: columns summing to 1000, growth of 100, and a 300-pixel column give
                    // round(300 / 1000 × 100) = 30.
                    int dis = (int)Math.Round(((float)col.Width) / sum * colDis);
                    col.Width += dis;

                    colTotalWidth += dis;
                }
            }

            // The baseline moves only after an adjustment or an overflow skip. Growth under 10
            // pixels, or shrinking, returns early without updating it, so small growths add up:
            // two 6-pixel increases give 12 on the second call, which is then applied.
            _prevGridWidth = grid.Width;
        }
        #endregion

        #region 表格的边框
        /// <summary>
        /// 表格的边框
        /// </summary>
        /// <param name="borderWidth">表格边框的宽度</param>
        /// <param name="borderColor">表格边框的颜色</param>
        /// <param name="grid">表格</param>
        private static void SetColumnsBorder(float borderWidth, Color borderColor, Grid grid)
        {
            // Builds the same four border variants as the Create methods, but from the given width
            // and colour.
            BorderLine border_0 = new BorderLine { Width = 0f };
            BorderLine borderLine = new BorderLine { Color = borderColor, Width = borderWidth };
            RectangleBorder cellBorder = new RectangleBorder(borderLine, borderLine);
            RectangleBorder rectangleBorder = new RectangleBorder(borderLine, borderLine, border_0, borderLine);         //对表格分隔线改动：无上边框
            RectangleBorder cellSClBorder = new RectangleBorder(border_0, borderLine, borderLine, borderLine);           //对表格分隔线改动：无左边框
            RectangleBorder rectangleBorder1 = new RectangleBorder(borderLine, borderLine, borderLine, borderLine);      //对表格分隔线改动：带上下左右边框

            //设置列分割线 
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                for (int j = 0; j < grid.ColumnsCount; j++)
                {
                    // The top-left cell gets the border with all four sides.
                    if (i == 0 && j == 0)
                    {
                        grid[i, j].View = CreateCellView(rectangleBorder1, GetCellColor(0), ContentAlignment.MiddleCenter);
                        continue;
                    }
                    // Other header cells are centred and use the variant without the top line.
                    if (i == 0)
                    {
                        grid[i, j].View = CreateCellView(rectangleBorder, GetCellColor(0), ContentAlignment.MiddleCenter);
                    }
                    else if (j == 0)
                    {
                        // First-column body cells take their alignment from the text of the
                        // top-left header. A supplier header gives left alignment and a status
                        // header centring. With any other header text, these cells keep their
                        // existing view.
                        if (grid[0, 0].DisplayText == "投标人")
                        {
                            grid[i, j].View = CreateCellView(cellSClBorder, GetCellColor(0), ContentAlignment.MiddleLeft);
                        }
                        else if (grid[0, 0].DisplayText == "状态")
                        {
                            grid[i, j].View = CreateCellView(cellSClBorder, GetCellColor(0), ContentAlignment.MiddleCenter);
                        }
                    }
                    else
                    {
                        // All remaining body cells get the full cell border and are centred by
                        // default.
                        grid[i, j].View = CreateCellView(cellBorder, GetCellColor(0), ContentAlignment.MiddleCenter);

                        if (j == 0)
                        {
                            if (grid[0, 0].DisplayText == "状态")
                            {
                                grid[i, j].View = CreateCellView(cellBorder, GetCellColor(0), ContentAlignment.MiddleCenter);
                            }
                            else if (grid[0, 0].DisplayText == "投标人")
                            {
                                grid[i, j].View = CreateCellView(cellBorder, GetCellColor(0), textAlignment: ContentAlignment.MiddleLeft);
                            }
                        }
                        // The second column is left-aligned, overriding the centring just set.
                        if (j == 1)
                        {
                            grid[i, j].View = CreateCellView(cellBorder, GetCellColor(0), textAlignment: ContentAlignment.MiddleLeft);
                        }
                    }
                }
            }
        }
        #endregion

        #region 设置字体
        /// <summary>
        /// 设置字体
        /// </summary>
        /// <param name="font">字体对象</param>
        /// <param name="grid">表格样式</param>
        private static void SetFont(System.Drawing.Font font, SourceGrid.Grid grid)
        {
            //设置字体
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                // Positions that hold no cell, such as those covered by a span, are skipped.
                for (int j = 0; j < grid.ColumnsCount; j++)
                {
                    // Assigns the same Font instance to the view of every cell that exists, so all
                    // of them share one font object.
                    if (grid[i, j] != null) grid[i, j].View.Font = font;
                }
            }
        }
        #endregion
    }
}
