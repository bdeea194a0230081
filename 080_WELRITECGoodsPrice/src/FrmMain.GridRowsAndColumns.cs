/*
 * Holds the row and column index state of the price grid and removes blank data rows from a
 * SourceGrid grid. DeleteEmptyRow scans data rows from the bottom up and deletes each row whose
 * cells are all empty. If every data row is blank, it keeps row 1, turns it into an editable row
 * and saves the grid XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using Comm.Library.XML;
using DevAge.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.BusinessLogics.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.Common;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.EditorPlugins;
using WELRITEC.FrmMessageBox;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.PriceModels;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Virtual;
using Aspose.Words;
namespace WELRITEC.GoodsPrice
{
    public partial class FrmMain : Form, IController, IPluginInterfaceBase
    {
        /// <summary>
        /// Row 0 is left as the header; DeleteEmptyRow likewise scans only down to index 1.
        /// </summary>
        readonly int startRowIndex = 1;//数据起始行

        /// <summary>
        /// -1 means the total row or name column index has not been set yet.
        /// </summary>
        int totalRowIndex = -1;//合计行索引
        int nameColIndex = -1;//名称列索引
        readonly List<int> numberColumnIndexList = new List<int>();//数字列类型数组

        #region 编辑文件通过配置读取

        /// <summary>
        /// These three lists have no initializer, so they stay null until they are assigned.
        /// </summary>
        List<int> totalTitleRowsIndex; //合计行何儿子行索引集合
        List<int> autoAddColumnsIndex; //自动增加列索引集合
        List<int> editColsIndex; //可编辑列索引集合
        #endregion
        #region 加载控件信息

        /// <summary>
        /// 删除空白行
        /// </summary>
        /// <param name="grid"></param>
        private void DeleteEmptyRow(Grid grid)
        {
            // Becomes true once any row already scanned, which lies below the current one, holds
            // content.
            var flag = false;//判断是否存在内容
            // Walking upward means removing row i never shifts the rows still to be scanned.
            for (int i = grid.RowsCount - 1; i >= 1; i--)
            {
                var f = false;//判断改行是否为空
                for (int j = 0; j < grid.ColumnsCount; j++)
                {
                    // One cell whose value has a non-empty string form makes the row non-empty;
                    // null cells and null or "" values count as blank.
                    if (grid[i, j] != null && grid[i, j].Value != null &&
                        !string.IsNullOrEmpty(grid[i, j].Value.ToString()))
                    {
                        f = true;
                        flag = true;
                        break;
                    }
                }

                if (!f)
                {
                    // Reached only when every data row is blank, e.g. rows 1–3 empty: rows 3 and 2
                    // are removed and row 1 is kept rather than leaving only the header.
                    if (i == 1 && !flag)
                    {
                        var tagRow = grid.Rows[i].Tag as SourceGridRow;
                        if (tagRow != null)
                        {
                            tagRow.BuildRowType = "buildByOneselfRow";
                        }
                        else
                        {
                            grid.Rows[i].Tag =
                                new SourceGridRow() { BuildRowType = "buildByOneselfRow" };
                        }

                        // Gives every cell of the kept row the edit colour and lets editing start
                        // on any key, a single click or focus.
                        for (int j = 0; j < grid.ColumnsCount; j++)
                        {
                            BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                            {
                                grid[i, j].View.BackColor = SourceGridConsts.EditCellColor;
                                grid[i, j].Editor.EditableMode = EditableMode.AnyKey | EditableMode.SingleClick |
                                                                 EditableMode.Focus;
                            }), false);
                        }

                        // Row 1 is the last row scanned, so the loop ends after saving.
                        SaveGridXml();
                        break;
                    }

                    // Also covers a blank row above content, e.g. empty row 1 over a filled row 2:
                    // flag is true, so row 1 is removed.
                    BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() => { grid.Rows.Remove(i); }), false);
                }
            }
        }
        #endregion
    }
}
