/*
 * Builds read-only SourceGrid tables from bid-opening results. There are two per-supplier summary
 * grids: a fixed five-column grid for prequalification and a price grid with two layouts. There
 * are also two-column label/value grids for one supplier or one price list. Each Create method
 * clears and redimensions the grid it is given, fills every cell with a view from the shared
 * helpers, raises short rows to _defRowHeight and records the grid width in _prevGridWidth.
 * AdjustColWidth later reads that static width as its baseline to spread any widening of the grid
 * over the columns. Values whose unit passes IsCNYByUnit become rich-text money cells that show
 * the amount and its converted upper-case form.
 */
using System;
using System.Collections.Generic;
using SourceGrid;
using System.Drawing;
using System.Windows.Forms;
using DevAge.Drawing;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Virtual;
using SourceGrid.Conditions;
using DevAge.Windows.Forms;
using WELRITEC.BaseModel;
using WELRITEC.BatchPacksBidOpening.Model;

using ListViewButton = BrightIdeasSoftware.OLVListItem;

namespace WELRITEC.BidOpening
{
	/// <summary>
	/// All members are static, so the width baseline in _prevGridWidth is one value shared by every
	/// grid this class builds or resizes. Building or adjusting one grid moves the baseline that
	/// the next AdjustColWidth call uses for any grid.
	/// </summary>
	public class BidOpenningResultToSourceGrid
	{
        /// <summary>
        /// Minimum height, in pixels, given to every row after a grid is filled. Rows that are
        /// already taller keep their height.
        /// </summary>
        static int _defRowHeight = 55;
        /// <summary>
        /// Grid width at the last build or adjustment. Zero means no baseline yet, and
        /// AdjustColWidth then only records the width and returns.
        /// </summary>
        static int _prevGridWidth = 0;

        //根据设计的模板文件，改变和硬编码相关联的几个变量-------------------------

        //控制是否需要序号列
        static bool _hasSnCol = false;
        //控制全局列宽最小值
        static int _minColWidth = 50;
        //供应商名称列的默认列宽
        static int DefSupplierNameColWidth = 160;
        //价格的默认列宽
        static int DefPriceColWidth = 300;

		/// <summary>
		/// 金额转换：将小写金额转换为大写人民币表示
		/// </summary>
		/// <param name="lowerPrice"></param>
		/// <returns></returns>
		public static string ConvertUpperPrice(string lowerPrice)
		{
			// Any failure goes to the catch and yields an empty string instead of throwing. This
			// covers a null, empty or non-numeric string, a value outside decimal range, or an
			// exception from the converter. A money cell then shows only its label on the second
			// line.
			try
			{
				// decimal.Parse follows the current culture's number format. For example,
				// "1234.50" parses to 1234.50 where the decimal separator is a dot.
				decimal deTmp = decimal.Parse(lowerPrice);
				// A new converter is made on every call, and its RMBMoney result is returned as
				// is.
				Comm.Library.RMBConvert rmbCvt = new Comm.Library.RMBConvert();
				return rmbCvt.RMBMoney(deTmp);
			}
			catch (Exception)
			{
				// The caught exception is discarded, so callers cannot tell a failed conversion
				// from a converter that returned an empty string.
				return string.Empty;
			}
		}

        /// <summary>
        /// Create a cell view with specified border, background color and text alignment.
        /// </summary>
        /// <param name="border"></param>
        /// <param name="backColor"></param>
        /// <param name="textAlignment"></param>
        /// <returns></returns>
        private static SourceGrid.Cells.Views.IView CreateCellView(IBorder border, System.Drawing.Color backColor, DevAge.Drawing.ContentAlignment textAlignment)
        {
            // Every call returns a new view object, so each cell that gets its view from here owns
            // it alone. Later font or color changes on one cell do not reach its neighbours.
            SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
            view.Border = border;
            view.BackColor = backColor;
            view.TextAlignment = textAlignment;
            // The text is inset by 5 pixels on the first two padding sides and by none on the
            // other two. WordWrap lets long names and remarks break inside the fixed column
            // widths.
            view.Padding = new DevAge.Drawing.Padding(5, 5, 0, 0);
            view.WordWrap = true;
            return view;
        }

        /// <summary>
        /// Create a cell view without border, with specified background color and text alignment.
        /// </summary>
        /// <param name="backColor"></param>
        /// <param name="textAlignment"></param>
        /// <returns></returns>
        private static SourceGrid.Cells.Views.IView CreateCellViewNoBorder(System.Drawing.Color backColor, DevAge.Drawing.ContentAlignment textAlignment)
        {
            // A default-constructed RectangleBorder is passed, so the view gets no configured
            // border lines, unlike the views built with explicit BorderLine values.
            return CreateCellView(new RectangleBorder(), backColor, textAlignment);
        }

        /// <summary>
        /// Same as the overload above, with the background fixed to white.
        /// </summary>
        private static SourceGrid.Cells.Views.IView CreateCellViewNoBorder(DevAge.Drawing.ContentAlignment textAlignment)
        {
            return CreateCellView(new RectangleBorder(), Color.White, textAlignment);
        }

        /// <summary>
        /// Produces a two-line rich-text cell for a money value. The first line is "¥" plus the
        /// value in red, and the second is the "大写：" label plus the ConvertUpperPrice result in
        /// dark gray. For example, moneyVal "100" gives a first line "¥100". If the value cannot be
        /// parsed, the second line carries only the label.
        /// </summary>
        private static SourceGrid.Cells.ICell CreateMoneyCell(string moneyVal)
        {
            // Holds the RTF captured from the temporary control. It is the only result carried out
            // of the using block.
            string rtf;
            // The WinForms RichTextBox is never shown. It only serves to produce RTF, and it and
            // both fonts are disposed when the block ends. Both fonts are 14-pixel bold and differ
            // only in the color applied with them.
            using (System.Windows.Forms.RichTextBox r = new System.Windows.Forms.RichTextBox())
            using (System.Drawing.Font redFont = new System.Drawing.Font("微软雅黑", 14, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel))
            using (System.Drawing.Font grayFont = new System.Drawing.Font("微软雅黑", 14, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel))
            {
                // Assigning SelectedText with the caret at the end appends text in the current
                // SelectionColor and SelectionFont. The color and font must therefore be set
                // before each append.
                r.SelectionColor = System.Drawing.Color.Red;
                r.SelectionFont = redFont;
                // The trailing CR/LF ends the amount line, so the upper-case text starts on its
                // own line.
                r.SelectedText = "¥" + moneyVal + "\r\n";

                // A dark gray (0x33 for each channel) for the label and upper-case amount, set
                // before the second append.
                r.SelectionColor = System.Drawing.Color.FromArgb(0x33, 0x33, 0x33);
                r.SelectionFont = grayFont;

                r.SelectedText = "大写：" + ConvertUpperPrice(moneyVal);
                // The Rtf property is read inside the using block, while the control still exists.
                rtf = r.Rtf;
            }

            // The cell is wrapped from the RTF string and made read-only. Word wrap stays on so
            // both lines fit in narrow columns.
            SourceGrid.Cells.RichTextBox richText = CreateRichTextBox(rtf);
            richText.Editor.EditableMode = SourceGrid.EditableMode.None;
            richText.View.WordWrap = true;
            return richText;
        }

        /// <summary>
        /// Wraps the RTF string in a DevAge RichText value and builds a SourceGrid rich-text cell
        /// from it. The cell's editor and view are configured afterwards by CreateMoneyCell.
        /// </summary>
        private static SourceGrid.Cells.RichTextBox CreateRichTextBox(string rtf)
        {
            RichText text = new RichText(rtf);
            SourceGrid.Cells.RichTextBox rich = new SourceGrid.Cells.RichTextBox(text);
            return rich;
        }

        /// <summary>
        /// Rich-text view with a default-constructed border, used for money cells in the stacked
        /// layout and in the two-column grids.
        /// </summary>
        private static SourceGrid.Cells.Views.RichTextBox CreateRichTextBoxViewNoBorder(System.Drawing.Color backColor)
        {
            return CreateRichTextBoxView(new RectangleBorder(), backColor);
        }

        /// <summary>
        /// Rich-text counterpart of CreateCellView, with the same padding and word wrap and a
        /// 15-pixel regular font. In the two total grids SetFont runs last and replaces this view
        /// font. The two-column grids keep it.
        /// </summary>
        private static SourceGrid.Cells.Views.RichTextBox CreateRichTextBoxView(IBorder border, System.Drawing.Color backColor)
        {
            SourceGrid.Cells.Views.RichTextBox view = new SourceGrid.Cells.Views.RichTextBox();
            view.BackColor = backColor;
            view.Border = border;
            view.Font = new System.Drawing.Font("微软雅黑", 15, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
            view.Padding = new DevAge.Drawing.Padding(5, 5, 0, 0);
            view.WordWrap = true;
            return view;
        }

        /// <summary>
        /// Picks a stripe color: odd indexes get light gray (0xf5 for each channel) and even
        /// indexes get white. For example, row 3 gives 3 % 2 == 1 and so gray. The total grids
        /// always pass 0, so their cells are all white. The two-column grids pass the row index and
        /// get alternating rows.
        /// </summary>
        private static Color GetCellColor(int rowIndex)
        {
            if ((rowIndex) % 2 == 1)
            {
                return Color.FromArgb(0xf5, 0xf5, 0xf5);
            }
            else
            {
                return Color.White;
            }
        }

        /// <summary>
        /// The four status labels. GetBidOpeningStr returns exactly one of them, and the grid
        /// builders compare against them to choose the status image.
        /// </summary>
        private const string TenderAbandoned = "已废标";
        private const string TenderOpenSucceed = "已开标";
        private const string TenderOpenFailed = "开标失败";
        private const string TenderUnOpen = "未开标";

        /// <summary>
        /// Maps a supplier's status codes to a label. WasteBidStatus "01" is checked first, so an
        /// abandoned bid shows as abandoned whatever its BidOpeningStatus is. Otherwise
        /// BidOpeningStatus "01" means opened and "02" means failed. Any other value, including
        /// null, falls through to not opened.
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
            else
            {
                return TenderUnOpen;
            }
        }

        /// <summary>
        /// Fills a five-column prequalification grid: a status image, supplier name, decryption
        /// time, confirmation time and a remark. There is one header row and then one row per
        /// supplier in SupplierList order. No cells span rows, and every cell is read-only.
        /// </summary>
        public static void CreatePrequalificationBidOpenningResultTotalGrid(BidOpeningResult bor, SourceGrid.Grid grid)
        {
            // Light gray (0xf1 for each channel), 1-pixel lines shared by all border variants
            // below.
            Color borderColor = Color.FromArgb(0xf1, 0xf1, 0xf1);
            float borderWidth = 1;

            // A zero-width line, used to drop one side of a border.
            DevAge.Drawing.BorderLine noneLine = new BorderLine() { Width = 0 };
            DevAge.Drawing.BorderLine defLine = new BorderLine() { Color = borderColor, Width = borderWidth };
            // Border variants: allBorder for ordinary data cells, headerBorder for headers after
            // the first, LastBorder for first-column data cells and oneCellBorder for the top-left
            // header. headerBorder zeroes its third line and LastBorder its first, so adjacent
            // cells do not draw a doubled line there.
            RectangleBorder allBorder = new RectangleBorder(defLine, defLine);
            RectangleBorder headerBorder = new RectangleBorder(defLine, defLine, noneLine, defLine);
            RectangleBorder LastBorder = new RectangleBorder(noneLine, defLine, defLine, defLine);
            RectangleBorder oneCellBorder = new RectangleBorder(defLine, defLine, defLine, defLine);

            // Auto-stretch is on only while the grid is filled. It is switched off again after row
            // heights are fixed at the end.
            grid.AutoStretchRowsToFitHeight = true;
            // Turns off clipboard copying and sets the row-oriented optimization mode before the
            // grid is resized.
            grid.ClipboardMode = SourceGrid.ClipboardMode.None;
            grid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;

            //关闭 grid 点击标题栏排序功能
            grid.EnableSort = false;
            // A white grid background with auto-sizing turned off, so the fixed column widths set
            // below decide the layout.
            grid.BackColor = Color.White;
            grid.AutoSize = false;
            // Existing rows are dropped before Redim, so the same grid can be rebuilt each time
            // new results arrive.
            grid.Rows.Clear();

            // One header row plus one row per supplier. An empty SupplierList leaves only the
            // header row.
            int totalRow = bor.SupplierList.Count + 1; ;
            int totalCol = 5;

            // Redim fixes the row and column counts before any cell is assigned. Every index
            // written below stays within these bounds.
            grid.Redim(totalRow, totalCol);

            // Fixed widths for the first four columns: 80 for status and 200 each for name and the
            // two times.
            grid.Columns[0].Width = 80; //状态
            grid.Columns[1].Width = 200; //投标人	
            grid.Columns[2].Width = 200; //标书解密时间
            grid.Columns[3].Width = 200; //确认开标结果
            // The remark column takes whatever width is left. For example, a grid 1000 pixels wide
            // gives 1000 − 80 − 200 − 200 − 200 = 320.
            grid.Columns[4].Width = grid.Width - grid.Columns[0].Width - grid.Columns[2].Width - grid.Columns[3].Width - grid.Columns[1].Width; //备注

            //标题
            grid[0, 0] = new SourceGrid.Cells.ColumnHeader("状态");
            // Only the top-left header gets a full four-sided border. The other headers use
            // headerBorder.
            grid[0, 0].View = CreateCellView(oneCellBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);

            grid[0, 1] = new SourceGrid.Cells.ColumnHeader("投标人");
            grid[0, 1].View = CreateCellView(headerBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);

            grid[0, 2] = new SourceGrid.Cells.ColumnHeader("标书解密时间");
            grid[0, 2].View = CreateCellView(headerBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);

            grid[0, 3] = new SourceGrid.Cells.ColumnHeader("确认开标结果时间");
            grid[0, 3].View = CreateCellView(headerBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);

            grid[0, 4] = new SourceGrid.Cells.ColumnHeader("备注");
            grid[0, 4].View = CreateCellView(headerBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);

            // Data rows start under the header row, and the column index restarts at 0 for each
            // supplier.
            int row = 1;
            int col = 0;
            string bidOpeningStr = "";
            foreach (var supplier in bor.SupplierList)
            {
                col = 0;
                bidOpeningStr = GetBidOpeningStr(supplier);
                // The status cell has no text and shows only an image, chosen from the label
                // returned by GetBidOpeningStr.
                grid[row, col] = new SourceGrid.Cells.Cell("", typeof(string));
                grid[row, col].Editor.EditableMode = EditableMode.None;
                grid[row, col].View = CreateCellView(LastBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);
                // The four checks never overlap, because the label is exactly one of the four
                // constants. Exactly one image is set on each status cell.
                if (bidOpeningStr == TenderAbandoned)
                {
                    grid[row, col].Image = WELRITEC.BatchPacksBidOpening.Properties.Resources.tenderAbandoned;
                }
                if (bidOpeningStr == TenderOpenSucceed)
                {
                    grid[row, col].Image = WELRITEC.BatchPacksBidOpening.Properties.Resources.tenderOpenSucceed;
                }
                if (bidOpeningStr == TenderOpenFailed)
                {
                    grid[row, col].Image = WELRITEC.BatchPacksBidOpening.Properties.Resources.tenderOpenFailed;
                }
                if (bidOpeningStr == TenderUnOpen)
                {
                    grid[row, col].Image = WELRITEC.BatchPacksBidOpening.Properties.Resources.tenderUnOpen;
                }

                col++;

                // The supplier name is left-aligned. Times, further right, are centered.
                grid[row, col] = new SourceGrid.Cells.Cell(supplier.SupplierName, typeof(string));
                grid[row, col].Editor.EditableMode = EditableMode.None;
                grid[row, col].View = CreateCellView(allBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleLeft);

                col++;
                // Both times are shown as the strings stored on the supplier, without parsing or
                // reformatting.
                grid[row, col] = new SourceGrid.Cells.Cell(supplier.BidOpeningTime, typeof(string));
                grid[row, col].Editor.EditableMode = EditableMode.None;
                grid[row, col].View = CreateCellView(allBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);

                col++;
                grid[row, col] = new SourceGrid.Cells.Cell(supplier.ConfirmBidOpeningResultTime, typeof(string));
                grid[row, col].Editor.EditableMode = EditableMode.None;
                grid[row, col].View = CreateCellView(allBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);

                col++;
                // The remark column shows WasteBidReason, so it is filled only where that field
                // has text.
                grid[row, col] = new SourceGrid.Cells.Cell(supplier.WasteBidReason, typeof(string));
                grid[row, col].Editor.EditableMode = EditableMode.None;
                grid[row, col].View = CreateCellView(allBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleLeft);
                row++;
            }

            //确定表格高度
            int defHeight = _defRowHeight;
            // Rows shorter than _defRowHeight are raised to it, and taller rows are left as they
            // are.
            for (int i = 0; i < grid.RowsCount; i++)
            {
                GridRow gr = grid.Rows[i];
                if (gr.Height < defHeight) gr.Height = defHeight;
            }
            // Records the finished width as the baseline that AdjustColWidth measures later growth
            // from.
            _prevGridWidth = grid.Width;
            grid.AutoStretchRowsToFitHeight = false;

            // Applies one 14-pixel regular font to every cell view once all cells exist.
            SetFont(new Font("微软雅黑", 14, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel), grid);
        }

        /// <summary>
        /// Fills the priced result grid in one of two layouts, chosen by HasMultiSamePriceItems.
        /// The first layout has one column per title name and one row per price entry of each
        /// supplier. The second stacks each supplier's price items vertically in fixed label and
        /// value columns. Both end with the same row-height, baseline and font steps.
        /// </summary>
        public static void CreateBidOpenningResultTotalGrid(WELRITEC.BatchPacksBidOpening.Model.BidOpeningResult bor, SourceGrid.Grid grid)
        {
            // The same border set as the prequalification grid: light gray, 1-pixel lines.
            Color borderColor = Color.FromArgb(0xf1, 0xf1, 0xf1);
            float borderWidth = 1;

            DevAge.Drawing.BorderLine noneLine = new BorderLine() { Width = 0 };
            DevAge.Drawing.BorderLine defLine = new BorderLine() { Color = borderColor, Width = borderWidth };
            RectangleBorder allBorder = new RectangleBorder(defLine, defLine);
            RectangleBorder headerBorder = new RectangleBorder(defLine, defLine, noneLine, defLine);
            RectangleBorder LastBorder = new RectangleBorder(noneLine, defLine, defLine, defLine);
            RectangleBorder oneCellBorder = new RectangleBorder(defLine, defLine, defLine, defLine);
            
            grid.AutoStretchRowsToFitHeight = true;
            grid.ClipboardMode = SourceGrid.ClipboardMode.None;
            grid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;

            //关闭 grid 点击标题栏排序功能
            grid.EnableSort = false;
            grid.BackColor = Color.White;
            grid.AutoSize = false;
            grid.Rows.Clear();

            // In the column-per-title layout, each BidPriceInfo fills one row across the title
            // columns. Each supplier's status and name sit in the first cells of its first row,
            // and the name cell spans all the supplier's rows.
            if (bor.HasMultiSamePriceItems())
            {
                //存在多种报价时，独立一行编辑（量词不同，需要编辑成独立行，此时和行合并需求矛盾）
                //报价项合并的报价表格
                List<string> includeTitleNames = bor.GetItemTitleNames();

                // Rows are the header plus one per price entry across all suppliers, plus one for
                // each supplier with no entries. For example, if the count is 5 and one supplier
                // has none, totalRow is 5 + 1 + 1 = 7.
                int totalRow = bor.GetAllSupplierBidPriceInfoCount() + 1;
                foreach (var s in bor.SupplierList)
                {
                    if (s.BidPriceList.BidPriceItems.Count == 0) totalRow++;
                }
                // The column count comes from the title list, plus one when the serial column is
                // enabled. Each title gets one header cell.
                int totalCol = includeTitleNames.Count;

                if (_hasSnCol)
                {
                    totalCol++;
                }
                grid.Redim(totalRow, totalCol);
                // FixedRows = 1 keeps the header row in place while the data rows scroll.
                grid.FixedRows = 1;

                // totalDefWidth adds up the widths given to leading columns, so the remaining
                // width can be shared among the other columns.
                int minColWidth = _minColWidth;
                int colIndex = 0;
                int totalDefWidth = 0;
                if (_hasSnCol)
                {
                    grid[0, 0] = new SourceGrid.Cells.ColumnHeader("序号");
                    grid[0, 0].View = CreateCellView(oneCellBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);

                    grid.Columns[0].Width = 50;
                    grid.Columns[0].MinimalWidth = minColWidth;

                    totalDefWidth += grid.Columns[0].Width;

                    colIndex++;
                }

                // Records where the default name width went, so the else branch below can widen
                // that column.
                int supplierNameColIndex = colIndex;

                //供应商名称和报价项
                grid.Columns[colIndex].Width = DefSupplierNameColWidth;
                // The first column after any serial column starts at the default name width of
                // 160.
                totalDefWidth += DefSupplierNameColWidth;

                colIndex++;

                int defOrignalPriceWidth = 0;
                int originalPriceColIndex = -1;

                // When HasPrice is true, the next column is reserved at the default price width of
                // 300, and its index is kept for widening. Otherwise originalPriceColIndex stays
                // −1 and is never used.
                if (bor.HasPrice())
                {
                    originalPriceColIndex = colIndex;
                    defOrignalPriceWidth = DefPriceColWidth;
                    grid.Columns[colIndex].Width = defOrignalPriceWidth;
                    totalDefWidth += defOrignalPriceWidth;

                    colIndex++;
                }

                // The columns after the reserved ones share the leftover width, with a floor of
                // 70. For example, width 1000, no serial column, a price column and six columns
                // give (1000 − 460) / 4 = 135. Width 500 gives 40 / 4 = 10, which is raised to 70.
                int perColWidth = 70;
                if (totalCol > colIndex)
                {
                    perColWidth = (grid.Width - totalDefWidth) / (totalCol - colIndex);
                    if (perColWidth < 70)
                    {
                        perColWidth = 70;
                    }
                }
                else
                {
                    //没有添加自定义列，可以将供应商名称和报价项加大
                    int adjustDefwidth = 0;
                    // Without extra columns the leftover width goes to the reserved columns. With
                    // a price column it is halved. For example, width 1000 gives (1000 − 460) / 2
                    // = 270, making the columns 430 and 570.
                    if (bor.HasPrice())
                    {
                        adjustDefwidth = (grid.Width - totalDefWidth) / 2;
                        grid.Columns[supplierNameColIndex].Width += adjustDefwidth;
                        defOrignalPriceWidth += adjustDefwidth;
                        grid.Columns[originalPriceColIndex].Width = defOrignalPriceWidth;
                    }
                    else
                    {
                        // Without a price column, the whole leftover width goes to the single
                        // reserved column.
                        adjustDefwidth = grid.Width - totalDefWidth;
                        grid.Columns[supplierNameColIndex].Width += adjustDefwidth;
                    }
                }

                //自定义报价项列
                int offIndex = 0;//有没有增加序号列
                // With a serial column, header j of the title list lands in grid column j + 1.
                if (_hasSnCol)
                {
                    offIndex = 1;
                }
                // Writes one header per title name and sets that column's width.
                for (int i = 0; i < includeTitleNames.Count; i++)
                {
                    grid[0, offIndex + i] = new SourceGrid.Cells.ColumnHeader(includeTitleNames[i]);
                    if (i == 0)
                    {
                        grid[0, i].View = CreateCellView(oneCellBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);
                    }
                    else
                    {
                        grid[0, i].View = CreateCellView(headerBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);
                    }

                    //上一编辑有价格，肯定已经占用了两列
                    if ((offIndex + i) >= colIndex)
                    {
                        grid.Columns[offIndex + i].Width = perColWidth;
                    }
                    //状态列单独处理
                    if (includeTitleNames[i] == "状态")
                    {
                        grid.Columns[offIndex + i].Width = 80;
                    }
                    grid.Columns[offIndex + i].MinimalWidth = minColWidth;
                }

                // row tracks the next data row and serialNum the 1-based number shown in the
                // serial column.
                int row = 1;
                int serialNum = 1;
                foreach (var supplierRow in bor.SupplierList)
                {
                    WELRITEC.BatchPacksBidOpening.Model.Supplier supplier = supplierRow;

                    int col = 0;
                    if (_hasSnCol)
                    {
                        grid[row, col] = new SourceGrid.Cells.Cell(serialNum.ToString(), typeof(string));
                        grid[row, col].Editor.EditableMode = EditableMode.None;
                        // The serial cell spans the supplier's price rows, at least one. A
                        // supplier with no entries still gets a single-row span.
                        grid[row, col].RowSpan = Math.Max(1, supplier.BidPriceList.BidPriceItems.Count);

                        grid[row, col].View = CreateCellView(LastBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);

                        col++;
                    }

                    //成本标-显示供应商状态
                    string bidOpeningStr = GetBidOpeningStr(supplier);
                    grid[row, col] = new SourceGrid.Cells.Cell("", typeof(string));
                    grid[row, col].Editor.EditableMode = EditableMode.None;
                    // col is 0 only when there is no serial column. In that case the status cell
                    // is the first cell of the row and takes LastBorder.
                    if (col == 0)
                    {
                        grid[row, col].View = CreateCellView(LastBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);
                    }
                    else
                    {
                        grid[row, col].View = CreateCellView(allBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);
                    }
                    // Exactly one of these four checks matches, because the label is always one of
                    // the four constants.
                    if (bidOpeningStr == TenderAbandoned)
                    {
                        grid[row, col].Image = WELRITEC.BatchPacksBidOpening.Properties.Resources.tenderAbandoned;
                    }
                    if (bidOpeningStr == TenderOpenSucceed)
                    {
                        grid[row, col].Image = WELRITEC.BatchPacksBidOpening.Properties.Resources.tenderOpenSucceed;
                    }
                    if (bidOpeningStr == TenderOpenFailed)
                    {
                        grid[row, col].Image = WELRITEC.BatchPacksBidOpening.Properties.Resources.tenderOpenFailed;
                    }
                    if (bidOpeningStr == TenderUnOpen)
                    {
                        grid[row, col].Image = WELRITEC.BatchPacksBidOpening.Properties.Resources.tenderUnOpen;
                    }
                    col++;

                    grid[row, col] = new SourceGrid.Cells.Cell(_hasSnCol ? supplier.SupplierName : supplier.SupplierName, typeof(string));
                    grid[row, col].Editor.EditableMode = EditableMode.None;
                    // The name spans all of this supplier's price rows. If a supplier has no price
                    // items, it still takes one row.
                    grid[row, col].RowSpan = Math.Max(1, supplier.BidPriceList.BidPriceItems.Count);
                    if (col == 0)
                    {
                        grid[row, col].View = CreateCellView(LastBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleLeft);
                    }
                    else
                    {
                        grid[row, col].View = CreateCellView(allBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleLeft);
                    }
                    col++;

                    // Counts suppliers rather than rows, so a supplier spanning several rows shows
                    // one number.
                    serialNum++;

                    // Each BidPriceInfo takes one row. Its cells start right after the status and
                    // name columns, and offCol restarts there for every entry.
                    foreach (var bpir in supplier.BidPriceList.BidPriceItems)
                    {
                        WELRITEC.BaseModel.BidPriceInfo bpi = bpir;
                        int offCol = col;

                        // The main price item takes a cell only when its name is non-empty.
                        // Otherwise the sub-items start in that column.
                        if (!string.IsNullOrEmpty(bpi.PriceItem.Name))
                        {
                            // The null check on Unit comes first, so IsCNYByUnit is reached only
                            // when a unit is set. A match produces the two-line money cell.
                            if (bpi.PriceItem.Unit != null && bpi.PriceItem.IsCNYByUnit())
                            {
                                grid[row, offCol] = CreateMoneyCell(bpi.PriceItem.Value);
                                grid[row, offCol].Editor.EditableMode = EditableMode.None;

                                if (offCol == 0)
                                {
                                    grid[row, offCol].View = CreateRichTextBoxView(LastBorder, GetCellColor(0));
                                }
                                else
                                {
                                    grid[row, offCol].View = CreateRichTextBoxView(allBorder, GetCellColor(0));
                                }
                            }
                            else
                            {
                                grid[row, offCol] = new SourceGrid.Cells.Cell(bpi.PriceItem.Value, typeof(string));
                                grid[row, offCol].Editor.EditableMode = EditableMode.None;

                                if (offCol == 0)
                                {
                                    grid[row, offCol].View = CreateCellView(LastBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleLeft);
                                }
                                else
                                {
                                    grid[row, offCol].View = CreateCellView(allBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleLeft);
                                }
                            }

                            offCol++;
                        }

                        // Only the sub-items' values are written, one cell each moving right.
                        // Their names appear as column titles rather than in the rows.
                        foreach (var mbpir in bpi.PriceItems)
                        {
                            WELRITEC.BaseModel.PriceItem mbpi = mbpir;

                            grid[row, offCol] = new SourceGrid.Cells.Cell(mbpi.Value, typeof(string));
                            grid[row, offCol].Editor.EditableMode = EditableMode.None;
                            
                            if (offCol == 0)
                            {
                                grid[row, offCol].View = CreateCellView(LastBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleLeft);
                            }
                            else
                            {
                                grid[row, offCol].View = CreateCellView(LastBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleLeft);
                            }

                            offCol++;
                        }
                        // The row moves down once per BidPriceInfo, whatever number of cells that
                        // entry filled.
                        row++;
                    }
                    // A supplier with no entries still uses one row, matching the extra row
                    // counted in totalRow and the name cell's span of 1.
                    if (supplier.BidPriceList.BidPriceItems.Count == 0)
                    {
                        row++;
                    }
                }
            }
            else
            {
                // In the stacked layout, each price item takes its own row under fixed columns: an
                // optional serial, status, name, item label and value. The header sits above a row
                // count taken from GetAllSupplierPriceItemCount.
                int totalRow = bor.GetAllSupplierPriceItemCount() + 1;
                // Four fixed columns, or five with the serial column.
                int totalCol = ((_hasSnCol == true) ? 5 : 4);
                grid.Redim(totalRow, totalCol);
                grid.FixedRows = 1;

                int minColWidth = _minColWidth;
                int colIndex = 0;
                int totalDefWidth = 0;

                if (_hasSnCol)
                {
                    grid[0, colIndex] = new SourceGrid.Cells.ColumnHeader("序号");
                    grid[0, colIndex].View = CreateCellView(oneCellBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);
                    // The serial column is exactly the minimal width of 50, and that width counts
                    // against the space left for the other columns.
                    grid.Columns[colIndex].Width = minColWidth;
                    grid.Columns[0].MinimalWidth = minColWidth;
                    totalDefWidth += grid.Columns[0].Width;
                    colIndex++;
                }

                grid[0, colIndex] = new SourceGrid.Cells.ColumnHeader("状态");
                grid.Columns[colIndex].Width = 80;
                grid.Columns[colIndex].MinimalWidth = minColWidth;
                if (colIndex == 0)
                {
                    grid[0, colIndex].View = CreateCellView(oneCellBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);
                }
                else
                {
                    grid[0, colIndex].View = CreateCellView(headerBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);
                }
                // This adds the status column's actual width of 80.
                totalDefWidth += grid.Columns[colIndex].Width;
                colIndex++;

                grid[0, colIndex] = new SourceGrid.Cells.ColumnHeader("投标人");
                grid.Columns[colIndex].Width = DefSupplierNameColWidth;
                grid.Columns[colIndex].MinimalWidth = minColWidth;
                if (colIndex == 0)
                {
                    grid[0, colIndex].View = CreateCellView(oneCellBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);
                }
                else
                {
                    grid[0, colIndex].View = CreateCellView(headerBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);
                }
                totalDefWidth += DefSupplierNameColWidth;
                colIndex++;


                // The label and value columns split the leftover width evenly, with a floor of 70.
                // For example, width 1000 with no serial column gives (1000 − 240) / 2 = 380 each.
                // Width 300 gives 30, which is raised to 70.
                int defWordWidth = (grid.Width - totalDefWidth)/ (totalCol - colIndex); 
                if (defWordWidth < 70)
                {
                    defWordWidth = 70;
                }

                // The label column is first and the value column is the one after it. Both get the
                // same width.
                int proColIndex = colIndex;
                int nameColIndex = colIndex + 1;

                // The item-label header and the value header share headerBorder and center
                // alignment.
                grid[0, proColIndex] = new SourceGrid.Cells.ColumnHeader("报价项");
                grid.Columns[proColIndex].Width = defWordWidth;
                grid.Columns[proColIndex].MinimalWidth = minColWidth;
                grid[0, proColIndex].View = CreateCellView(headerBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);

                grid[0, nameColIndex] = new SourceGrid.Cells.ColumnHeader("值");
                grid.Columns[nameColIndex].Width = defWordWidth;
                grid.Columns[nameColIndex].MinimalWidth = minColWidth;
                grid[0, nameColIndex].View = CreateCellView(headerBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);

                int row = 1;
                int serialNum = 1;
                foreach (var supplierRow in bor.SupplierList)
                {
                    WELRITEC.BatchPacksBidOpening.Model.Supplier supplier = supplierRow;

                    int col = 0;
                    if (_hasSnCol)
                    {
                        grid[row, col] = new SourceGrid.Cells.Cell(serialNum.ToString(), typeof(string));
                        grid[row, col].Editor.EditableMode = EditableMode.None;
                        // The serial cell spans as many rows as GetPriceItemCount reports for this
                        // supplier.
                        grid[row, col].RowSpan = supplier.GetPriceItemCount();

                        grid[row, col].View = CreateCellView(LastBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);

                        col++;
                    }

                    //成本标-显示供应商状态
                    string bidOpeningStr = GetBidOpeningStr(supplier);
                    grid[row, col] = new SourceGrid.Cells.Cell("", typeof(string));
                    grid[row, col].Editor.EditableMode = EditableMode.None;
                    if (col == 0)
                    {
                        grid[row, col].View = CreateCellView(LastBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);
                    }
                    else
                    {
                        grid[row, col].View = CreateCellView(allBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);
                    }
                    if (bidOpeningStr == TenderAbandoned)
                    {
                        grid[row, col].Image = WELRITEC.BatchPacksBidOpening.Properties.Resources.tenderAbandoned;
                    }
                    if (bidOpeningStr == TenderOpenSucceed)
                    {
                        grid[row, col].Image = WELRITEC.BatchPacksBidOpening.Properties.Resources.tenderOpenSucceed;
                    }
                    if (bidOpeningStr == TenderOpenFailed)
                    {
                        grid[row, col].Image = WELRITEC.BatchPacksBidOpening.Properties.Resources.tenderOpenFailed;
                    }
                    if (bidOpeningStr == TenderUnOpen)
                    {
                        grid[row, col].Image = WELRITEC.BatchPacksBidOpening.Properties.Resources.tenderUnOpen;
                    }
                    col++;


                    grid[row, col] = new SourceGrid.Cells.Cell(_hasSnCol ? supplier.SupplierName : supplier.SupplierName, typeof(string));
                    grid[row, col].Editor.EditableMode = EditableMode.None;
                    // The supplier name spans the same count as the serial cell, so it sits beside
                    // all of this supplier's item rows.
                    grid[row, col].RowSpan = supplier.GetPriceItemCount();
                    if (col == 0)
                    {
                        grid[row, col].View = CreateCellView(LastBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleLeft);
                    }
                    else
                    {
                        grid[row, col].View = CreateCellView(allBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleLeft);
                    }
                    
                    serialNum++;

                    // Each named main item adds a row: its name with a trailing colon,
                    // right-aligned, then its value. Each sub-item adds a further row in the same
                    // two columns.
                    foreach (var bpir in supplier.BidPriceList.BidPriceItems)
                    {
                        WELRITEC.BaseModel.BidPriceInfo bpi = bpir;

                        if (!string.IsNullOrEmpty(bpi.PriceItem.Name))
                        {
                            // col resets to the label column for every row, because the status and
                            // name cells were written only on the supplier's first row.
                            col = proColIndex;
                            grid[row, col] = new SourceGrid.Cells.Cell(bpi.PriceItem.Name + ":", typeof(string));
                            grid[row, col].Editor.EditableMode = EditableMode.None;
                            if (col == 0)
                            {
                                grid[row, col].View = CreateCellView(LastBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleRight);
                            }
                            else
                            {
                                grid[row, col].View = CreateCellView(allBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleRight);
                            }
                            col++;

                            // Money values become rich-text cells, and plain values become
                            // left-aligned text cells.
                            if (bpi.PriceItem.Unit != null && bpi.PriceItem.IsCNYByUnit())
                            {
                                grid[row, col] = CreateMoneyCell(bpi.PriceItem.Value);
                                grid[row, col].Editor.EditableMode = EditableMode.None;
                                // Money cells in this layout use the rich-text view with a
                                // default-constructed border, unlike the plain value cells beside
                                // them.
                                grid[row, col].View = CreateRichTextBoxViewNoBorder(GetCellColor(0));
                            }
                            else
                            {
                                grid[row, col] = new SourceGrid.Cells.Cell(bpi.PriceItem.Value, typeof(string));
                                grid[row, col].Editor.EditableMode = EditableMode.None;

                                if (col == 0)
                                {
                                    grid[row, col].View = CreateCellView(LastBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleLeft);
                                }
                                else
                                {
                                    grid[row, col].View = CreateCellView(allBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleLeft);
                                }
                            }

                            // The row advances once per named main item. An unnamed main item adds
                            // no row of its own.
                            row++;
                        }

                        foreach (var mbpir in bpi.PriceItems)
                        {
                            WELRITEC.BaseModel.PriceItem mbpi = mbpir;

                            // The sub-item's name goes in the label column and its value in the
                            // column after it, each on a new row.
                            col = proColIndex;
                            grid[row, col] = new SourceGrid.Cells.Cell(mbpi.Name + ":", typeof(string));
                            grid[row, col].Editor.EditableMode = EditableMode.None;
                            if (col == 0)
                            {
                                grid[row, col].View = CreateCellView(LastBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleRight);
                            }
                            else
                            {
                                grid[row, col].View = CreateCellView(allBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleRight);
                            }
                            col++;

                            grid[row, col] = new SourceGrid.Cells.Cell(mbpi.Value, typeof(string));
                            grid[row, col].Editor.EditableMode = EditableMode.None;
                            
                            if (col == 0)
                            {
                                grid[row, col].View = CreateCellView(LastBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleLeft);
                            }
                            else
                            {
                                grid[row, col].View = CreateCellView(allBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleLeft);
                            }

                            row++;
                        }
                    }
                }
            }
            //确定表格高度
            int defHeight = _defRowHeight;
            // The same minimum row height is applied in both layouts, including the header row.
            for (int i = 0; i < grid.RowsCount; i++)
            {
                GridRow gr = grid.Rows[i];
                if (gr.Height < defHeight) gr.Height = defHeight;
            }
            // Records the finished width as the baseline for AdjustColWidth.
            _prevGridWidth = grid.Width;
            grid.AutoStretchRowsToFitHeight = false;

            // One 14-pixel regular font goes on every cell view. This also replaces the 15-pixel
            // font set on rich-text money views.
            SetFont(new Font("微软雅黑", 14, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel), grid);
        }

        /// <summary>
        /// Fills a two-column label/value list from one supplier's price list, with no header row.
        /// Each column is half the grid width, so an odd width leaves one pixel unused: 1001 gives
        /// 500 and 500. Rows alternate white and light gray through GetCellColor(row).
        /// </summary>
        public static void CreateBidOpenningResultSupplierGrid(WELRITEC.BatchPacksBidOpening.Model.Supplier supplier, SourceGrid.Grid grid)
        {
            grid.AutoStretchRowsToFitHeight = true;
            grid.ClipboardMode = SourceGrid.ClipboardMode.None;
            grid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;

            //关闭 grid 点击标题栏排序功能
            grid.EnableSort = false;
            grid.BackColor = Color.White;
            grid.AutoSize = false;
            grid.Rows.Clear();

            // The row count comes from GetPriceItemCount. The loop below writes one row per named
            // main item and one per sub-item, each at the next row index from 0.
            int totalRow = supplier.GetPriceItemCount();
            int totalCol = 2;
            grid.Redim(totalRow, totalCol);
            int grid0Width = grid.Width / 2;
            int grid1Width = grid.Width / 2;
            grid.Columns[0].Width = grid0Width;
            grid.Columns[1].Width = grid1Width;

            int row = 0;

            int col = 0;
            foreach (var bpir in supplier.BidPriceList.BidPriceItems)
            {
                WELRITEC.BaseModel.BidPriceInfo bpi = bpir;
                // An unnamed main item adds no row. Only its sub-items are listed.
                if (!string.IsNullOrEmpty(bpi.PriceItem.Name))
                {
                    col = 0;
                    grid[row, col] = new SourceGrid.Cells.Cell(bpi.PriceItem.Name + ":", typeof(string));
                    grid[row, col].Editor.EditableMode = EditableMode.None;
                    // Labels are right-aligned and values left-aligned, so each pair meets at the
                    // column boundary. The stripe color follows the row index: row 0 is white and
                    // row 1 light gray.
                    grid[row, col].View = CreateCellViewNoBorder(GetCellColor(row), DevAge.Drawing.ContentAlignment.MiddleRight);
                    col++;
                    //原始价格
                    if (bpi.PriceItem.Unit != null && bpi.PriceItem.IsCNYByUnit())
                    {
                        grid[row, col] = CreateMoneyCell(bpi.PriceItem.Value);
                        grid[row, col].Editor.EditableMode = EditableMode.None;
                        grid[row, col].View = CreateRichTextBoxViewNoBorder(GetCellColor(row));
                    }
                    else
                    {
                        grid[row, col] = new SourceGrid.Cells.Cell(bpi.PriceItem.Value, typeof(string));
                        grid[row, col].Editor.EditableMode = EditableMode.None;
                        grid[row, col].View = CreateCellViewNoBorder(GetCellColor(row), DevAge.Drawing.ContentAlignment.MiddleLeft);
                    }
                    // row advances after every written pair, so the next write lands directly
                    // below.
                    row++;
                }

                foreach (var mbpir in bpi.PriceItems)
                {
                    WELRITEC.BaseModel.PriceItem mbpi = mbpir;

                    col = 0;
                    grid[row, col] = new SourceGrid.Cells.Cell(mbpi.Name + ":", typeof(string));
                    grid[row, col].Editor.EditableMode = EditableMode.None;
                    grid[row, col].View = CreateCellViewNoBorder(GetCellColor(row), DevAge.Drawing.ContentAlignment.MiddleRight);
                    col++;

                    grid[row, col] = new SourceGrid.Cells.Cell(mbpi.Value, typeof(string));
                    grid[row, col].Editor.EditableMode = EditableMode.None;
                    grid[row, col].View = CreateCellViewNoBorder(GetCellColor(row), DevAge.Drawing.ContentAlignment.MiddleLeft);
                    row++;
                }
            }
            //确定表格高度
            int defHeight = _defRowHeight;
            for (int i = 0; i < grid.RowsCount; i++)
            {
                GridRow gr = grid.Rows[i];
                if (gr.Height < defHeight) gr.Height = defHeight;
            }
            // Records the width as the baseline, but the font is left as the views set it, since
            // this builder does not call SetFont.
            _prevGridWidth = grid.Width;
            grid.AutoStretchRowsToFitHeight = false;
        }

        /// <summary>
        /// 创建一张开标一览表
        /// </summary>
        public static void CreateBidOpenningResult(WELRITEC.BaseModel.BidPriceInfoList BidPriceList, SourceGrid.Grid grid)
        {
            // Same construction as CreateBidOpenningResultSupplierGrid, but it reads any
            // BidPriceInfoList directly instead of a supplier's list: two half-width columns with
            // striped label/value rows.
            grid.AutoStretchRowsToFitHeight = true;
            grid.ClipboardMode = SourceGrid.ClipboardMode.None;
            grid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;

            //关闭 grid 点击标题栏排序功能
            grid.EnableSort = false;
            grid.BackColor = Color.White;
            grid.AutoSize = false;
            grid.Rows.Clear();

            // Sized from the list's own GetPriceItemCount, with one row per named main item and
            // per sub-item written below.
            int totalRow = BidPriceList.GetPriceItemCount();
            int totalCol = 2;
            grid.Redim(totalRow, totalCol);
            int grid0Width = grid.Width / 2;
            int grid1Width = grid.Width / 2;
            grid.Columns[0].Width = grid0Width;
            grid.Columns[1].Width = grid1Width;

            int row = 0;

            int col = 0;
            foreach (var bpir in BidPriceList.BidPriceItems)
            {
                WELRITEC.BaseModel.BidPriceInfo bpi = bpir;
                // Only named main items get a row. Their value becomes a money cell when the unit
                // check passes.
                if (!string.IsNullOrEmpty(bpi.PriceItem.Name))
                {
                    col = 0;
                    grid[row, col] = new SourceGrid.Cells.Cell(bpi.PriceItem.Name + ":", typeof(string));
                    grid[row, col].Editor.EditableMode = EditableMode.None;
                    grid[row, col].View = CreateCellViewNoBorder(GetCellColor(row), DevAge.Drawing.ContentAlignment.MiddleRight);
                    col++;
                    //原始价格
                    if (bpi.PriceItem.Unit != null && bpi.PriceItem.IsCNYByUnit())
                    {
                        grid[row, col] = CreateMoneyCell(bpi.PriceItem.Value);
                        grid[row, col].Editor.EditableMode = EditableMode.None;
                        grid[row, col].View = CreateRichTextBoxViewNoBorder(GetCellColor(row));
                    }
                    else
                    {
                        grid[row, col] = new SourceGrid.Cells.Cell(bpi.PriceItem.Value, typeof(string));
                        grid[row, col].Editor.EditableMode = EditableMode.None;
                        grid[row, col].View = CreateCellViewNoBorder(GetCellColor(row), DevAge.Drawing.ContentAlignment.MiddleLeft);
                    }
                    row++;
                }

                // Every sub-item adds a row, whatever its main item's name is.
                foreach (var mbpir in bpi.PriceItems)
                {
                    WELRITEC.BaseModel.PriceItem mbpi = mbpir;

                    col = 0;
                    grid[row, col] = new SourceGrid.Cells.Cell(mbpi.Name + ":", typeof(string));
                    grid[row, col].Editor.EditableMode = EditableMode.None;
                    grid[row, col].View = CreateCellViewNoBorder(GetCellColor(row), DevAge.Drawing.ContentAlignment.MiddleRight);
                    col++;

                    grid[row, col] = new SourceGrid.Cells.Cell(mbpi.Value, typeof(string));
                    grid[row, col].Editor.EditableMode = EditableMode.None;
                    grid[row, col].View = CreateCellViewNoBorder(GetCellColor(row), DevAge.Drawing.ContentAlignment.MiddleLeft);
                    row++;
                }
            }

            //确定表格高度
            int defHeight = _defRowHeight;
            // Raises short rows to _defRowHeight, then records the width and turns auto-stretch
            // off, like the other builders.
            for (int i = 0; i < grid.RowsCount; i++)
            {
                GridRow gr = grid.Rows[i];
                if (gr.Height < defHeight) gr.Height = defHeight;
            }
            _prevGridWidth = grid.Width;
            grid.AutoStretchRowsToFitHeight = false;
        }

		/// <summary>
		/// 表格列宽调节
		/// </summary>
		/// <param name="grid"></param>
		public static void AdjustColWidth(SourceGrid.Grid grid)
		{
			// With no baseline yet, the first call only stores the current width, so nothing is
			// resized.
			if (_prevGridWidth == 0)
			{
				_prevGridWidth = grid.Width;
				return;
			}
			//默认列总宽度
			int dftTotalWidth = 0;
			// Sums the current column widths. This total is the denominator for each column's
			// share of the growth.
			for (int i = 0; i < grid.Columns.Count; i++)
			{
				dftTotalWidth += grid.Columns[i].Width;
			}
			//如果列总宽度大于表格可用宽度，且上次表格宽度小于现在表格宽度，则不调节列宽
			if (dftTotalWidth > (grid.Width - SystemInformation.VerticalScrollBarWidth) && _prevGridWidth < grid.Width)
			{
				// The columns already overflow the visible width (grid width minus the vertical
				// scroll bar width), and the grid has grown. Only the baseline moves, so this
				// growth is never handed to the columns.
				_prevGridWidth = grid.Width;
				return;
			}

			//重新设置列宽以适应列表宽度的大小
			int totalWidth = 0;
			// Growth since the baseline. A shrink gives a negative value.
			int curWidth = grid.Width - _prevGridWidth;
			// Growth under 10 pixels, and any shrink, returns without moving the baseline. Small
			// widenings therefore add up until they reach 10. Columns are never narrowed here.
			if (curWidth < 10)
			{
				return;
			}
			for (int i = 0; i < grid.Columns.Count; i++)
			{
				SourceGrid.ColumnInfo colInfo = grid.Columns[i];
				int iCurWidth = 0;
				// The last column takes whatever growth the others did not, minus one pixel, so
				// rounding never loses or adds width beyond that pixel.
				if (i == grid.Columns.Count - 1)
				{
					//最后一列
					iCurWidth = curWidth - totalWidth;
					int colWidth = colInfo.Width - 1 + iCurWidth;
					colInfo.Width = colWidth;
				}
				else
				{
					// Other columns get growth in proportion to their width. For example, columns
					// 100 and 300 (total 400) with growth 40 give the first Round(100 / 400 × 40)
					// = 10, making it 110. The last column gets 40 − 10 = 30, becoming 300 − 1 +
					// 30 = 329.
					iCurWidth = (int)Math.Round((float)colInfo.Width / (float)dftTotalWidth * curWidth);
					int colWidth = colInfo.Width + iCurWidth;
					colInfo.Width = colWidth;
					totalWidth += iCurWidth;
				}
			}
			// The new width becomes the baseline for the next call.
			_prevGridWidth = grid.Width;
		}

        /// <summary>
        /// Set Header and first column custom border and other colum border to defLine
        /// </summary>
        private static void SetColumnsBorder(float width, Color color, SourceGrid.Grid grid)
        {
            // Rebuilds the border views for an already-filled grid from the given line width and
            // color. The same four border shapes are used as in the builders.
            DevAge.Drawing.BorderLine noneLine = new BorderLine() { Width = 0 };
            DevAge.Drawing.BorderLine defLine = new BorderLine() { Color = color, Width = width };
            RectangleBorder allBorder = new RectangleBorder(defLine, defLine);
            RectangleBorder headerBorder = new RectangleBorder(defLine, defLine, noneLine, defLine);
            RectangleBorder LastBorder = new RectangleBorder(noneLine, defLine, defLine, defLine);
            RectangleBorder LastCellBorder = new RectangleBorder(defLine, defLine, defLine, defLine);


            // Visits every cell. Each view assigned below is new, so any earlier view properties,
            // including a font set by SetFont, are replaced.
            for (int row = 0; row < grid.Rows.Count; ++row)
            {
                for (int col = 0; col < grid.ColumnsCount; ++col)
                {
                    // The top-left header gets a full four-sided border. The rest of the header
                    // row gets headerBorder.
                    if (row == 0 && col == 0)
                    {
                        grid[row, col].View = CreateCellView(LastCellBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);
                    }
                    else
                    {
                        if (row == 0)
                        {
                            grid[row, col].View = CreateCellView(headerBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);
                        }
                        else if (col == 0)
                        {
                            // First-column data cells take their alignment from the top-left
                            // header's text: left for "投标人" and centered for "状态". With any other
                            // header text they keep their current view.
                            if (grid[0, 0].DisplayText == "投标人")
                            {
                                grid[row, col].View = CreateCellView(LastBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleLeft);
                            }
                            else if(grid[0, 0].DisplayText == "状态")
                            {
                                grid[row, col].View = CreateCellView(LastBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);
                            }
                        }
                        else
                        {
                            //只存在报价表格才会调用此函数
                            grid[row, col].View = CreateCellView(allBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);
                            if (col == 0)
                            {
                                if (grid[0, 0].DisplayText == "状态")
                                {
                                    grid[row, col].View = CreateCellView(allBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleCenter);
                                }
                                else if (grid[0, 0].DisplayText == "投标人")
                                {
                                    grid[row, col].View = CreateCellView(allBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleLeft);
                                }
                            }

                            // Column 1 holds the text read from left to right, so its centered
                            // view is replaced with a left-aligned one.
                            if (col == 1)
                            {
                                grid[row, col].View = CreateCellView(allBorder, GetCellColor(0), DevAge.Drawing.ContentAlignment.MiddleLeft);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Assigns the same Font to every cell view; empty cell positions are skipped. Cells
        /// that share one view object are all changed together.
        /// </summary>
        private static void SetFont(Font font, SourceGrid.Grid grid)
        {
            // Runs last in the two total-grid builders, after every view is assigned, so this font
            // is the one those grids display.
            for (int row = 0; row < grid.Rows.Count; ++row)
            {
                for (int col = 0; col < grid.ColumnsCount; ++col)
                {
                    // Positions holding no cell are skipped, so a row left empty does not stop the
                    // loop.
                    if (grid[row, col] != null) grid[row, col].View.Font = font;
                }
            }
        }

	}
}
