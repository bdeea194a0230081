/*
 * Checks and imports a bid Excel workbook for bill type "10", turns its rows into bill models, and
 * compares the bid bill items with tender items stored in an Access database. ImportFileCheck
 * opens the workbook and reads the sheet rules from an XML file under WorkPath. It expands one
 * template rule into a required rule for each section listed on the total-price sheet, then pairs
 * workbook sheets with rules in MatchList. AnalySisData builds one model per row by reflection.
 * BillTable rows go to AssignSpecialDeal, which uses billProjectCode and the stage-length
 * properties to set KIND and SORT_NO before filing each row into TB_billList, TBDE_billList and
 * BillList. SelectBillData fills ZB_billList, and MatchBill compares it with TB_billList to fill
 * MatchErrorList.
 */
using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.BillProject.DataModel;
using WELRITEC.BillProject.Model;
using WELRITEC.Res;
using Comm.Library.Log;
using Comm.Library.XML;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace WELRITEC.BillProject.DAL
{
    /// <summary>
    /// Excel data-access class for this bill type; the base class supplies the shared lists
    /// (MatchList, BillList, TB_billList, ZB_billList and others) that these overrides fill and
    /// read.
    /// </summary>
    public class HnExcelHelper : ExcelDALBase
    {
        public static bool stcIsSuccess = false;
        public static string errStr = string.Empty;
        protected static List<DataRow> oldOthreProjList;
        /// <summary>
        /// Letter prefix of the bill codes; it stays empty until AssignSpecialDeal sees a code made
        /// of letters plus one digit, and every stage length below is derived from it.
        /// </summary>
        private string billProjectCode;
        /// <summary>
        /// Property whose source cells are joined into one code, with numeric cells zero-padded to
        /// two digits.
        /// </summary>
        private const string specialDealColumnName = "BILL_CODE";


        #region 重写父类方法
        /// <summary>
        /// 清单第一阶段项目长度
        /// </summary>
        private int FirstStageCode
        {
            get
            {
                // Prefix plus one digit; with prefix "A" this is 2, so the later stages are 4, 6,
                // 10 and 12. With an empty prefix it is 1.
                return (billProjectCode + "3").Length;
            }
        }

        /// <summary>
        /// 清单第一阶段差额长度
        /// </summary>
        private int DifFirstStageCode
        {
            get { return FirstStageCode + "01".Length; }
        }

        /// <summary>
        /// 清单第二阶段长度
        /// </summary>
        private int SecondStageCode
        {
            get { return DifFirstStageCode + "01".Length; }
        }

        /// <summary>
        /// 清单第三阶段长度
        /// </summary>
        private int ThirdStageCode
        {
            get { return SecondStageCode + "AA01".Length; }
        }

        /// <summary>
        /// 清单第四阶段长度
        /// </summary>
        private int FourthStageCode
        {
            get
            {
                return ThirdStageCode + "01".Length;
            }
        }

        public override string BillType
        {
            get
            {
                // Bill type code reported to the base class for this importer.
                return "10";
            }
        }
        public override string ExportBillFileName { get { return "HNBillExModel.txt"; } }
        public override string BillTemplateDbPath
        {
            get
            {
                return BillCommonHelper.BillTemplateDbPath.HnbillTemplateDbPath;
            }
        }

        public override string CreateReportPath
        {
            get
            {
                return @"\Hn";
            }
        }
        /// <summary>
        /// Running count of BillTable rows seen during an import, used as SORT_NO; DeletData resets
        /// it to 0.
        /// </summary>
        private int billCount;

        /// <summary>
        /// 导入excel文件校验；如果匹配成功返回0 ，匹配失败返回-1，异常返回-2
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public override int ImportFileCheck(string filePath, string fileName, out string msg)
        {
            // Return codes also include -3 when the section rows on the total-price sheet cannot
            // be bounded, and -4 when configured headers are missing; msg then holds the reason.
            msg = string.Empty;

            try
            {
                // The stream is opened read-only and is disposed on every return path, including
                // the early -3 and -4 returns.
                using (FileStream streamReader = System.IO.File.Open(filePath, FileMode.Open, FileAccess.Read))
                {
                    string isok = "Y";

                    // The lists are rebuilt on each call, so a second check drops the results of
                    // the first.
                    MatchList = new List<MatchSheet>();
                    TotalList = new List<MatchSheet>();
                    SheetNameList = new List<string>();
                    workbook = WorkbookFactory.Create(streamReader);

                    // Each ExcelData entry describes one expected sheet: its name, whether it is
                    // required, its header-to-column map and the model type its rows become.
                    var ds = XmlSerializerHelper.DeserializerFromFile<List<ExcelData>>(Path.Combine(WorkPath, fileName), "Data");
                    // Special rules are expanded into several sheet rules below; plain rules are
                    // matched by name as they stand.
                    var allowExcelDatas = ds.FindAll(c => c.IsSpecialGetData);
                    var notAllowExcelDatas = ds.FindAll(c => !c.IsSpecialGetData);

                    if (notAllowExcelDatas != null)
                        foreach (var bi in notAllowExcelDatas)
                        {
                            // Plain rules start unmatched and are paired with sheets in the loop
                            // after the expansion.
                            MatchList.Add(new MatchSheet() { IsMatch = false, IsMust = bi.IsMust, MatchName = bi.SheetName, ExcelDataMath = bi });

                        }
                    if (allowExcelDatas != null)
                    {
                        foreach (var item in allowExcelDatas)
                        {
                            // Only this rule is expanded, and it serves as the template cloned for
                            // each section sheet.
                            if (item.SheetName.Equals("分部分项工程量清单计价表"))
                            {
                                #region
                                for (int i = 0; i < workbook.NumberOfSheets; i++)
                                {
                                    string name = workbook.GetSheetName(i);
                                    var sheet = workbook.GetSheet(name);
                                    // Contains is used, so a sheet name with extra text around
                                    // this title still drives the expansion.
                                    if (name.Contains("工程项目投标总价表"))
                                    {
                                        Dictionary<string, string> dic = new Dictionary<string, string>();
                                        var data = ds.Find(c => c.SheetName.Equals("工程项目投标总价表"));
                                        // ConstractValue is a ';'-separated list of
                                        // "header:column" pairs. Everything before the last ':' is
                                        // rejoined as the key, so "a:b:DISP_NO" gives key "a:b"
                                        // and value "DISP_NO". A repeated header throws inside the
                                        // try and yields -2.
                                        var cov = data.ConstractValue.Split(';');
                                        foreach (var vl in cov)
                                        {
                                            var s = vl.Split(':');
                                            if (s.Length > 0)
                                            {
                                                string[] m = new string[2];
                                                for (int v = 0; v < s.Length - 1; v++)
                                                {
                                                    m[0] += s[v] + ":";
                                                }
                                                m[0] = m[0].Substring(0, m[0].Length - 1);
                                                m[1] = s[s.Length - 1];
                                                dic.Add(m[0], m[1]);
                                            }
                                        }
                                        var dicExcelColumns = new Dictionary<string, int>();
                                        // Headers are searched only in the first ten rows, or in
                                        // fewer when the sheet is shorter: with 6 physical rows,
                                        // rows 0 to 4 are scanned.
                                        var  rows= sheet.PhysicalNumberOfRows-1<10?sheet.PhysicalNumberOfRows - 1:10;
                                        for (int k = 0; k <rows; k++)
                                        {
                                            // j counts cells in the order the row enumerates them,
                                            // and cells with empty text still advance it.
                                            int j = 0;
                                            foreach (var cell in sheet.GetRow(k).Cells)
                                            {
                                                var value = cell.ToString();
                                                string[] splitValue;
                                                if (!string.IsNullOrEmpty(value))
                                                {
                                                    // Line breaks are removed, full-width parentheses
                                                    // become ASCII, and ASCII and ideographic spaces are
                                                    // stripped, so a header "项目 （名称）" compares as
                                                    // "项目(名称)".
                                                    splitValue = value.Trim().Split(System.Environment.NewLine.ToCharArray());
                                                }
                                                else
                                                {
                                                    j++;
                                                    continue;
                                                }
                                                value = string.Empty;
                                                foreach (var vsp in splitValue)
                                                {
                                                    value += vsp;
                                                }
                                                value = value.Replace('（', '(');
                                                value = value.Replace('）', ')');
                                                var vsp1 = value.Split(' ', '\u3000');
                                                value = string.Empty;
                                                foreach (var vsp in vsp1)
                                                {
                                                    value += vsp;
                                                }
                                                if (dic.ContainsKey(value))
                                                {
                                                    // When the same header appears more than once, the
                                                    // first position found for a target column is kept.
                                                    if (!dicExcelColumns.ContainsKey(dic[value]))
                                                    {
                                                        dicExcelColumns.Add(dic[value], j);
                                                        // StartRow becomes at least one past the header row.
                                                        // With StartRow 0 and the header found at k = 3, it
                                                        // becomes 4; a larger configured StartRow is left as
                                                        // it is.
                                                        data.StartRow = data.StartRow-1 > k ? data.StartRow : k+1;
                                                    }
                                                }
                                                j++;

                                            }
                                        }
                                        // Each configured header that was not found is listed,
                                        // joined with "、", and -4 is returned.
                                        if (dic.Count > dicExcelColumns.Count)
                                        {
                                            msg = "工程项目投标总价表缺少列：";
                                            foreach (var vtp in dic.Where(kv => !dicExcelColumns.ContainsKey(kv.Value)))
                                            { msg += vtp.Key + "、"; }
                                            msg = msg.Substring(0, msg.Length - 1);
                                            return -4;
                                        }
                                        int iSrc = -1;
                                        int iE = -1;
                                        // These lookups throw when no mapped column name contains
                                        // DISP_NO or SUMMARY_NAME; the catch below turns that into
                                        // -2.
                                        int dispNoIndex = dicExcelColumns.First(c => c.Key.Contains("DISP_NO")).Value;
                                        int itemName = dicExcelColumns.First(c => c.Key.Contains("SUMMARY_NAME")).Value;
                                        // A row whose name cell contains "工程量清单" opens the
                                        // section, and a later such row moves the start. After the
                                        // start, rows whose number cell is an integer count as
                                        // section entries. The first row whose number cell is
                                        // present but empty or non-integer closes the section,
                                        // while rows with no number cell are passed over.
                                        for (int rowIndex = 0; rowIndex < sheet.PhysicalNumberOfRows - 1; rowIndex++)
                                        {
                                            if (sheet.GetRow(rowIndex).GetCell(itemName) != null && sheet.GetRow(rowIndex).GetCell(itemName).ToString().Contains("工程量清单"))
                                            {
                                                iSrc = rowIndex;
                                                continue;
                                            }
                                            else
                                            {
                                                if (iSrc != -1)
                                                    if (sheet.GetRow(rowIndex).GetCell(dispNoIndex) != null)
                                                    {

                                                        var val = sheet.GetRow(rowIndex).GetCell(dispNoIndex).ToString();
                                                        int x;
                                                        // An empty value or text such as "合计" parses as no
                                                        // integer and ends the section.
                                                        if (val.Equals("") || !int.TryParse(val, out x))
                                                        {
                                                            iE = rowIndex;
                                                            break;
                                                        }
                                                        else
                                                            continue;
                                                    }

                                            }
                                        }
                                        // Without both a start row and an end row, no section
                                        // sheets can be derived.
                                        if (iSrc == -1 || iE == -1)
                                        {
                                            msg = "《工程项目投标总价表》未找到“工程量清单部分”行数据";
                                            return -3;
                                        }
                                        // Each row between the bounds becomes a required rule
                                        // named after the item: "土建工程" becomes "土建工程清单计价表". The
                                        // rule is cloned from the template so each one holds its
                                        // own settings.
                                        for (int listRow = iSrc + 1; listRow < iE; listRow++)
                                        {
                                            ExcelData data1 = item.DeepCloneBySerialize();
                                            data1.SheetName = sheet.GetRow(listRow).GetCell(itemName).ToString() + "清单计价表";
                                            MatchList.Add(new MatchSheet() { IsMatch = false, IsMust = true, MatchName = data1.SheetName, ExcelDataMath = data1 });
                                        }

                                    }
                                }
                                #endregion
                            }
                        }
                    }
                    // For each workbook sheet, every unmatched rule whose name is contained in the
                    // sheet name takes that sheet. Reaching a rule that is already matched stops
                    // the scan for this sheet, so rules after it in MatchList are not tried
                    // against it.
                    for (int i = 0; i < workbook.NumberOfSheets; i++)
                    {
                        string name = workbook.GetSheetName(i);
                        var sheet = workbook.GetSheet(name);
                        foreach (var item in MatchList)
                        {
                            string matchName = item.MatchName;
                            if (name.Contains(matchName))
                            {
                                if (item.IsMatch) { break; }
                                item.Sheet = sheet;
                                item.SheetName = name;
                                item.IsMatch = true;


                            }
                        }
                        // Every sheet is recorded here, whether or not any rule matched it.
                        TotalList.Add(new MatchSheet() { Sheet = sheet, SheetName = name });
                        SheetNameList.Add(name);
                    }

                    // Only required rules must be matched; optional rules may stay unmatched and
                    // still give 0.
                    if (MatchList.Where(item => item.IsMust).Any(item => !item.IsMatch))
                    {
                        msg = "未匹配到必需的数据";
                        return -1;
                    }
                    return 0;
                }

            }
            catch (Exception ex)
            {
                // Any failure, from opening the file through parsing the config or the sheets, is
                // logged and returned as -2 with the exception message.
                LogHelper.WriteLog(ex.Message, ex);
                msg = ex.Message;
                return -2;

            }



        }

        /// <summary>
        /// 删除指定的投标文件
        /// </summary>
        public override void DeletData(string constructId)
        {
            // The DELETE statements are only queued in sqlCollection here, and the ID is embedded
            // with single quotes doubled.
            var deleteSqls = new List<string>() { "obe_project_summary", "obe_bill_table" };
            var safeConstructId = (constructId ?? string.Empty).Replace("'", "''");
            foreach (var sql in deleteSqls.Select(item => "DELETE FROM " + item + " where PROJECT_ID = '" + safeConstructId + "'"))
            {
                sqlCollection.Add(sql);
            }
            // Restarts SORT_NO numbering at 1 for the next import.
            billCount = 0;
        }

        /// <summary>
        /// 查询招标文件
        /// </summary>
        /// <param name="constructId"></param>
        protected override void SelectBillData(string constructId)
        {
            //查询招标文件
            string stlB = "select * from obe_bill_table where (KIND = '03' or KIND = '04') and PROJECT_ID = ? ORDER BY SORT_NO";
            // OleDb binds '?' placeholders by position, so this one parameter fills PROJECT_ID; a
            // null id is sent as an empty string.
            DataTable dtB = AccessHelper.ExecuteDatable(stlB, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", constructId ?? string.Empty) });
            // Replaced on each call, so it holds only the tender items of kind 03 or 04 for this
            // project, in SORT_NO order.
            ZB_billList = new List<BillTable>();
            #region
            foreach (DataRow row in dtB.Rows)
            {
                BillTable bill = new BillTable();
                // DBNull columns fall back to 0 or "", so later string comparisons never see null
                // from these fields.
                bill.SORT_NO = Convert.ToInt32(row["SORT_NO"] is DBNull ? 0 : row["SORT_NO"]);
                bill.BILL_CODE = row[specialDealColumnName] is DBNull ? "" : row[specialDealColumnName].ToString();
                bill.BILL_NAME = row["BILL_NAME"] is DBNull ? "" : row["BILL_NAME"].ToString();
                bill.PROJECT_ATTR = row["PROJECT_ATTR"] is DBNull ? "" : row["PROJECT_ATTR"].ToString();
                bill.UNIT = row["UNIT"] is DBNull ? "" : row["UNIT"].ToString();
                bill.QUANTITY = ChangeData(row, "QUANTITY");
                bill.PRICE = ChangeData(row, "PRICE");
                bill.TOTAL = ChangeData(row, "TOTAL");
                bill.BILL_TABLE_ID = row["BILL_TABLE_ID"] is DBNull ? "" : row["BILL_TABLE_ID"].ToString();
                bill.DISP_NO = row["DISP_NO"] is DBNull ? "" : row["DISP_NO"].ToString();
                ChangeData(row, "RFEE");
                bill.CFEE = ChangeData(row, "CFEE");
                bill.JFEE = ChangeData(row, "JFEE");
                bill.MANAGER_FEE = ChangeData(row, "MANAGER_FEE");
                bill.RFEE_PRICE = row["RFEE_PRICE"] is DBNull ? "" : row["RFEE_PRICE"].ToString();
                ZB_billList.Add(bill);
            }
            #endregion
        }

        /// <summary>
        /// 解析表格的数据
        /// </summary>
        /// <param name="row">当前行</param>
        /// <param name="dicExcelColumns">解析字典</param>
        /// <param name="count">当前行号</param>
        /// <param name="constructId">项目id</param>
        /// <returns></returns>
        protected override bool AnalySisData(IRow row, Dictionary<string, List<int>> dicExcelColumns, ref int count, string constructId, MatchSheet matchSheet, out string errorRowsColumn)
        {
            errorRowsColumn = string.Empty;

            // The model type comes from the rule's ModelType name, resolved case-insensitively in
            // BillBase's namespace and assembly; "BillTable" resolves to the BillTable class next
            // to BillBase.
            var modelType = typeof(BillBase);
            var assembly = Assembly.GetAssembly(modelType);
            var modelTypeName = modelType.Namespace + "." + matchSheet.ExcelDataMath.ModelType;
            var model = assembly.CreateInstance(modelTypeName, true);
            Type modelListType = typeof(List<>);
            // Builds List<model type>, used at the end to find the static list field that collects
            // non-BillTable models.
            Type typeDataList = modelListType.MakeGenericType(new Type[] { model.GetType() });
            foreach (var item in dicExcelColumns)
            {
                // A key may hold comma-separated parts; only the first part names the property,
                // and the value lists the cell columns whose text is joined.
                var propName = item.Key.Split(',');
                var columnName = propName[0].ToString();
                if (item.Value.Count < 1) continue;
                string columnValue = string.Empty;
                // If the first BILL_CODE cell is missing or empty, the whole row is skipped and
                // nothing is added. Numeric and formula cells are padded to two digits, so cells
                // "A3", 1 and 5 give "A30105".
                if (columnName.ToUpper().Equals(specialDealColumnName))
                {
                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        if (row.GetCell(item.Value[0]) == null || string.IsNullOrEmpty(row.GetCell(item.Value[0]).ToString())) return true;
                        if (row.GetCell(item.Value[i]).CellType == CellType.Numeric || row.GetCell(item.Value[i]).CellType == CellType.Formula)
                        {
                            columnValue += ((row.GetCell(item.Value[i]).NumericCellValue).ToString("00")) ?? string.Empty;
                        }
                        else
                        {
                            columnValue += (row.GetCell(item.Value[i]).ToString()) ?? string.Empty;
                        }
                    }
                }
                else
                {
                    // For other properties, missing cells add nothing, so the value is just the
                    // joined text of the cells that exist.
                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        if (row.GetCell(item.Value[i]) == null)
                        {
                            columnValue += string.Empty;
                        }
                        else
                        {
                            columnValue += (row.GetCell(item.Value[i]).ToString());
                        }
                    }
                }
                // A "/" cell leaves the property at its default value.
                if (columnValue.Trim().Equals("/")) continue;
                // Hook that receives the raw joined value before the property is set.
                PropSpecialDeal(row, matchSheet, columnValue, dicExcelColumns, model);
                #region 属性赋值
                // For a Nullable<T> property the generic argument's name is tested, so int? and
                // double? are handled like int and double.
                var prop = model.GetType().GetProperty(columnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                Type[] pt = prop.PropertyType.GetGenericArguments();
                var
                    attValue = pt.Count() == 0 ? prop.PropertyType.Name : pt[0].ToString();
                bool success = true;
                if (attValue.ToUpper().Contains("INT"))
                    prop.SetValue(model, BillCommonHelper.GetTValue<int>(columnValue, ref success), null);
                else if (attValue.ToUpper().Contains("DOUBLE"))
                {
                    // A sum written as "1.5+2" is stored as 3.5. Each part goes through
                    // double.Parse, so a non-numeric part throws to the caller instead of setting
                    // success to false.
                    if (columnValue.ToString().Contains("+"))
                    {
                        var split = columnValue.Split('+');
                        double d = 0;
                        for (int i = 0; i < split.Count(); i++)
                        {
                            d += double.Parse(split[i]);
                        }
                        prop.SetValue(model, d, null);
                    }
                    else
                        prop.SetValue(model, BillCommonHelper.GetTValue<double>(columnValue, ref success), null);
                }
                else
                {
                    // Single quotes are doubled before the text is stored, so "O'Neil" is stored
                    // as "O''Neil".
                    if (columnValue.Contains("'"))
                    {
                        columnValue = columnValue.Replace("'", "''");
                    }
                    prop.SetValue(model, columnValue, null);
                }
                #endregion
                // The first failed conversion ends the row with false and names the column; the
                // partly filled model is discarded.
                if (!success) { errorRowsColumn = columnName; return false; }

            }
            // Every model type must expose SORT_NO, PROJECT_ID and Guid. count is passed by
            // reference but is not changed here.
            model.GetType().GetProperty("SORT_NO").SetValue(model, count, null);
            model.GetType().GetProperty("PROJECT_ID").SetValue(model, constructId, null);
            model.GetType().GetProperty("Guid").SetValue(model, Guid.NewGuid().ToString("N"), null);
            // BillTable rows are filed completely by AssignSpecialDeal; other model types fall
            // through to the reflective add.
            if (AssignSpecialDeal(row, matchSheet, model, ref count, constructId))
                return true;
            #region 反射添加
            // Finds the first static non-public field in the class hierarchy whose type is exactly
            // List<model type>. The argument to GetValue is ignored for a static field, and the
            // model is appended through the list's Add method.
            var fi = this.GetType().GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
            var existsField = fi.ToList().FirstOrDefault(c => c.FieldType.FullName == typeDataList.FullName);
            var vald = (System.Collections.IList)existsField.GetValue(existsField.Name);
            var mothod = vald.GetType().GetMethod("Add");
            mothod.Invoke(vald, new object[] { model });
            #endregion
            return true;
        }

        /// <summary>
        /// 对指定的Sheet做特殊处理
        /// </summary>
        /// <param name="row"></param>
        /// <param name="matchSheet"></param>
        /// <param name="dynamicModel"></param>
        /// <param name="count"></param>
        /// <param name="constructId"></param>
        /// <returns></returns>
        protected override bool AssignSpecialDeal(IRow row, MatchSheet matchSheet, Object dynamicModel, ref int count, string constructId)
        {
            // Returns false for any other model type, so AnalySisData adds that model to the
            // matching static list itself.
            if (matchSheet.ExcelDataMath.ModelType.Equals("BillTable"))
            {
                // The counter rises before the total and subtotal checks, so skipped rows still
                // use up a number: bill, subtotal, bill gives SORT_NO 1 and 3.
                billCount++;
                var itemModel = (BillTable)dynamicModel;
                itemModel.SheetName = matchSheet.SheetName;
                string kind = string.Empty;
                // Total rows, and subtotal rows with neither number nor code, are dropped; true is
                // returned so nothing else stores them.
                if (!string.IsNullOrEmpty(itemModel.DISP_NO) && itemModel.DISP_NO.Contains("合计")) { return true; }
                if (string.IsNullOrEmpty(itemModel.DISP_NO) && string.IsNullOrEmpty(itemModel.BILL_CODE) && !string.IsNullOrEmpty(itemModel.BILL_NAME) && itemModel.BILL_NAME.Contains("小计"))
                { return true; }
                if (!string.IsNullOrEmpty(itemModel.BILL_CODE))
                {
                    // The first coded row that yields a prefix fixes it; codes that do not fit the
                    // pattern leave it empty, so later rows try again.
                    if (string.IsNullOrEmpty(billProjectCode))
                    {
                        billProjectCode = GetProjectCode(itemModel.BILL_CODE);
                    }
                    // The code length picks the level. With prefix "A": length 2 is "01", 4 is
                    // "01.1", 6 is "02", 10 is "03", 12 is "04", and any other length is also
                    // "04". Rows with no code keep an empty kind.
                    if (FirstStageCode.Equals(itemModel.BILL_CODE.Length))
                    {
                        kind = "01";
                    }
                    else if (DifFirstStageCode.Equals(itemModel.BILL_CODE.Length))
                    {
                        kind = "01.1";
                    }
                    else if (SecondStageCode.Equals(itemModel.BILL_CODE.Length))
                    {
                        kind = "02";
                    }
                    else if (ThirdStageCode.Equals(itemModel.BILL_CODE.Length))
                    {
                        kind = "03";
                    }
                    else if (FourthStageCode.Equals(itemModel.BILL_CODE.Length))
                    {
                        kind = "04";
                    }
                    else { kind = "04"; }
                }


                itemModel.BILL_TABLE_ID = Guid.NewGuid().ToString("N");
                itemModel.SORT_NO = billCount;
                itemModel.PROJECT_ID = constructId;
                itemModel.KIND = kind;
                // Only kinds 03 and 04 enter TB_billList, the list MatchBill compares with the
                // tender items; every other row, including uncoded ones, goes to TBDE_billList,
                // and all rows go to BillList.
                if (kind.Equals("03") || kind.Equals("04"))
                    TB_billList.Add(itemModel);
                else
                    TBDE_billList.Add(itemModel);
                BillList.Add(itemModel);
                return true;
            }
            return false;

        }
        private string GetProjectCode(string BillCode)
        {
            try
            {
                // The whole code must be letters followed by exactly one digit: "AB3" gives "AB".
                // "AB301" does not match, the empty match makes Substring throw, and the method
                // logs and returns "". So only first-stage codes set the prefix.
                Regex regex = new Regex(@"^[a-zA-Z]+\d$");
                Match matchstr = regex.Match(BillCode);
                return matchstr.Value.Substring(0, matchstr.Value.Length - 1);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取项目编码缩写异常：" + ex.ToString());
                return string.Empty;
            }

        }
        /// <summary>
        /// 把投标文件中的招投标价格赋进投标文件后再进行匹配
        /// </summary>
        /// <param name="constructId"></param>
        /// <returns>0匹配成功，1匹配失败，2没有招标数据</returns>
        protected override int MatchBill(string constructId)
        {
            int flag = 0;
            MatchErrorList = new List<MatchResult>();
            int cout = ZB_billList.Count;
            //将投标文件中的招投标价格赋进投标文件后再进行匹配
            if (TB_billList.Count == cout)
            {
                int iCount = 0;
                foreach (var ZBill in ZB_billList)
                {
                    // A tender item pairs with bid items by exact code and name; zero or several
                    // hits are errors.
                    var bills = TB_billList.FindAll(c => c.BILL_CODE.Equals(ZBill.BILL_CODE) && c.BILL_NAME.Equals(ZBill.BILL_NAME));
                    if (bills.Count == 0)
                    {
                        MatchErrorList.Add(new MatchResult() { Disp = ZBill.DISP_NO, Content = "投标文件中缺少数据：项目编码 " + ZBill.BILL_CODE + " 项目名称：" + ZBill.BILL_NAME, Code = ZBill.BILL_CODE });
                    }
                    else if (bills.Count == 1)
                    {
                        // A null result means the pair agrees. The bid row then takes the tender
                        // name and project attributes, with quotes in the attributes doubled.
                        var r = MatchBillSingle(ZBill, bills[0], null);
                        if (r != null) MatchErrorList.Add(r);
                        else
                        {
                            bills[0].BILL_NAME = ZBill.BILL_NAME;
                            bills[0].PROJECT_ATTR = ZBill.PROJECT_ATTR.Contains("'") ? ZBill.PROJECT_ATTR.ToString().Replace("'", "''") : ZBill.PROJECT_ATTR;
                        }
                    }
                    else
                    {
                        MatchErrorList.Add(new MatchResult() { Disp = ZBill.DISP_NO, Content = "投标文件中存在多条数据：项目编码 " + ZBill.BILL_CODE + " 项目名称：" + ZBill.BILL_NAME, Code = ZBill.BILL_CODE });
                    }
                    iCount++;
                }

                if (MatchErrorList.Count > 0) flag = 1;
            }
            else//匹配不成功
            {
                // Flag 2 means no tender data was loaded for this project.
                if (cout == 0)
                    flag = 2;
                else
                {
                    #region
                    flag = 1;
                    // Extra and missing items are found by code alone, in both directions.
                    var ldata = TB_billList.FindAll(c => !ZB_billList.Exists(d => d.BILL_CODE.Equals(c.BILL_CODE)));
                    ldata.ForEach(c => MatchErrorList.Add(new MatchResult() { Disp = c.DISP_NO, Code = c.BILL_CODE, Content = " 《" + c.SheetName + "》存在多余项：" + c.BILL_NAME + ",项目编码：" + c.BILL_CODE }));
                    var rdata = ZB_billList.FindAll(c => !TB_billList.Exists(d => d.BILL_CODE.Equals(c.BILL_CODE)));
                    rdata.ForEach(c => MatchErrorList.Add(new MatchResult() { Disp = c.DISP_NO, Code = c.BILL_CODE, Content = " 《分部分项工程量清单与计价表》缺少项：" + c.BILL_NAME + ",项目编码：" + c.BILL_CODE }));
                    // Duplicates are checked only when no code is extra or missing, and each
                    // duplicate row is reported, so two identical rows give two entries.
                    if (MatchErrorList.Count == 0)
                    {
                        var errlist = TB_billList.FindAll(c => TB_billList.FindAll(d => d.BILL_CODE.Equals(c.BILL_CODE) && d.BILL_NAME.Equals(c.BILL_NAME)).Count() > 1);
                        errlist.ForEach(c => MatchErrorList.Add(new MatchResult() { Disp = c.DISP_NO, Code = c.BILL_CODE, Content = " 《" + c.SheetName + "》存在重复项：" + c.BILL_NAME + ",项目编码：" + c.BILL_CODE }));
                    }
                    #endregion
                }
            }
            return flag;
        }

        protected override MatchResult MatchBillSingle(BillTable ZBill, BillTable TBill, List<Dictionary<string, string>> listMM = null)
        {
            // The number, code, unit and quantity are compared; the names are used only in
            // messages, since the caller has already paired the items by name.
            string dispZ = ZBill.DISP_NO;
            string dispT = TBill.DISP_NO;
            bool disbBool = dispZ.Equals(dispT);
            string codeZ = ZBill.BILL_CODE;
            string codeT = TBill.BILL_CODE;
            bool codeBool = codeZ.Equals(codeT);
            string nameZ = ZBill.BILL_NAME;
            string nameT = TBill.BILL_NAME;
            string unitZ = ZBill.UNIT;
            string unitT = TBill.UNIT;
            bool unitBool = unitZ.Equals(unitT);
            decimal quantityZ = Convert.ToDecimal(ZBill.QUANTITY);
            decimal quantityT = Convert.ToDecimal(TBill.QUANTITY);
            bool quantityBool = false;
            // With no allowable error configured only an exact quantity matches; otherwise the
            // difference may be up to AllowableError.
            if (AllowableError == decimal.MinusOne)
            {
                quantityBool = quantityZ == quantityT;
            }
            else
            {
                // With AllowableError 0.01, quantities 10.005 and 10 differ by 0.005 and still
                // match.
                quantityBool = Convert.ToDecimal(Math.Abs(quantityZ - quantityT)) <= AllowableError;
            }
            // The message starts with the bid sheet name and numbers only the failed checks: a
            // code and a unit mismatch give items "(1)" and "(2)".
            string strEr = TBill.SheetName + "  ";
            if (disbBool && codeBool && unitBool && quantityBool) return null;
            else
            {
                int i = 0;
                if (!disbBool)
                {
                    i++;
                    strEr += "(" + i.ToString() + ")" + codeT + " " + nameT + " 序号值不匹配，招标值：\"" + dispZ + "\",投标值：\"" + dispT + "\" ;";

                }
                if (!codeBool)
                {
                    i++;
                    strEr += "(" + i.ToString() + ") " + codeT + " " + nameT + " 清单编码值不匹配，招标值：\"" + codeZ + "\",投标值：\"" + codeT + "\" ;";

                }
                if (!unitBool)
                {
                    i++;
                    strEr += "(" + i.ToString() + ")" + codeT + " " + nameT + " 单位值不匹配，招标值：\"" + unitZ + "\",投标值：\"" + unitT + "\" ;";

                }
                if (!quantityBool)
                {
                    i++;
                    strEr += "(" + i.ToString() + ")" + codeT + " " + nameT + " 工程量值不匹配，招标值：\"" + quantityZ.ToString() + "\",投标值：\"" + quantityT.ToString() + "\" ;";

                }
                // Disp is taken from the bid item, while Code carries the tender code.
                return new MatchResult { Disp = TBill.DISP_NO, Content = strEr, Code = codeZ };
            }

        }

        #endregion
    }
}
