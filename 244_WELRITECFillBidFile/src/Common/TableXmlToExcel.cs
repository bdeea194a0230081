/*
 * Exports a table stored as XML to an Excel workbook at a path the user picks. XmlToExcel runs on
 * the UI thread: it checks the source file and the form, asks for a save path, and deserializes
 * the table. It stores the table, the hidden-column list and the attribute index in fields, then
 * starts a background thread on CreateExcel. CreateExcel strips hidden columns and the attribute
 * column or row from the table, then calls WriteToExcel, which fills the workbook cell by cell
 * through SetCellValue and writes it to disk. Every form update from the worker goes through
 * Invoke, and the form's importing/exporting flag is raised at the start and cleared in the
 * finally block.
 */
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.FrmMessageBox;
using NPOI.HSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using Comm.Library.Log;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.XML;
using NPOI.HSSF.Util;
using WELRITEC.FillBidFile.Controls;

using BorderStyle = NPOI.SS.UserModel.BorderStyle;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;
namespace WELRITEC.FillBidFile.Common
{
    public class TableXmlToExcel
    {
        private string filePath = "";
        private WELRITEC.BidPriceLibrary.Model.SourceGridTable table = null;
        /// <summary>
        /// Column positions, in the table's original column order, removed from every row before
        /// export; null skips that step.
        /// </summary>
        private List<int> notVisibleColIndexList = new List<int>();
        /// <summary>
        /// Index of the attribute column (type 01) or row (type 02) to drop; -1 matches no index,
        /// so nothing is removed.
        /// </summary>
        private int AttIndex = -1;
        /// <summary>
        /// Form that receives loading and progress updates; every call to it from the worker thread
        /// is marshalled with Invoke.
        /// </summary>
        private WELRITEC.FillBidFile.Controls.FrmFillTable reminderForm;


        /// <summary>
        /// Excel导出方法
        /// </summary>
        public void XmlToExcel(string path, List<int> notVisibleColList, int attIndex, WELRITEC.FillBidFile.Controls.FrmFillTable frm)
        {
            // The source XML must exist on disk; otherwise a message is shown and nothing else
            // happens.
            if (!File.Exists(path))
            {
                MessageBox.Show(frm?.TableName + "不存在无法导出模板！");
                return;
            }

            if (frm == null)
            {
                MessageBox.Show(frm?.TableName + "为空，请关闭投标文件制作工具重新打开后再试");
                return;
            }
            // These fields are read by CreateExcel on the worker thread, so they must be set
            // before the thread starts.
            reminderForm = frm;
            notVisibleColIndexList = notVisibleColList;
            AttIndex = attIndex;
            // 创建SaveFileDialog对象  
            SaveFileDialog sf = new SaveFileDialog();

            //设置对话框的标题
            sf.Title = "请选择要导出的文件路径";
            //设置Excel文件的格式
            sf.Filter = "Excel文件（*.xlsx）|*.xlsx";
            // The form's caption becomes the suggested file name, e.g. a caption of Summary gives
            // Summary.xlsx.
            if (!string.IsNullOrEmpty(frm.Text))
            {
                sf.FileName = frm.Text + ".xlsx";
            }


            //选择导出Excel文件的路径 
            if (sf.ShowDialog() == DialogResult.OK)
            {
                table = new SourceGridTable();
                table = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(path, "table");
                // When deserializing with the "table" root returns null, no thread starts and the
                // user gets no message.
                if (table != null)
                {
                    filePath = sf.FileName.Replace($"\\", "-");
                    // The export runs off the UI thread so the form can keep showing the loading
                    // indicator; XmlToExcel returns right after Start.
                    Thread myThread = new Thread(CreateExcel);
                    myThread.Start();
                }
            }

            return;
        }
        private void CreateExcel()
        {
            try
            {
                // Set before any work so the form knows an export is in progress; the finally
                // block clears it.
                reminderForm.IsImportingOrExporting = true;
                this.reminderForm.Invoke(new MethodInvoker(() =>
                {
                    //同步UI显示 
                    this.reminderForm.SetLoadingVisible(true);
                    this.reminderForm.SetLoading("正在导出，请稍等.....");
                }));
                if (table != null)
                {
                    if (notVisibleColIndexList != null)
                    {

                        foreach (var row in table.SourceGridRows)
                        {
                            // Columns are walked from last to first so RemoveAt does not shift
                            // indices still to be checked; e.g. hiding {1,3} in a five-column row
                            // removes index 3, then 1, leaving original columns 0, 2 and 4.
                            for (var i = row.SourceGridColumns.Count - 1; i >= 0; i--)
                            {
                                if (notVisibleColIndexList.Contains(i))
                                {
                                    row.SourceGridColumns.RemoveAt(i);
                                }
                            }
                        }
                    }
                    // For type 01 the attribute is a column, and AttIndex is compared with
                    // positions after hidden columns are gone, so it counts only the remaining
                    // columns.
                    if (reminderForm.TableType == "01")
                    {
                        foreach (var row in table.SourceGridRows)
                        {
                            for (var i = row.SourceGridColumns.Count - 1; i >= 0; i--)
                            {
                                if (AttIndex == i)
                                {
                                    row.SourceGridColumns.RemoveAt(i);
                                }
                            }
                        }
                    }
                    else if (reminderForm.TableType == "02")
                    {
                        // For type 02 the attribute is a whole row, removed by its index in the
                        // row list.
                        for (var i = table.SourceGridRows.Count; i >= 0; i--)
                        {
                            if (AttIndex == i)
                            {
                                table.SourceGridRows.RemoveAt(i);
                            }
                        }
                    }


                }
                // Runs on the worker thread; the success message below is shown only if
                // WriteToExcel returns without throwing.
                WriteToExcel(filePath, table);
                this.reminderForm.Invoke(new MethodInvoker(() =>
                {
                    //同步UI显示 
                    this.reminderForm.SetLoadingVisible(false);
                    this.reminderForm.SetLoading("正在导出Excel文件，请稍等...");
                    FrmMessage.ShowModal("导出Excel模板成功！");
                }));

            }
            catch (Exception ex)
            {
                // On failure the exception is logged and the loading indicator and progress bar
                // are hidden; no error message is shown to the user.
                LogHelper.WriteLog("导出Excel文件异常", ex);
                this.reminderForm.Invoke(new MethodInvoker(() =>
                {
                    //同步UI显示 
                    this.reminderForm.SetLoadingVisible(false);
                    this.reminderForm.SetLoading("正在导出Excel文件，请稍等...");
                    this.reminderForm.SetLoadingProgressVisible(false, 100);
                    this.reminderForm.SetLoadingProgressContent("正在导出", 1, 100);
                }));

            }
            finally
            {
                // Runs after both success and failure, so the form leaves the loading state and
                // its export flag is cleared on the UI thread.
                this.reminderForm.Invoke(new MethodInvoker(() =>
                {
                    //同步UI显示 
                    this.reminderForm.SetLoadingVisible(false);
                    this.reminderForm.SetLoading("正在导出Excel文件，请稍等...");
                    this.reminderForm.SetLoadingProgressVisible(false, 100);
                    this.reminderForm.SetLoadingProgressContent("正在导出", 1, 100);
                    reminderForm.isImportingOrExporting = false;
                }));
            }


        }
        private void WriteToExcel(string filePath, SourceGridTable table)
        {
            //打开Excel文件对象
            IWorkbook workbook;
            // The extension check is case-sensitive: only ".xls" gives the older binary format,
            // and anything else, including the dialog's .xlsx, gives XSSF.
            string fileExt = Path.GetExtension(filePath);
            //XSSFWorkbook 适用XLSX格式，HSSFWorkbook 适用XLS格式
            if (fileExt.Equals(".xls"))
            {
                workbook = new HSSFWorkbook();
            }
            else
            {
                workbook = new XSSFWorkbook();
            }
            //创建一个cell显示样式
            ICellStyle style = workbook.CreateCellStyle();
            // Bold style for header cells, with centred text, thin borders and wrapped text.
            style.Alignment = HorizontalAlignment.Center;
            style.VerticalAlignment = VerticalAlignment.Center;
            style.BorderBottom = BorderStyle.Thin;
            style.BorderLeft = BorderStyle.Thin;
            style.BorderRight = BorderStyle.Thin;
            style.BorderTop = BorderStyle.Thin;
            style.WrapText = true;
            //创建字体样式
            IFont headerFont = workbook.CreateFont();
            headerFont.FontName = "微软雅黑";
            headerFont.Color = HSSFColor.Black.Index;
            headerFont.Boldweight = (short)FontBoldWeight.Bold;
            style.SetFont(headerFont);

            //RichTextString
            ICellStyle style_richtxt = workbook.CreateCellStyle();
            // Same layout with a normal-weight font, used for every non-header cell.
            IFont headerFont_richtxt = workbook.CreateFont();
            headerFont_richtxt.FontName = "微软雅黑";
            headerFont_richtxt.Color = HSSFColor.Black.Index;
            headerFont_richtxt.Boldweight = (short)FontBoldWeight.Normal;
            style_richtxt.SetFont(headerFont_richtxt);
            style_richtxt.BorderBottom = BorderStyle.Thin;
            style_richtxt.BorderLeft = BorderStyle.Thin;
            style_richtxt.BorderRight = BorderStyle.Thin;
            style_richtxt.BorderTop = BorderStyle.Thin;
            style_richtxt.WrapText = true;
            style_richtxt.Alignment = HorizontalAlignment.Center;
            style_richtxt.VerticalAlignment = VerticalAlignment.Center;
            //创建Sheet页格式
            ISheet sheet = workbook.CreateSheet("Sheet0");


            int[] columns = { 10, 10, 20, 10};
            //设置Excel每一列的宽度
            for (int i = 0; i < columns.Length; i++)
            {
                // Widths are in 1/256 of a character, so 20 becomes 5120; the first four columns
                // start at 10, 10, 20 and 10 characters before AutoSizeColumn resizes them.
                sheet.SetColumnWidth(i, 256 * columns[i]);
            }


            LogHelper.WriteLog("导出Excel开始");
            this.reminderForm.Invoke(new MethodInvoker(() =>
            {
                //同步UI显示 
                this.reminderForm.SetLoadingVisible(false);
                this.reminderForm.SetLoading("正在生成Excel文件，请稍等...");
                // The progress bar's maximum is the row count left after the removals in
                // CreateExcel.
                this.reminderForm.SetLoadingProgressVisible(true, table.SourceGridRows.Count);
            }));
            for (int i = 0; i < table.SourceGridRows.Count; i++)
            {

                this.reminderForm.Invoke(new MethodInvoker(() =>
                {
                    // Invoke blocks until the UI thread runs the delegate, so i still holds the
                    // current row here; row 0 of 50 reports 1 of 50.
                    this.reminderForm.SetLoadingProgressContent("正在导出", (i + 1), table.SourceGridRows.Count);
                }));
                IRow row = sheet.CreateRow(i);

                for (var j = 0; j < table.SourceGridRows[i].SourceGridColumns.Count; j++)
                {
                    ICell cell = row.CreateCell(j);

                    // Type 01 treats the first row as the header and type 02 the first column; any
                    // other type leaves cells in the workbook's default style.
                    if (reminderForm.TableType == "01")
                    {
                        cell.CellStyle = i == 0 ? style : style_richtxt;
                    }
                    else if (reminderForm.TableType == "02")
                    {
                        cell.CellStyle = j == 0 ? style : style_richtxt;
                    }
                    // A null value is replaced by an empty string, so SetCellValue always receives
                    // an object.
                    object obj = table.SourceGridRows[i].SourceGridColumns[j].ContentValue != null ? table.SourceGridRows[i].SourceGridColumns[j].ContentValue : string.Empty;

                    SetCellValue(cell, obj);
                    // The column is resized after every cell, so its width follows the longest
                    // content written to it so far.
                    sheet.AutoSizeColumn(j);
                }

            }
            this.reminderForm.Invoke(new MethodInvoker(() =>
            {

                this.reminderForm.SetLoadingProgressVisible(false, 100);
                this.reminderForm.SetLoadingProgressContent("正在导出", 1, 100);
            }));
            LogHelper.WriteLog("导出Excel结束");
            // Failures opening or writing the file are logged and not rethrown, so CreateExcel
            // still goes on to its success step.
            try
            {
                FileStream sw = File.OpenWrite(filePath);
                workbook.Write(sw);
                sw.Close();
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("导出Excel失败：", ex);
            }

        }


        /// <summary>
        /// Picks the cell setter by the value's exact runtime type, so subclasses do not match
        /// their base entry; unlisted types such as decimal are written as text from ToString, e.g.
        /// 12.5m becomes the string "12.5".
        /// </summary>
        private void SetCellValue(ICell cell, object obj)
        {
            if (obj.GetType() == typeof(int))
                cell.SetCellValue((int)obj);
            else if (obj.GetType() == typeof(double))
                cell.SetCellValue((double)obj);
            else if (obj.GetType() == typeof(IRichTextString))
                cell.SetCellValue((IRichTextString)obj);
            else if (obj.GetType() == typeof(string))
                cell.SetCellValue((string)obj);
            else if (obj.GetType() == typeof(DateTime))
                cell.SetCellValue((DateTime)obj);
            else if (obj.GetType() == typeof(bool))
                cell.SetCellValue((bool)obj);
            else
                cell.SetCellValue(obj.ToString());
        }
    }
}
