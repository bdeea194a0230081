using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary.Model;
using SourceGrid.Cells;
using System;
using System.Drawing;

namespace WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder
{
    public interface ISourceGridBuilder
    {
        /// <summary>
        /// grid控件
        /// </summary>
        SourceGrid.Grid SourceGrid
        {
            set;
        }

        /// <summary>
        /// 文件路径
        /// </summary>
        string FilePath
        {
            set;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="gridTable"></param>
        void InitSourceGrid(SourceGrid.Grid grid, SourceGridTable gridTable);

        /// <summary>
        /// 加载数据源
        /// </summary>
        /// <returns></returns>
        SourceGridTable DataSourceAdapter();

        /// <summary>
        /// 加载表格
        /// </summary>
        /// <param name="gridTable"></param>
        /// <param name="itemEnum"></param>
        /// <param name="afterCellDealFunc"></param>
        /// <param name="afterRowFunc"></param>
        /// <param name="afterGridDealFunc"></param>
        void InitSourceGrid<T>(SourceGridTable gridTable, Enums.SourceGridEnum itemEnum, Func<Point, SourceGridTable, Cell, Cell> afterCellDealFunc, Func<SourceGridRow, SourceGridTable, SourceGrid.Grid, SourceGrid.Grid> afterRowFunc, Func<SourceGridTable, SourceGrid.Grid, SourceGrid.Grid> afterGridDealFunc) where T : ISourceGridConduct, new();
    }
}
