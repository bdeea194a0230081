/*
 * Exports the rows shown in an ObjectListView to an Excel file with NPOI. ConvertToExcel picks the
 * workbook format from the file path and writes a merged title row. It then writes a header row of
 * column captions, with widths taken from the on-screen columns, followed by one row per list
 * item. It reports either a fixed success text or the exception text through msg.
 */
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.IO;
using ObjectListViewEx;
using NPOI.SS.Util;

namespace WELRITEC.NonTenderQuotedPrice.Common
{
    public class SubjectInfoToExcel
    {
        /// <summary>
        /// 将选择的数据转化为Excel表格返回
        /// </summary>
        /// <param name="Columndata"></param>
        /// <param name="olvSubjectInfo"></param>
        /// <param name="title"></param>
        /// <param name="filepath"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool ConvertToExcel(List<string> Columndata,ObjectListView olvSubjectInfo, string title,string filepath, out string msg)
        {
            FileStream fs = null;
            try
            {
                IWorkbook wk = null;
                string extension = Path.GetExtension(filepath);
                // ".xlsx" is tested first because ".xls" also matches inside ".xlsx", so
                // "quote.xlsx" gets an XSSF workbook and "quote.xls" an HSSF one. A path
                // containing neither leaves wk null, so the first style call throws and the method
                // returns false.
                if (filepath.IndexOf(".xlsx") > 0)
                {
                    wk = new XSSFWorkbook();//2007以上版本
                }
                else if (filepath.IndexOf(".xls") > 0)
                {
                    wk = new HSSFWorkbook();
                }
                // FileMode.Create truncates an existing file. If an exception is thrown, the
                // stream is disposed in the catch block.
                fs = new FileStream(filepath, FileMode.Create, FileAccess.ReadWrite);

                //表头字体
                ICellStyle t_styleTitle = wk.CreateCellStyle();
                t_styleTitle.Alignment = HorizontalAlignment.Center;
                t_styleTitle.VerticalAlignment = VerticalAlignment.Center;
                t_styleTitle.WrapText = true;
                IFont t_fontTitle = wk.CreateFont();
                t_fontTitle.FontName = "微软雅黑";
                t_fontTitle.Color = HSSFColor.Black.Index;
                t_fontTitle.Boldweight = (short)FontBoldWeight.Bold;//粗体
                t_styleTitle.SetFont(t_fontTitle);

                //数据字体
                ICellStyle t_styleHead = wk.CreateCellStyle(); ;
                IFont t_fontHead = wk.CreateFont();
                t_fontHead.FontName = "微软雅黑";
                t_fontHead.Color = HSSFColor.Black.Index;
                t_styleHead.SetFont(t_fontHead);
                t_styleHead.WrapText = true;
                t_styleHead.Alignment = HorizontalAlignment.Center;
                t_styleHead.VerticalAlignment = VerticalAlignment.Center;

                ICellStyle t_styleCell = wk.CreateCellStyle(); ;
                IFont t_fontCell = wk.CreateFont();
                t_fontCell.FontName = "微软雅黑";
                t_fontCell.Color = HSSFColor.Black.Index;
                t_styleCell.SetFont(t_fontCell);
                t_styleCell.WrapText = true;
                t_styleCell.Alignment = HorizontalAlignment.Left;
                t_styleCell.VerticalAlignment = VerticalAlignment.Center;

                //标题字体
                ICellStyle m_styleCell = wk.CreateCellStyle(); ;
                IFont m_fontCell = wk.CreateFont();
                m_fontCell.FontName = "微软雅黑";
                m_fontCell.Boldweight = (short)FontBoldWeight.Bold;//粗体
                m_fontCell.Color = HSSFColor.Black.Index;
                m_styleCell.SetFont(m_fontCell);
                m_styleCell.WrapText = true;
                m_styleCell.Alignment = HorizontalAlignment.Left;
                m_styleCell.VerticalAlignment = VerticalAlignment.Center;

                //创建工作表
                ISheet sheet = wk.CreateSheet("报价物资明细");
                //创建标题行
                IRow row = sheet.CreateRow(0);
                // Row 0 holds the title, row 1 the captions, and item rows start at row 2.
                row.CreateCell(0).SetCellValue(title + "报价物资明细");
                //设置 单元格高度
                row.Height = 20 * 30;
                //合并列头
                CellRangeAddress callRangeAddress = new CellRangeAddress(0, 0, 0, olvSubjectInfo.Columns.Count - 1);
                // The title cell is merged across columns 0 to Columns.Count − 1, so it spans
                // every exported column.
                sheet.AddMergedRegion(callRangeAddress);
                row.GetCell(0).CellStyle = m_styleCell;
                //创建一行表头
                IRow rowHead = sheet.CreateRow(1);
                // NPOI column widths are in 1/256 of a character, so 256 * Width / 4 gives one
                // character per four pixels. For example, a 100-pixel column becomes 6400 units,
                // or 25 characters.
                for (int k = 0; k < olvSubjectInfo.Columns.Count; k++)
                {
                    //设置列宽
                    sheet.SetColumnWidth(k, 256 * olvSubjectInfo.Columns[k].Width / 4); 
                    rowHead.CreateCell(k).SetCellValue(olvSubjectInfo.Columns[k].Text);
                    rowHead.GetCell(k).CellStyle = t_styleTitle;
                }
                //写入数据
                for (int i = 0; i < olvSubjectInfo.Items.Count; i++)
                {
                    // Items and sub-items are read by index, so every item needs one sub-item for
                    // each column.
                    IRow rowtemp = sheet.CreateRow(i + 2);
                    // This line sets the height of the data row.
                    rowtemp.Height = 20 * 20;
                    for (int j = 0; j < olvSubjectInfo.Columns.Count; j++)
                    {
                        // Cells whose text is "True" or "False" are written as the Chinese yes and
                        // no characters; any other text is copied as is.
                        if (olvSubjectInfo.Items[i].SubItems[j].Text == "False")
                        {

                            rowtemp.CreateCell(j).SetCellValue("否");
                        }
                        else if (olvSubjectInfo.Items[i].SubItems[j].Text == "True")
                        {
                            rowtemp.CreateCell(j).SetCellValue("是");
                        }
                        else
                        {
                            rowtemp.CreateCell(j).SetCellValue(olvSubjectInfo.Items[i].SubItems[j].Text);
                        }                       
                        rowtemp.GetCell(j).CellStyle = t_styleHead;
                        
                    }
                }
                //写入到文件
                wk.Write(fs);
                // The stream is disposed right after writing, which closes the file before the
                // method returns.
                fs.Dispose();
                
                msg = "已保存至本地";
                return true;
            }
            catch (Exception ex)
            {
                // On failure the stream is released if it was opened; the file may already have
                // been created or truncated by then.
                if (fs != null) fs.Dispose();
                msg = ex.ToString ();
                return false;
            }
        }
    }
}
