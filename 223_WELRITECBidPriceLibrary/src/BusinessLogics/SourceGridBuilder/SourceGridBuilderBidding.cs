/*
 * Loads a price grid model from an XML file and builds a SourceGrid control from it for bidding.
 * DataSourceAdapter deserializes the file into a SourceGridTable. InitSourceGrid passes that table
 * to a creator of type T2, which uses the summation layout for TOTAL_PRICE and the plain layout
 * otherwise. The built grid is stored in SourceGrid with one fixed row. A missing file, a null
 * table or an exception is logged, and the call ends quietly instead of throwing.
 */
using System;
using System.Windows.Forms;
using WELRITEC.BidPriceLibrary.Common;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary.Model;
using SourceGrid;
using SourceGrid.Cells;
using Comm.Library;

namespace WELRITEC.BidPriceLibrary.BusinessLogics.SourceGridBuilder
{
    /// <summary>
    /// 投标专用
    /// </summary>
    public class SourceGridBuilderBidding : BusinessLogic.SourceGridBuilder.SourceGridBuilderBase
    {
        public SourceGridBuilderBidding(string filePath)
            : base(filePath)
        {
            this.FilePath = filePath;
        }

        public SourceGridBuilderBidding()
        {

        }

        public override SourceGridTable DataSourceAdapter()
        {
            // A missing file yields null, which InitSourceGrid logs and then ignores.
            if (!System.IO.File.Exists(this.FilePath))
            {
                LogHelper.WriteLog(string.Format("'{0}'文件不存在!", this.FilePath));
                return null;
            }
            // A malformed file throws from the deserializer, and this method does not catch it.
            var grid = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<Model.SourceGridTable>(this.FilePath);

            return grid;
        }

        protected override void InitSourceGrid<T1, T2>(SourceGrid.Grid grid, SourceGridTable gridTable, 
            PriceSourceGridEnum itemEnum,
            Func<System.Drawing.Point, SourceGridTable, Cell, Cell> afterCellDealFunc,
            Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc,
            Func<SourceGridTable, Grid, Grid> afterGridDealFunc)
        {
            try
            {
                // With no table the method returns before SourceGrid is assigned, so SourceGrid
                // keeps whatever grid it held before.
                if (gridTable == null)
                {
                    LogHelper.WriteLog("数据源为空");
                    return;
                }

                T2 sourceGridCreater = new T2();
                if (grid == null)
                {
                    grid = new SourceGrid.Grid();
                }

                grid.BorderStyle = BorderStyle.FixedSingle;

                // DEFAULT and any unlisted value fall back to the plain layout, the same as
                // SINGLE_PRICE.
                switch (itemEnum)
                {
                    case PriceSourceGridEnum.SINGLE_PRICE:
                        sourceGridCreater.CreateGrid(grid, gridTable, afterCellDealFunc, afterRowFunc, afterGridDealFunc);
                        break;
                    case PriceSourceGridEnum.TOTAL_PRICE:
                        sourceGridCreater.CreateSummationGrid(grid, gridTable, afterCellDealFunc, afterRowFunc, afterGridDealFunc);
                        break;
                    default:
                        sourceGridCreater.CreateGrid(grid, gridTable, afterCellDealFunc, afterRowFunc, afterGridDealFunc);
                        break;
                }

                this.SourceGrid = grid;
                // Freezes row 0, whichever rows the table marks as titles.
                this.SourceGrid.FixedRows = 1;
            }
            catch (Exception ex)
            {
                // Errors are swallowed here, and an exception from the creator leaves SourceGrid
                // unchanged.
                LogHelper.WriteLog(ex.Message);
            }
        }
    }
}
