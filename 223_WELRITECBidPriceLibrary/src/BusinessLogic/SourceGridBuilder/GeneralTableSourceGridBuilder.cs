/*
 * Reads a SourceGridTable straight from an XML file, attaches a GridHeaderAttribute to each cell
 * of its first row, and draws the table through Conduct. The header attributes carry the column's
 * fill flag and its two alignments, and Conduct copies each ColTag onto its cell's Tag. The table
 * read last is also kept in the public sourceGridTable field.
 */
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary.Model;
using Comm.Library.Log;
using Comm.Library.XML;
using SourceGrid;
using SourceGrid.Cells;
using System;
using System.Drawing;
using System.IO;

namespace WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder
{
    /// <summary>
    /// 复杂表格
    /// </summary>
    public class GeneralTableSourceGridBuilder : SourceGridBuilderBase
    {
        /// <summary>
        /// 最近一次读出的表格（DataSourceAdapter），148 的表格编辑读其设置
        /// </summary>
        public SourceGridTable sourceGridTable;

        public GeneralTableSourceGridBuilder(string filePath)
            : base(filePath)
        {

        }

        public override SourceGridTable DataSourceAdapter()
        {
            if (!File.Exists(FilePath))
            {
                LogHelper.WriteLog(string.Format("'{0}'文件不存在!", FilePath));
                return null;
            }
            // No root element name is passed and nothing is cached, so each call reads the file
            // again and replaces the field.
            SourceGridTable sourceGridTable = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(FilePath);

            // 初始化样式类型
            if (sourceGridTable != null)
            {
                if (sourceGridTable.SourceGridRows != null && sourceGridTable.SourceGridRows.Count > 0)
                {
                    for (int i = 0; i < sourceGridTable.SourceGridRows.Count; i++)
                    {
                        SourceGridRow gridRow = sourceGridTable.SourceGridRows[i];
                        if (gridRow != null)
                        {
                            if (gridRow.SourceGridColumns.Count > 0)
                            {
                                for (int j = 0; j < gridRow.SourceGridColumns.Count; j++)
                                {
                                    // 初始化列标识
                                    if (i == 0)
                                    {
                                        var item = gridRow.SourceGridColumns[j];
                                        GridHeaderAttribute gridHeaderAttribute = new GridHeaderAttribute();
                                        // Values missing from the XML, read as null, fall back to
                                        // need-fill "true" and centred alignment.
                                        gridHeaderAttribute.IsNeedFill = item.IsNeedFill ?? "true";
                                        gridHeaderAttribute.ColHeaderAlignment = (item.ColHeaderAlignment) ?? Common.Consts.ALIGNMENT_CENTER;
                                        gridHeaderAttribute.ContentAlignment =(item.ContentAlignment) ?? Common.Consts.ALIGNMENT_CENTER;
                                        item.ColTag = gridHeaderAttribute;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            this.sourceGridTable = sourceGridTable;
            return sourceGridTable;
        }

        public override void InitSourceGrid(Grid grid, SourceGridTable gridTable)
        {
            // As in the bid price builder, a null table returns at once and a failed build is
            // logged and swallowed. Here the log text names the grid through its ToString and
            // includes the exception.
            try
            {
                if (gridTable == null)
                {
                    return;
                }

                Conduct bt = new Conduct();
                bt.CreateGrid(grid, gridTable, null);
                SourceGrid = grid;
                grid.FixedRows = 1;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(string.Format("初始化表格{0}失败，原因：", grid), e);
            }
        }
    }
}
