/*
 * Moves a price table between Excel files and a SourceGrid grid, showing a borderless progress
 * form while a worker thread does the work. Export reads an XML file into a Table, drops hidden
 * column indices from each row, builds a workbook with NPOI (row 0 bold) and offers to open the
 * saved file. Import keeps the grid and its column lists in fields, asks before overwriting a grid
 * that has data, then on a worker thread checks the sheet's row count, header and fixed cells
 * against the grid's system rows before copying the editable columns into them. Worker-thread code
 * reaches the UI only through BaseCommonHelper.ControlInvoke or Invoke, and a finally block hides
 * the form once work starts.
 */
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.FrmMessageBox;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using SourceGrid;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using System.Xml.Serialization;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;

namespace WELRITEC.GoodsPrice
{
    public partial class FrmDealExcel : Form
    {
        /// <summary>
        /// Lazily created instance handed out by GetInstance; the constructor is public, so
        /// instances built directly are separate from this one.
        /// </summary>
        private static FrmDealExcel frmExportXml;
        /// <summary>
        /// Guards creation of the shared instance in GetInstance.
        /// </summary>
        private static readonly object _lock = new object();
        /// <summary>
        /// Read once, when the type is initialized; during import, any sheet cell whose text is
        /// longer than this fails validation.
        /// </summary>
        private static int maxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
        #region 定义变量

        /// <summary>
        /// Import state written by ImportToExcel and read later on the worker thread, so it must be
        /// assigned before that thread starts.
        /// </summary>
        private Grid gridMulPrice;
        /// <summary>
        /// Maps sheet column position j to grid column visibleColList[j]; its count must equal the
        /// header row's cell count.
        /// </summary>
        private List<int> visibleColList;
        /// <summary>
        /// Grid columns taken from the sheet on import; columns not listed here must already match
        /// the grid.
        /// </summary>
        private List<int> editColsIndex;
        /// <summary>
        /// Grid column filled separately on import; -1 turns that step off.
        /// </summary>
        private int numberColIndex;
        #endregion

        /// <summary>
        /// Double-checked locking: the outer test skips the lock once the instance exists, and the
        /// inner test stops two threads that both saw null from creating two forms.
        /// </summary>
        public static FrmDealExcel GetInstance
        {
            get
            {
                if (frmExportXml == null)
                {
                    lock (_lock)
                    {
                        if (frmExportXml == null)
                        {
                            frmExportXml = new FrmDealExcel();
                        }
                    }
                }
                return frmExportXml;
            }
        }
        public FrmDealExcel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 导出开标一览表
        /// </summary>
        /// <param name="xmlFilePath"></param>
        /// <param name="fileDefaultName"></param>
        /// <param name="notVisibleColList"></param>
        public void ExportToExcel(string xmlFilePath, string fileDefaultName, List<int> notVisibleColList)
        {
            // The form is shown before the dialogs, so every early return below must call
            // HideForm.
            ShowForm();

            if (!File.Exists(xmlFilePath))
            {
                FrmMessage.ShowModal("报价文件不存在无法导出模板！");
                HideForm();
                return; 
            }
            //选择文件导出路径
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Title = "请选择要导出的文件路径";
            saveFile.FileName = fileDefaultName;
            saveFile.Filter = "Excel文件（*.xlsx）|*.xlsx";
            if (saveFile.ShowDialog() != DialogResult.OK)
            {
                HideForm();
                return;
            }

            //序列化
            Table table = XmlSerializerHelper.DeserializerFromFile<Table>(xmlFilePath, "table");

            if (table == null)
            {
                FrmMessage.ShowModal("报价模板数据有误，无法导出模板！");
                HideForm();
                return;
            }

            // CreateExcel runs on a new foreground thread and hides the form itself in its finally
            // block; the dialog's chosen path is captured by the lambda.
            Thread myThreadObj = new Thread(() =>
            {
                CreateExcel(table, saveFile.FileName, notVisibleColList);
            });
            myThreadObj.Start();
        }

        /// <summary>
        /// Records the grid and column mappings, asks for an import file, and starts
        /// StartImportExcel on a worker thread.
        /// </summary>
        public void ImportToExcel(Grid gridMulPrice, List<int> visibleColList, List<int> editColsIndex, int numberColIndex)
        {
            ShowForm();

            this.gridMulPrice = gridMulPrice;
            this.visibleColList = visibleColList;
            this.editColsIndex = editColsIndex;
            this.numberColIndex = numberColIndex;

            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Filter = "Excel文件|*.xlsx;*.xls"
            };
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                HideForm();
                return;
            }
            // Row 0 is the grid header, so only grids with at least one data row are scanned for
            // existing values.
            if (gridMulPrice.RowsCount > 1)
            {
                bool bre = false;
                // Stops both loops at the first non-empty cell; the overwrite prompt appears only
                // when such a cell exists.
                for (int r = 1; r < gridMulPrice.Rows.Count; r++)
                {
                    for (int c = 0; c < gridMulPrice.Columns.Count; c++)
                    {
                        if (gridMulPrice[r, c].Value != null && gridMulPrice[r, c].Value.ToString() != "")
                        {
                            bre = true;
                            break;
                        }
                    }
                    if (bre)
                    {
                        break;
                    }
                }
                if (bre)
                {
                    if (FrmMessage.Show("导入数据会覆盖现有数据，是否继续？", FrmMessageType.YesNo).Equals(DialogResult.No))
                    {
                        HideForm();
                        return;
                    }
                }
            }


            // From here the worker thread owns the import; StartImportExcel hides the form when it
            // ends.
            Thread myThreadObj = new Thread(() =>
            {
                StartImportExcel(openFileDialog.FileName);
            });
            myThreadObj.Start();
        }

        /// <summary>
        /// A null or empty name skips all work; otherwise the file is validated in full before any
        /// grid cell is changed.
        /// </summary>
        private void StartImportExcel(object excelFileName)
        {
            if (excelFileName != null && excelFileName.ToString() != "")
            {
                try
                {
                    using (FileStream stream = File.Open(excelFileName.ToString(), FileMode.Open, FileAccess.Read))
                    {
                        // WorkbookFactory detects from the stream contents whether the file is
                        // .xls or .xlsx.
                        IWorkbook workbook = WorkbookFactory.Create(stream);
                        ISheet priceSheet = workbook.GetSheetAt(0);//开标一览表 第一个sheet页

                        // LastRowNum is zero-based, so a header in row 0 plus 5 data rows gives 5,
                        // the number compared with the system row count.
                        int lastRowNum = priceSheet.LastRowNum;//开标一览表总行数
                        int lastCellNum = gridMulPrice.Columns.Count;
                        List<int> systemRowList = GetSystemRowIndex();//系统开标一览表灰色行

                        string msg = string.Empty;
                        // Both the validation and the copy report progress against this maximum.
                        BaseCommonHelper.ControlInvoke(this, () => progressBar.Maximum = systemRowList.Count);
                        // Validation runs first, so a failed check returns with the grid
                        // untouched.
                        if (!IsDataCheckSuccess(priceSheet, systemRowList, out msg))
                        {
                            //报错
                            BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal(msg));
                            return;
                        }
                        //导入系统生成的灰色行
                        ImportSystemRowData(priceSheet, systemRowList);

                        int rowsCount = systemRowList.Count;
                        Invoke(new MethodInvoker(delegate
                        {
                            // The count shown is the number of system rows imported.
                            FrmMessage.ShowModal(string.Format("已成功导入{0}条数据", rowsCount));
                        }));
                    }
                }
                catch (Exception ex)
                {
                    // Compares exact types, so IOException subclasses such as
                    // FileNotFoundException take the generic branch; exceptions rethrown by
                    // ImportSystemRowData are plain Exception and take it too.
                    if (ex.GetType() == typeof(IOException))
                    {
                        BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal("要导入的文件已经在外部打开，请关闭后再导入！"));

                    }
                    else
                    {
                        BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal("导入文件异常：" + ex.Message));

                        LogHelper.WriteLog(ex.Message);
                    }
                }
                finally
                {
                    // Runs on every path, including the early return after a failed check.
                    BaseCommonHelper.ControlInvoke(this, () => { HideForm(); });
                }
            }
        }

        /// <summary>
        /// 获取系统灰色行下标
        /// </summary>
        private List<int> GetSystemRowIndex()
        {
            // Row 0 is the header and is skipped; a row counts as system when its Tag is null, a
            // string other than "buildByOneselfRow", or a SourceGridRow whose BuildRowType is not
            // that value. Tags of any other type are left out. Example: Tags [header, null,
            // "buildByOneselfRow", SourceGridRow with null BuildRowType] give [1, 3].
            List<int> systemRowList = new List<int>();
            //第一行自动生成，以哪个行是否存在做为系统灰色行的判断
            for (int i = 1; i < gridMulPrice.Rows.Count; i++)
            {
                if (gridMulPrice.Rows[i].Tag != null)
                {
                    if (gridMulPrice.Rows[i].Tag is string)
                    {
                        string buildRowType = gridMulPrice.Rows[i].Tag as string;
                        if (buildRowType != "buildByOneselfRow")
                        {
                            systemRowList.Add(i);
                        }
                    }
                    else if (gridMulPrice.Rows[i].Tag is SourceGridRow)
                    {
                        SourceGridRow sourceGridRow = gridMulPrice.Rows[i].Tag as SourceGridRow;
                        if (sourceGridRow.BuildRowType != null && sourceGridRow.BuildRowType.Equals("buildByOneselfRow"))
                        {
                            continue;
                        }
                        else
                        {
                            systemRowList.Add(i);
                        }
                    }
                }
                else
                {
                    systemRowList.Add(i);
                }
            }
            return systemRowList;
        }

        /// <summary>
        /// 导入数据校验
        /// </summary>
        /// <param name="importSheet">导入的数据集合</param>
        /// <param name="systemRowList">系统的数据集合</param>
        private bool IsDataCheckSuccess(ISheet importSheet,List<int> systemRowList, out string msg)
        {
            msg = string.Empty;
            bool isHead = false;
            // The header of the first visible column identifies the header row: a sheet row whose
            // first cell has this text is checked as the header.
            int columnIndex = visibleColList[0];
            string columnName = gridMulPrice[0, columnIndex].Value.ToString();
            //检测数量是否相同
            if (systemRowList.Count > importSheet.LastRowNum)
            {
                msg = "导入的数据行数少于招标规定的行数";
                return false;
            }
            else if (systemRowList.Count < importSheet.LastRowNum)
            {
                msg = "导入的数据行数多于招标规定的行数";
                return false;
            }
            else
            {
                msg = "未找到表头信息，请确认Excel文件数据是否有效";
                // Rows are enumerated in order; rows before the header that do not match are
                // skipped, and each row after it goes to the row check.
                foreach (IRow row in importSheet)
                {
                    if (!isHead)
                    {
                        if (row != null)
                        {
                            if (row.GetCell(0) != null)
                            {
                                if (columnName == row.GetCell(0).ToString().Trim())
                                {
                                    if (!IsHeadCheckSuccess(row, out msg))
                                    {
                                        return false;
                                    }
                                    else
                                    {
                                        isHead = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (!IsDataCheckSuccess(row, systemRowList, out msg))
                        {
                            return false;
                        }
                        
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// 检验表头数据
        /// </summary>
        /// <param name="row">导入的excel行</param>
        private bool IsHeadCheckSuccess(IRow row,out string msg)
        {
            msg = string.Empty;
            bool checkSuccess = true;

            //检测列数是否相同
            if (visibleColList.Count != row.Cells.Count)
            {
                msg = "导入Excel列数和招标文件表格列数不一致！" + Environment.NewLine;
                msg += "导入Excel列数：" + row.Cells.Count.ToString() + Environment.NewLine;
                msg += "招标文件表格列数：" + visibleColList.Count.ToString();
                return false;
            }


            //验证Excel表头 与prictGrid当前是否一致
            for (int i = 0; i < visibleColList.Count; i++)
            {
                int realColumn = visibleColList[i];

                // A missing header cell is not compared.
                if (null == row.GetCell(i))
                {
                    continue;
                }
                // Collects every mismatched grid header into one message, the first prefixed and
                // the rest joined, and reports failure only after all columns are checked.
                if (gridMulPrice[0, realColumn].Value.ToString().Trim() != row.GetCell(i).ToString().Trim())
                {
                    checkSuccess = false;
                    msg += (string.IsNullOrEmpty(msg) ? "导入Excel中缺少列：" : "、") + gridMulPrice[0, realColumn].Value.ToString();
                }
            }
            return checkSuccess;
        }

        /// <summary>
        /// 检验系统生成的内容数据
        /// </summary>
        /// <param name="row">导入的excel行</param>
        /// <param name="systemRowList">系统的数据集合</param>
        private bool IsDataCheckSuccess(IRow row, List<int> systemRowList, out string msg)
        {
            msg = string.Empty;
            // Walks the system rows to find index RowNum - 1. Example: sheet row 2 is compared
            // with grid row systemRowList[1]; a row past the end matches nothing and passes.
            for (int i = 0; i < systemRowList.Count; i++)
            {
                // Sheet row n is checked only against the (n-1)-th system row.
                if (row != null && i != row.RowNum - 1)
                {
                    continue;
                }
                BaseCommonHelper.ControlInvoke(this, () => { SetLoadingProgressContent("正在校验数据",i+1, systemRowList.Count); });
                // With a null row the loop stops at i = 0, after one progress update, and passes.
                if (row == null)
                {
                    return true;
                }
                int rowIndex = systemRowList[i];
                for (int j = 0; j < visibleColList.Count; j++)
                {
                    int realColumn = visibleColList[j];
                    //不为编辑列时，需检验是否一致
                    if (!editColsIndex.Contains(realColumn))
                    {
                        if (gridMulPrice[rowIndex, realColumn].Value != null)
                        {
                            string importValue = row.GetCell(j) == null ? "" : row.GetCell(j).ToString().Trim();
                            if (gridMulPrice[rowIndex, realColumn].Value.ToString().Trim() != importValue)
                            {
                                // Reports the grid row index and the 1-based sheet column.
                                msg = string.Format("导入第{0}行第{1}列中的数据与招标文件规定不符", rowIndex, j+1);
                                return false;
                            }
                        }
                    }
                    //验证单元格长度是否超限
                    ICell dataCell = row.GetCell(j);
                    if (dataCell == null)
                    {
                        continue;
                    }
                    if (dataCell.ToString().Length > maxLength)
                    {
                        // Reports the loop index i and the 1-based column.
                        msg = String.Format("导入数据的 第{0}行{1}列 数据超过最大长度限制{2}个字符", i, j + 1, maxLength);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 导入系统生成的灰色行
        /// </summary>
        private void ImportSystemRowData(ISheet priceSheet, List<int> systemRowList)
        {
            try
            {
                // Uses the same mapping as the validation: sheet row i + 1 goes to grid row
                // systemRowList[i].
                for (int i = 0; i < systemRowList.Count; i++)
                {
                    // The total passed is LastRowNum, which validation has already made equal to
                    // the system row count.
                    Invoke(new MethodInvoker(delegate { SetLoadingProgressContent("正在导入",i + 1, priceSheet.LastRowNum); }));

                    // A missing sheet row is skipped, so its grid row keeps its current values.
                    IRow priceRow = priceSheet.GetRow(i + 1);
                    if (priceRow == null)
                    {
                        continue;
                    }
                    // Control.Invoke blocks until the delegate has run on the UI thread, so the
                    // captured i still holds this pass's value when read.
                    Invoke(new MethodInvoker(delegate
                    {
                        int gridMulPriceIndex = systemRowList[i];
                        for (int j = 0; j < visibleColList.Count; j++)
                        {
                            int realColumn = visibleColList[j];
                            // Only editable columns are overwritten, missing cells becoming "";
                            // the number column is left to the step below.
                            if (editColsIndex.Contains(realColumn))
                            {
                                if (realColumn != numberColIndex)
                                {
                                    gridMulPrice[gridMulPriceIndex, realColumn].Value = priceRow.GetCell(j) == null ? "" : priceRow.GetCell(j).ToString();
                                }
                            }
                        }
                        if (numberColIndex != -1)
                        {
                            // Reads the sheet cell at the position of numberColIndex among visible
                            // columns. It is written even when that column is not in editColsIndex.
                            int numberCellIndex = visibleColList.IndexOf(numberColIndex);
                            ICell numberCell = numberCellIndex < 0 ? null : priceRow.GetCell(numberCellIndex);
                            gridMulPrice[gridMulPriceIndex, numberColIndex].Value = numberCell == null ? "" : numberCell.ToString();
                        }

                    }));
                }
            }
            catch (Exception ex)
            {
                // Logs the full exception and rethrows only its message, which StartImportExcel
                // shows in its generic branch.
                LogHelper.WriteLog(ex.ToString());
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 创建excel文件
        /// </summary>
        /// <param name="table"></param>
        /// <param name="filePath"></param>
        /// <param name="notVisibleColList"></param>
        private void CreateExcel(Table table, string filePath, List<int> notVisibleColList)
        {
            try
            {
                //去除不可见列
                if (notVisibleColList != null)
                {
                    // Walks each row's cells from the end so that removing one does not shift
                    // indices still to be tested. Example: Td [a, b, c, d] with hidden {1, 3}
                    // loses index 3, then 1, leaving [a, c]. The deserialized table itself is
                    // changed.
                    foreach (var tr in table.Tr)
                    {
                        #region 不可见列
                        for (int i = tr.Td.Count - 1; i >= 0; i--)
                        {
                            if (notVisibleColList.Contains(i))
                            {
                                tr.Td.RemoveAt(i);
                            }
                        }
                        #endregion
                    }
                }
                // Only an exact lowercase ".xls" extension gives the binary format; any other path
                // is written as .xlsx.
                string postFix = Path.GetExtension(filePath);
                IWorkbook workbook = postFix.Equals(".xls") ? (IWorkbook)(new HSSFWorkbook()) : new XSSFWorkbook();
                ISheet sheet = workbook.CreateSheet("Sheet0");
                // Widths in characters for the first four columns; NPOI takes 1/256 of a
                // character, so 20 becomes 5120. AutoSizeColumn later resizes every column that
                // gets cells.
                int[] columnWidth = new int[] { 10, 10, 20, 10 };

                for (int i = 0; i < columnWidth.Length; i++)
                {
                    sheet.SetColumnWidth(i, 256 * columnWidth[i]);
                }

                //excel设置表头格式
                ICellStyle headStyle = workbook.CreateCellStyle();
                headStyle.Alignment = HorizontalAlignment.Center;
                headStyle.VerticalAlignment = VerticalAlignment.Center;
                headStyle.BorderBottom = BorderStyle.Thin;
                headStyle.BorderLeft = BorderStyle.Thin;
                headStyle.BorderRight = BorderStyle.Thin;
                headStyle.BorderTop = BorderStyle.Thin;
                //全部单元格设置自动换行
                headStyle.WrapText = true;
                IFont font = workbook.CreateFont();  //创建一个字体样式对象
                font.FontName = "微软雅黑"; //和excel里面的字体对应
                font.Color = HSSFColor.Black.Index; //黑色
                font.Boldweight = (short)FontBoldWeight.Bold; //字体加粗
                headStyle.SetFont(font);

                // Same layout as the header style but with a normal-weight font, used for every
                // row after the first.
                ICellStyle cellStyle = workbook.CreateCellStyle();
                IFont itemStyle = workbook.CreateFont();  //创建一个字体样式对象
                itemStyle.FontName = "微软雅黑"; //和excel里面的字体对应
                itemStyle.Color = HSSFColor.Black.Index; //黑色
                itemStyle.Boldweight = (short)FontBoldWeight.Normal; //字体不加粗
                cellStyle.SetFont(itemStyle);
                cellStyle.BorderBottom = BorderStyle.Thin;
                cellStyle.BorderLeft = BorderStyle.Thin;
                cellStyle.BorderRight = BorderStyle.Thin;
                cellStyle.BorderTop = BorderStyle.Thin;
                cellStyle.WrapText = true;
                cellStyle.Alignment = HorizontalAlignment.Center;
                cellStyle.VerticalAlignment = VerticalAlignment.Center;

                // WriteToExcel swallows its own errors and returns false, so this catch handles
                // only failures before it, such as workbook or style creation.
                if (WriteToExcel(workbook, sheet, headStyle, cellStyle, filePath, table))
                {
                    BaseCommonHelper.ControlInvoke(this, () =>
                    {
                        if (FrmMessage.Show("导出excel文件成功,是否现在打开文件？", FrmMessageType.YesNo) == DialogResult.Yes)
                        {
                            // Opens the saved file with the program the system associates with its
                            // extension.
                            Process.Start(filePath);
                        }
                    });
                }
                else
                {
                    BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal("导出excel文件失败。"));
                }
            }
            catch (Exception ex)
            {
                // Shows the whole exception text, stack trace included, and logs it.
                BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal("导出excel文件异常：" + ex?.ToString()));

                LogHelper.WriteLog("导出物资报价出错", ex);

            }
            finally
            {
                BaseCommonHelper.ControlInvoke(this, () => { HideForm(); });
            }
        }

        /// <summary>  
        /// 保存数据信息到指定文件  
        /// </summary>  
        /// <param name="workbook">工作对象</param>  
        /// <param name="sheet">表格对象</param>  
        /// <param name="headStyle">标题格式</param>
        /// <param name="cellStyle">单元格格式</param>
        /// <param name="filePath">导出的文件路径</param>  
        /// <returns>成功或失败(true/false)</returns>  
        private bool WriteToExcel(IWorkbook workbook, ISheet sheet, ICellStyle headStyle, ICellStyle cellStyle, string filePath, Table table)
        {
            try
            {
                LogHelper.WriteLog("导出Excel开始");
                // SetLoadingProgressContent is called straight from the worker thread below
                // because it marshals each update itself.
                BaseCommonHelper.ControlInvoke(this, () => progressBar.Maximum = table.Tr.Count);
                for (int rIndex = 0; rIndex < table.Tr.Count; rIndex++)
                {
                    SetLoadingProgressContent("正在导出", rIndex + 1, table.Tr.Count);

                    IRow row = sheet.CreateRow(rIndex);
                    for (int cIndex = 0; cIndex < table.Tr[rIndex].Td.Count; cIndex++)
                    {
                        ICell cell = row.CreateCell(cIndex);
                        // The first Tr row is written as the header.
                        cell.CellStyle = rIndex == 0 ? headStyle : cellStyle;
                        // Td items are strings, so SetCellValue takes its string branch for them.
                        SetCellValue(cell, table.Tr[rIndex].Td[cIndex]);

                        // Resizes the column to its current contents; this runs for each cell
                        // written.
                        sheet.AutoSizeColumn(cIndex);
                    }
                }
                LogHelper.WriteLog("导出Excel结束");
                // The workbook is built in memory and written once at the end; File.Create
                // replaces any existing file.
                using (FileStream fs = File.Create(filePath))
                {
                    workbook.Write(fs);
                    fs.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                // Failure is logged and turned into a false result instead of an exception.
                LogHelper.WriteLog("数据导出到Excel失败：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Picks the NPOI overload from the exact runtime type; types not listed are written as
        /// their ToString text.
        /// </summary>
        private void SetCellValue(ICell cell, object obj)
        {
            if (obj.GetType()==typeof(int))
            {
                cell.SetCellValue((int)obj);
            }
            else if (obj.GetType() == typeof(double))
            {
                cell.SetCellValue((double)obj);
            }
            else if (obj.GetType() == typeof(IRichTextString))
            {
                cell.SetCellValue((IRichTextString)obj);
            }
            else if (obj.GetType() == typeof(string))
            {
                cell.SetCellValue(obj.ToString());
            }
            else if (obj.GetType() == typeof(DateTime))
            {
                cell.SetCellValue((DateTime)obj);
            }
            else if (obj.GetType() == typeof(bool))
            {
                cell.SetCellValue((bool)obj);
            }
            else
            {
                cell.SetCellValue(obj.ToString());
            }
        }


        /// <summary>
        /// 设置进度条显示内容
        /// </summary>
        /// <param name="article">第几条</param>
        private void SetLoadingProgressContent(string title,int article, int rowCount)
        {
            // The first progress call swaps the initializing panel for the progress panel.
            BaseCommonHelper.ControlInvoke(this, () => { pnl_Init.Visible = false; pnl_Process.Visible = true; });

            BaseCommonHelper.ControlInvoke(this, () => { lbl_Tip.Text = string.Format("{0}开标一览表", title); });
            BaseCommonHelper.ControlInvoke(this, () => { lbl_Article.Text = string.Format("{0}第{1}条", title, article); });
            // Remaining count is total minus current: item 3 of 10 shows 7 left.
            BaseCommonHelper.ControlInvoke(this, () => { lbl_Residue.Text = string.Format("剩余数据{0}条", rowCount - article); });

            // The value must stay within the Maximum set before the loop; DoEvents lets the form
            // repaint between updates.
            BaseCommonHelper.ControlInvoke(this, () => { progressBar.Value = article; Application.DoEvents(); });
        }

        /// <summary>
        /// Resets the panels so each run starts on the initializing view even after a previous run
        /// switched to progress.
        /// </summary>
        private void ShowForm()
        {
            pnl_Init.Visible = true;
            pnl_Process.Visible = false;
            this.Show();
        }

        /// <summary>
        /// Hides rather than closes, so the shared instance can be shown again.
        /// </summary>
        private void HideForm()
        {
            this.Hide();
        }
    }
    /// <summary>
    /// XML shape read by ExportToExcel: each tr element becomes one Tr entry, and the first entry
    /// is written as the header.
    /// </summary>
    public class Table
    {
        [XmlElement("tr")]
        public List<TR> Tr { get; set; }
    }

    /// <summary>
    /// Each td element becomes one string; its position is the column index that the hidden-column
    /// list refers to.
    /// </summary>
    public class TR
    {
        [XmlElement("td")]
        public List<string> Td { get; set; }
    }
}
