/*
 * Declares the operations a helper offers for SourceGrid grids: building a grid from a
 * SourceGridTable model, making typed cells, inserting and deleting rows, and moving grid data to
 * and from Excel. Each of the three grid-building methods takes three callbacks. One receives a
 * cell with its Point and the table, one receives a row with the table and grid, and one receives
 * the table and grid. Each returns the cell or grid it was given or a replacement.
 */
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.Model;
using SourceGrid;
using SourceGrid.Cells;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.BidPriceLibrary.FileHelper
{
    public interface ISourceGridConduct
    {
        object Tag { get; set; }

        void CreateGrid(Grid sourceGrid, SourceGridTable sourceGridTable,
            Func<Point, SourceGridTable, Cell, Cell> afterCellDealFunc,
            Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc,
            Func<SourceGridTable, Grid, Grid> afterGridDealFunc);

        void CreateSummationGrid(Grid sourceGrid, SourceGridTable sourceGridTable,
            Func<Point, SourceGridTable, Cell, Cell> afterCellDealFunc,
            Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc,
            Func<SourceGridTable, Grid, Grid> afterGridDealFunc);

        void CreateAutosizeGrid(Grid sourceGrid, SourceGridTable sourceGridTable,
            Func<Point, SourceGridTable, Cell, Cell> afterCellDealFunc,
            Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc,
            Func<SourceGridTable, Grid, Grid> afterGridDealFunc);

        /// <summary>
        /// The new() constraint lets an implementation create any Cell subclass. The default
        /// editMode combines the Focus, DoubleClick and AnyKey flags.
        /// </summary>
        T CreateCell<T>(string text, string cellType, Color color, string textAlign, 
            EditableMode editMode = EditableMode.Focus | EditableMode.DoubleClick | EditableMode.AnyKey, Font cellViewFont = null) where T : Cell, new();

        /// <summary>
        /// The optional callback takes two ints and a cell and returns a cell.
        /// </summary>
        void InserRow(Grid grid, int rowCount, int rowHeight = 30, Func<int, int, Cell, Cell> afterCellDealFunc= null);

        void DeleteRow(Grid gridPrice);

        /// <summary>
        /// The optional importCheck takes a dictionary and a string and returns a bool.
        /// </summary>
        bool ImportExcel(Grid gridPrice, Control control, SourceGridEnum itemEnum, int numberColIndex, List<int> visibleColList, List<int> editColList = null,
            List<int> numberColList = null, Func<int, int, Cell, Cell> afterCellDealFunc = null, bool isForbidAddNewRow = false, Func<Dictionary<object, object>, string, bool> importCheck = null);

        bool ExportExcel(Control control, SourceGridEnum itemEnum, string exportXmlPath, string exportFileName, List<int> notVisibleColList, string tableTyle = "01", int attColIndex = -1,
            List<int> notEditColList = null, string folderPath = null, string orgName = "");

        /// <summary>
        /// Takes the same parameters as ImportExcel, plus an optional list of column indexes.
        /// </summary>
        bool ImportExcelFormula(Grid gridPrice, Control control, SourceGridEnum itemEnum, int numberColIndex, List<int> visibleColList, List<int> editColList = null,
            List<int> numberColList = null, Func<int, int, Cell, Cell> afterCellDealFunc = null, bool isForbidAddNewRow = false, Func<Dictionary<object, object>, string, bool> importCheck = null,
            List<int> formulaIndexColList = null);
    }
}
