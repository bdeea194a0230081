/*
 * Holds the state that every grid builder shares, the target grid and the source file path, and
 * gives default grid-building steps that do nothing until a subclass overrides them. Both
 * properties can be set from outside but read only by subclasses, which is why GetSourceGrid
 * exists.
 */
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary.Model;
using SourceGrid;
using SourceGrid.Cells;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder
{
    public abstract class SourceGridBuilderBase : ISourceGridBuilder
    {
        /// <summary>
        /// grid控件
        /// </summary>
        public Grid SourceGrid
        {
            protected get;
            set;
        }

        /// <summary>
        /// 文件路径
        /// </summary>
        public string FilePath
        {
            protected get;
            set;
        }

        public SourceGridBuilderBase()
        {
        }

        /// <summary>
        /// The parameterless constructor lets SourceGridDirector create builders through a new()
        /// constraint. This one only stores the path.
        /// </summary>
        public SourceGridBuilderBase(string filePath)
        {
            FilePath = filePath;
        }

        /// <summary>
        /// 初始化数据源
        /// </summary>
        /// <returns>存储信息列表</returns>
        public abstract SourceGridTable DataSourceAdapter();

        public virtual void InitSourceGrid(Grid grid, SourceGridTable gridTable)
        {
        }

        public virtual Grid GetSourceGrid()
        {
            return SourceGrid;
        }


        /// <summary>
        /// 初始化表格
        /// </summary>
        /// <param name="gridTable"></param>
        public void InitSourceGrid<T>(SourceGridTable gridTable, Enums.SourceGridEnum itemEnum, Func<Point, SourceGridTable, Cell, Cell> afterCellDealFunc, Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc, Func<SourceGridTable, Grid, Grid> afterGridDealFunc) where T : ISourceGridConduct, new()
        {
            // Draws into the SourceGrid property, so that must be set first, as SourceGridDirector
            // does. The base overload does nothing, so only a subclass that overrides it, such as
            // BuilderBidding, builds anything.
            InitSourceGrid<T>(SourceGrid, gridTable, itemEnum, afterCellDealFunc, afterRowFunc, afterGridDealFunc);
        }

        protected virtual void InitSourceGrid<T>(Grid grid, SourceGridTable gridTable, Enums.SourceGridEnum itemEnum, Func<Point, SourceGridTable, Cell, Cell> afterCellDealFunc, Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc, Func<SourceGridTable, Grid, Grid> afterGridDealFunc) where T : ISourceGridConduct, new()
        {
        }

    }
}
