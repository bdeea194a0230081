using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Text;
using Comm.Library.XML;
using NPOI.SS.UserModel;
using WELRITEC.BillProject;
using WELRITEC.BillProject.DAL;
using WELRITEC.BillProject.DataModel;
using WELRITEC.BillProject.Model;

namespace WELRITEC.Bill.HB.DBUtility
{
    /// <summary>
    /// 清单Excel导入（静态入口）：按项目编辑目录中 ExcelModel.xml 的表配置（工作表、目标表、起始行、列对应）
    /// 检查所选Excel并把各表的行写入清单数据库（AccessHelper 当前打开的 bill.mdb）
    /// </summary>
    public static class ExcelHelper
    {
        /// <summary>Excel导入配置（ExcelModel.xml）所在目录：项目编辑目录</summary>
        public static string stcWorkPath;

        /// <summary>上次检查中必填列为空的行（“工作表:行号”）</summary>
        public static List<string> inValidRow = new List<string>();

        private static string checkedFile;

        /// <summary>导入进度提示</summary>
        public delegate void OnHintEvent(string hint);

        /// <summary>清单项目的Excel导入结果</summary>
        public enum IMPORT_RESULT
        {
            SUCCESS,
            EXCEL_CELL_EXCEPTION,
            CHECK_FAILURE,
            MATCH_FAILURE
        }

        private static HbExcelDalHelper helper;

        /// <summary>清单项目的导入（工作表按模板匹配、分析、写入）是 119 的 HbExcelDalHelper，模板在 stcWorkPath</summary>
        private static HbExcelDalHelper Helper
        {
            get
            {
                if (helper == null)
                {
                    helper = new HbExcelDalHelper();
                    helper.ExcelHelperInit();
                }
                helper.WorkPath = stcWorkPath;
                return helper;
            }
        }

        public static event OnHintEvent OnHint
        {
            add { Helper.OnHint += value.Invoke; }
            remove { Helper.OnHint -= value.Invoke; }
        }

        /// <summary>模板中的表与所选Excel中的表的匹配结果（ImportFileCheck 之后）</summary>
        public static List<MatchSheet> stcMatchList
        {
            get { return Helper.MatchList; }
        }

        /// <summary>上次分析中未通过的清单行</summary>
        public static List<MatchResult> mrList
        {
            get { return Helper.MatchErrorList ?? new List<MatchResult>(); }
        }

        public static Dictionary<IMPORT_RESULT, string> DIC_ERROR
        {
            get
            {
                Dictionary<IMPORT_RESULT, string> errors = new Dictionary<IMPORT_RESULT, string>();
                foreach (KeyValuePair<BillCommonHelper.IMPORT_RESULT, string> error in Helper.DicError)
                {
                    errors[Result(error.Key)] = error.Value;
                }
                return errors;
            }
        }

        /// <summary>读取Excel并与模板 configFile 的表匹配；打不开或缺少必需的表时返回空串</summary>
        public static string ImportFileCheck(string filePath, string configFile)
        {
            string msg;
            return Helper.ImportFileCheck(filePath, configFile, out msg) == 0 ? filePath : string.Empty;
        }

        /// <summary>分析匹配到的表，生成要写入单位工程 constructId 的数据</summary>
        public static IMPORT_RESULT AnalysisData(List<MatchSheet> matchList, string constructId)
        {
            bool hasExceedLimitPrice = false;
            Helper.ImportId = constructId;
            return Result(Helper.AnalysisData(matchList, constructId, ref hasExceedLimitPrice));
        }

        /// <summary>把分析结果写入清单数据库（先删除该单位工程原有的数据）</summary>
        public static void UpdateData()
        {
            Helper.UpdateData();
        }

        /// <summary>删除单位工程 constructId 导入的各表数据</summary>
        public static void DeletData(string constructId)
        {
            foreach (string table in new[] { "obe_project_summary", "obe_bill_table", "obe_measure_table", "obe_extra_table", "obe_material_summary",
                "obe_provisional_sums", "obe_tax_fees", "obe_day_works", "obe_add_tax", "obe_jxs_tax" })
            {
                AccessHelper.ExecuteNonQuery("DELETE FROM " + table + " WHERE PROJECT_ID = ?", new OleDbParameter("@PROJECT_ID", constructId ?? string.Empty));
            }
        }

        private static IMPORT_RESULT Result(BillCommonHelper.IMPORT_RESULT result)
        {
            switch (result)
            {
                case BillCommonHelper.IMPORT_RESULT.SUCCESS:
                    return IMPORT_RESULT.SUCCESS;
                case BillCommonHelper.IMPORT_RESULT.ANALYSIS_ERROR:
                    return IMPORT_RESULT.EXCEL_CELL_EXCEPTION;
                case BillCommonHelper.IMPORT_RESULT.MATCH_FAIL_OTHER:
                    return IMPORT_RESULT.CHECK_FAILURE;
                default:
                    return IMPORT_RESULT.MATCH_FAILURE;
            }
        }

        /// <summary>
        /// 检查Excel：能否打开，配置中必需的工作表是否都在；必填列为空的行记入 inValidRow
        /// </summary>
        public static bool CheckBillFile(string filePath, ref string errorMsg)
        {
            inValidRow = new List<string>();
            checkedFile = null;
            try
            {
                IWorkbook workbook = OpenWorkbook(filePath);
                foreach (ExcelData excelData in LoadConfig())
                {
                    ISheet sheet = workbook.GetSheet(excelData.SheetName);
                    if (sheet == null)
                    {
                        if (excelData.IsMust)
                        {
                            errorMsg = string.Format("Excel中缺少工作表<{0}>", excelData.SheetName);
                            return false;
                        }
                        continue;
                    }
                    List<ConstractValue> columns = SerielsConstractValue(excelData.ConstractValue);
                    for (int i = excelData.StartRow; i <= sheet.LastRowNum; i++)
                    {
                        IRow row = sheet.GetRow(i);
                        if (IsEmptyRow(row))
                        {
                            continue;
                        }
                        foreach (ConstractValue column in columns)
                        {
                            if (column.IsMust && string.IsNullOrEmpty(CellText(row, column.ActualColumnIndex)))
                            {
                                inValidRow.Add(string.Format("{0}:{1}", excelData.SheetName, i + 1));
                                break;
                            }
                        }
                    }
                }
                checkedFile = filePath;
                return true;
            }
            catch (Exception ex)
            {
                errorMsg = "Excel文件无法读取：" + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 把上次检查的Excel按配置写入单位工程 constructId 的各表（先清除该单位工程的原数据，跳过必填列为空的行），返回写入的行数
        /// </summary>
        public static int AnalysisExcelData(string constructId, ref string errorMsg)
        {
            int count = 0;
            try
            {
                IWorkbook workbook = OpenWorkbook(checkedFile);
                foreach (ExcelData excelData in LoadConfig())
                {
                    ISheet sheet = workbook.GetSheet(excelData.SheetName);
                    if (sheet == null || string.IsNullOrEmpty(excelData.TableName))
                    {
                        continue;
                    }
                    List<ConstractValue> columns = SerielsConstractValue(excelData.ConstractValue)
                        .FindAll(p => !string.IsNullOrEmpty(p.ColumnName) && p.ActualColumnIndex >= 0);
                    if (columns.Count == 0)
                    {
                        continue;
                    }
                    AccessHelper.ExecuteNonQuery("delete from " + excelData.TableName + " where PROJECT_ID = ?",
                        new OleDbParameter("@PROJECT_ID", constructId));
                    StringBuilder colSB = new StringBuilder("PROJECT_ID,SORT_NO");
                    StringBuilder markSB = new StringBuilder("?,?");
                    foreach (ConstractValue column in columns)
                    {
                        colSB.Append("," + column.ColumnName);
                        markSB.Append(",?");
                    }
                    string sql = "insert into " + excelData.TableName + " (" + colSB + ") values (" + markSB + ")";
                    int sortNo = 0;
                    for (int i = excelData.StartRow; i <= sheet.LastRowNum; i++)
                    {
                        IRow row = sheet.GetRow(i);
                        if (IsEmptyRow(row) || inValidRow.Contains(string.Format("{0}:{1}", excelData.SheetName, i + 1)))
                        {
                            continue;
                        }
                        List<OleDbParameter> param = new List<OleDbParameter>();
                        param.Add(new OleDbParameter("@PROJECT_ID", constructId));
                        param.Add(new OleDbParameter("@SORT_NO", ++sortNo));
                        foreach (ConstractValue column in columns)
                        {
                            string text = CellText(row, column.ActualColumnIndex);
                            double number;
                            object value = text;
                            if (string.Equals(column.ColumnType, "double", StringComparison.OrdinalIgnoreCase))
                            {
                                value = double.TryParse(text, out number) ? (object)number : DBNull.Value;
                            }
                            param.Add(new OleDbParameter("@" + column.ColumnName, value));
                        }
                        count += AccessHelper.ExecuteNonQuery(sql, param.ToArray());
                    }
                }
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }
            return count;
        }

        /// <summary>
        /// 工作表的各行（每行各单元格的文本，行宽取工作表最宽的一行）
        /// </summary>
        public static List<string[]> GetDatasFromSheet(string filePath, string sheetName, ref string msg)
        {
            List<string[]> datas = new List<string[]>();
            try
            {
                ISheet sheet = OpenWorkbook(filePath).GetSheet(sheetName);
                if (sheet == null)
                {
                    msg = string.Format("Excel中缺少工作表<{0}>", sheetName);
                    return datas;
                }
                int width = 0;
                for (int i = sheet.FirstRowNum; i <= sheet.LastRowNum; i++)
                {
                    IRow row = sheet.GetRow(i);
                    if (row != null && row.LastCellNum > width)
                    {
                        width = row.LastCellNum;
                    }
                }
                for (int i = sheet.FirstRowNum; i <= sheet.LastRowNum; i++)
                {
                    IRow row = sheet.GetRow(i);
                    string[] values = new string[width];
                    for (int j = 0; j < width; j++)
                    {
                        values[j] = CellText(row, j);
                    }
                    datas.Add(values);
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
            return datas;
        }

        /// <summary>
        /// 表配置的列对应串（“列序号:列名,类型,是否必填,Excel列序号,Excel列名,关键列名”，以“;”分隔）还原为列表
        /// </summary>
        public static List<ConstractValue> SerielsConstractValue(string constractValue)
        {
            List<ConstractValue> list = new List<ConstractValue>();
            if (string.IsNullOrEmpty(constractValue))
            {
                return list;
            }
            foreach (string item in constractValue.Split(';'))
            {
                int colon = item.IndexOf(':');
                if (colon < 0)
                {
                    continue;
                }
                string[] parts = item.Substring(colon + 1).Split(',');
                ConstractValue value = new ConstractValue();
                int index;
                value.ColumnIndex = int.TryParse(item.Substring(0, colon), out index) ? index : -1;
                value.ColumnName = parts[0];
                value.ColumnType = parts.Length > 1 ? parts[1] : string.Empty;
                value.IsMust = parts.Length > 2 && parts[2] == "true";
                value.ActualColumnIndex = parts.Length > 3 ? ColumnIndexOf(parts[3]) : -1;
                value.ActualColumnName = parts.Length > 4 ? parts[4] : string.Empty;
                value.KeyColumnName = parts.Length > 5 ? parts[5] : string.Empty;
                list.Add(value);
            }
            return list;
        }

        /// <summary>Excel列：序号（“3”）或列字母（“D”），均从0起</summary>
        private static int ColumnIndexOf(string column)
        {
            int index;
            if (int.TryParse(column, out index))
            {
                return index;
            }
            index = 0;
            foreach (char c in column.Trim().ToUpperInvariant())
            {
                if (c < 'A' || c > 'Z')
                {
                    return -1;
                }
                index = index * 26 + (c - 'A' + 1);
            }
            return index - 1;
        }

        private static List<ExcelData> LoadConfig()
        {
            return XmlSerializerHelper.DeserializerFromFile<List<ExcelData>>(Path.Combine(stcWorkPath, "ExcelModel.xml"), "Data")
                ?? new List<ExcelData>();
        }

        private static IWorkbook OpenWorkbook(string filePath)
        {
            using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read))
            {
                return WorkbookFactory.Create(fs);
            }
        }

        private static bool IsEmptyRow(IRow row)
        {
            if (row == null)
            {
                return true;
            }
            for (int j = 0; j < row.LastCellNum; j++)
            {
                if (!string.IsNullOrEmpty(CellText(row, j)))
                {
                    return false;
                }
            }
            return true;
        }

        private static string CellText(IRow row, int index)
        {
            if (row == null || index < 0)
            {
                return string.Empty;
            }
            ICell cell = row.GetCell(index);
            return cell == null ? string.Empty : cell.ToString().Trim();
        }
    }
}
