/*
 * Reads a SourceGridTable unchanged from an XML file and draws it with a conduct type chosen by
 * the caller, picking the conduct's build method by the kind of table. It is the only builder
 * shown with a parameterless constructor, so SourceGridDirector.Construct<T1, T2> can create it.
 */
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.Model;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.PriceModels;
using SourceGrid;
using SourceGrid.Cells;
using System;
using System.Drawing;
using System.IO;
using WELRITEC.BidPriceLibrary.FileHelper;

namespace WELRITEC.BidPriceLibrary.BusinessLogics.SourceGridBuilder
{
    public class BuilderBidding : SourceGridBuilderBase
    {
        public BuilderBidding(string filePath)
            : base(filePath)
        {
            FilePath = filePath;
        }

        public BuilderBidding()
        {
        }

        public override SourceGridTable DataSourceAdapter()
        {
            if (!File.Exists(FilePath))
            {
                LogHelper.WriteLog(string.Format("'{0}'文件不存在!", FilePath));
                return null;
            }

            SourceGridTable sourceGridTable = null;
            // No header attributes are set here: the table is returned as read, or null if
            // deserialization gives null.
            sourceGridTable = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(FilePath);

            return sourceGridTable;
        }

        protected override void InitSourceGrid<T>(Grid grid, SourceGridTable gridTable, Enums.SourceGridEnum itemEnum, Func<Point, SourceGridTable, Cell, Cell> afterCellDealFunc, Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc, Func<SourceGridTable, Grid, Grid> afterGridDealFunc)
        {
            try
            {
                if (gridTable == null)
                {
                    LogHelper.WriteLog("数据源为空");
                    return;
                }
                T type = Activator.CreateInstance<T>();

                // A missing grid is replaced by a new one, which is then stored in SourceGrid so
                // that GetSourceGrid can hand it back.
                if (grid == null)
                {
                    grid = new Grid();
                }

                // TOTAL_PRICE and its aliases TotalPrice, Total and BidFileSecondPackageTotal
                // build a summation grid, and BID_ATTACHED_TABLE builds an autosizing grid. Every
                // other kind, MultiPrice and its aliases included, builds a plain grid.
                switch (itemEnum)
                {
                    case Enums.SourceGridEnum.SINGLE_PRICE:
                        type.CreateGrid(grid, gridTable, afterCellDealFunc, afterRowFunc, afterGridDealFunc);
                        break;
                    case Enums.SourceGridEnum.GOODS_PRICE:
                        type.CreateGrid(grid, gridTable, afterCellDealFunc, afterRowFunc, afterGridDealFunc);
                        break;
                    case Enums.SourceGridEnum.TOTAL_PRICE:
                        type.CreateSummationGrid(grid, gridTable, afterCellDealFunc, afterRowFunc, afterGridDealFunc);
                        break;
                    case Enums.SourceGridEnum.BID_ATTACHED_TABLE:
                        type.CreateAutosizeGrid(grid, gridTable, afterCellDealFunc, afterRowFunc, afterGridDealFunc);
                        break;
                  
                    default:
                        type.CreateGrid(grid, gridTable, afterCellDealFunc, afterRowFunc, afterGridDealFunc);
                        break;
                }
                SourceGrid = grid;
                grid.FixedRows = 1;
            }
            catch (Exception ex)
            {
                // Unlike the other builders, this one logs the error and then rethrows it to the
                // caller.
                LogHelper.WriteLog(ex.Message);
                throw;
            }
        }
    }
}
