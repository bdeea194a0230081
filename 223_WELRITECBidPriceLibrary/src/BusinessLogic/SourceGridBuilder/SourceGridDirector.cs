/*
 * Static entry points that drive grid builders and conducts in a fixed order. Construct reads the
 * data with DataSourceAdapter and then draws it with InitSourceGrid. It works either on a builder
 * instance or on a builder type T1 paired with a conduct type T2, both created fresh for the call.
 * The row-insert and Excel import and export helpers create a T conduct, pass their arguments
 * through and return its result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary.Model;
using SourceGrid.Cells;
using SourceGrid;

namespace WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder
{
    /// <summary>
    /// 建造者设计模式GRID指挥者类
    /// </summary>
    public class SourceGridDirector
    {
        /// <summary>
        /// 初始化grid，使用builder
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="builder"></param>
        public static Grid Construct(Grid grid, SourceGridBuilderBase builder)
        {
            // If the data is null, the builders shown return from InitSourceGrid without setting
            // SourceGrid, so the grid returned is whatever the builder held before, which is null
            // for a new builder.
            var data = builder.DataSourceAdapter();
            builder.InitSourceGrid(grid, data);
            return builder.GetSourceGrid();
        }

        /// <summary>
        /// 初始化grid，使用文件路径
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="filePath"></param>
        public static void Construct<T1, T2>(Grid grid, string filePath, Enums.SourceGridEnum itemEnum, Func<Point, SourceGridTable, Cell, Cell> GetCell = null, Func<SourceGridRow, SourceGridTable, Grid, Grid> GetRow = null, Func<SourceGridTable, Grid, Grid> GetGrid = null) where T1 : ISourceGridBuilder, new() where T2 : ISourceGridConduct, new()
        {
            // T1 needs a public parameterless constructor. BuilderBidding has one, but the bid
            // price and general table builders do not, so those two can only go through the first
            // Construct.
            T1 sourceGridBuilderConcrete = new T1();
            sourceGridBuilderConcrete.FilePath = filePath;
            // The grid must be set before InitSourceGrid<T2>, because the public generic overload
            // draws into the builder's SourceGrid and takes no grid argument.
            sourceGridBuilderConcrete.SourceGrid = grid;//设置builder
            var data = sourceGridBuilderConcrete.DataSourceAdapter();
            sourceGridBuilderConcrete.InitSourceGrid<T2>(data, itemEnum, GetCell, GetRow, GetGrid);
        }


        /// <summary>
        /// 初始化grid，使用gridtable
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="gridTable"></param>
        public static void Construct<T1, T2>(Grid grid, SourceGridTable gridTable, Enums.SourceGridEnum itemEnum, Func<Point, SourceGridTable, Cell, Cell> afterCellDealFunc = null, Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc = null, Func<SourceGridTable, Grid, Grid> afterGridDealFunc = null) where T1 : ISourceGridBuilder, new() where T2 : ISourceGridConduct, new()
        {
            // Same as the file overload, but it skips DataSourceAdapter, so FilePath is never set
            // and gridTable is drawn as given. BuilderBidding logs a null table and returns.
            T1 sourceGridBuilderConcrete = new T1();
            sourceGridBuilderConcrete.SourceGrid = grid;//设置builder
            sourceGridBuilderConcrete.InitSourceGrid<T2>(gridTable, itemEnum, afterCellDealFunc, afterRowFunc, afterGridDealFunc);
        }

        /// <summary>
        /// 新增行
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowCount"></param>
        /// <param name="rowHeight"></param>
        /// <param name="afterCellDealFunc">return 表格最大宽度</param>
        public static void InsertRowMethod<T>(Grid grid, int rowCount, int rowHeight = 30, Func<int, int, Cell, Cell> afterCellDealFunc = null) where T : ISourceGridConduct, new()
        {
            // A new conduct is made for each call, so no state carries from one call to the next.
            ISourceGridConduct sourceGridConduct = new T();
            sourceGridConduct.InserRow(grid, rowCount, rowHeight, afterCellDealFunc);
        }

        /// <summary>
        /// 导入Excel数据
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="control"></param>
        public static bool ImportExcel<T>(Grid grid, Control control,
            Enums.SourceGridEnum itemEnum, int numberColIndex,
            List<int> visibleColList, List<int> editColList, List<int> numberColList = null,
            Func<int, int, Cell, Cell> afterCellDealFunc = null,
            bool isForbidAddNewRow = false, Func<Dictionary<object, object>, string, bool> importCheck = null) where T : ISourceGridConduct, new()
        {
            ISourceGridConduct sourceGridConduct = new T();
            return sourceGridConduct.ImportExcel(grid, control, itemEnum, numberColIndex, visibleColList, editColList, numberColList, afterCellDealFunc, isForbidAddNewRow, importCheck);
        }


        /// <summary>
        /// 导出Excel数据
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static bool ExportExcel<T>(Control control, Enums.SourceGridEnum itemEnum, string exportXmlPath, string exportFileName,
            List<int> notVisibleColList, string tableTyle = Common.Consts.PortaitTable, int attColIndex = -1, List<int> notEditColList = null, string folderPath = null, string orgName = "") where T : ISourceGridConduct, new()
        {
            // All parameters, defaults included, pass through unchanged, and tableTyle defaults to
            // the portrait table code.
            ISourceGridConduct sourceGridConduct = new T();
            return sourceGridConduct.ExportExcel(control, itemEnum, exportXmlPath, exportFileName, notVisibleColList, tableTyle, attColIndex, notEditColList, folderPath, orgName);
        }

        /// <summary>
        /// 导入Excel数据
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="control"></param>
        public static bool ImportExcelFormula<T>(Grid grid, Control control, Enums.SourceGridEnum itemEnum, int numberColIndex,
            List<int> visibleColList, List<int> editColList, List<int> numberColList = null, Func<int, int, Cell, Cell> afterCellDealFunc = null,
            bool isForbidAddNewRow = false, Func<Dictionary<object, object>, string, bool> importCheck = null, List<int> formulaIndexColList = null) where T : ISourceGridConduct, new()
        {
            // Works like ImportExcel, with formulaIndexColList added at the end.
            ISourceGridConduct sourceGridConduct = new T();
            return sourceGridConduct.ImportExcelFormula(grid, control, itemEnum, numberColIndex, visibleColList, editColList, numberColList, afterCellDealFunc, isForbidAddNewRow, importCheck, formulaIndexColList);
        }


    }
}
