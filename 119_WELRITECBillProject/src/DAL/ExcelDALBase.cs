/*
 * Imports bid workbooks into the project database in three stages that callers run in order:
 * ExcelHelperInit, then ImportFileCheck, then AnalysisData, then UpdateData. ImportFileCheck opens
 * the workbook and pairs its sheets with the sheet descriptions in an XML config. AnalysisData
 * clears the static lists, finds each configured header in a sheet's top rows, and turns every
 * data row into a model object by reflection. Each object lands in the static list whose element
 * type matches, and AnalysisData then checks the bid bill rows against the tender rows. UpdateData
 * turns those lists into DELETE and INSERT statements and runs them through one
 * AccessHelper.AddTransction call. The lists are static, so every subclass and instance shares
 * them.
 */
using Comm.Library.Log;
using Comm.Library.SystemUtils;
using Comm.Library.XML;
using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.BaseLibrary;
using WELRITEC.BillProject.DataModel;
using WELRITEC.BillProject.Model;
using WELRITEC.FrmMessageBox;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using static WELRITEC.BillProject.BillCommonHelper;
using static WELRITEC.BillProject.DelegateHelper;

namespace WELRITEC.BillProject.DAL
{
    /// <summary>
    /// excel 数据操作基类
    /// </summary>
    public abstract class ExcelDALBase : IExcelHelper, IBase
    {
        /// <summary>
        /// 保存项目名称
        /// </summary>
        protected static string dataName;

        /// <summary>
        /// 保存项目内容
        /// </summary>
        protected static string dataContent;

        /// <summary>
        /// 保存sql
        /// </summary>
        protected List<string> sqlCollection = null;

        /// <summary>
        /// excel对象
        /// </summary>
        protected IWorkbook workbook = null;

        /// <summary>
        /// 分部分项工程量数据
        /// </summary>
        protected static List<BillTable> TB_billList = null;

        /// <summary>
        /// 招标文件中 分部分项工程量数据
        /// </summary>
        protected static List<BillTable> ZB_billList = null;

        /// <summary>
        /// 差异性的分部分项工程量数据
        /// </summary>
        protected static List<BillTable> TBDE_billList = null;

        /// <summary>
        /// 分部分项工程量数据
        /// </summary>
        protected static List<BillTable> BillList = null;

        /// <summary>
        /// 原措施数据
        /// </summary>
        protected static List<DataRow> oldMeasureList = null;

        /// <summary>
        /// 原单位工程数据
        /// </summary>
        protected static List<ProjectSummary> ProSumList = null;

        /// <summary>
        /// 措施数据
        /// </summary>
        protected static List<Measure> MeaList = null;

        /// <summary>
        /// 其他项目数据
        /// </summary>
        protected static List<OtherProject> OtherList = null;

        /// <summary>
        /// 材料数据
        /// </summary>
        protected static List<Material> MaterialList = null;

        /// <summary>
        /// 暂列金额数据
        /// </summary>
        protected static List<Provisional> ProvisiList = null;

        /// <summary>
        /// 总承包服务费数据
        /// </summary>
        protected static List<ServiceCost> ServiCostList = null;

        /// <summary>
        /// 计日工
        /// </summary>
        protected static List<DayWork> WorkList = null;

        /// <summary>
        /// 增值税
        /// </summary>
        protected static List<AddTax> AddTaxList = null;

        /// <summary>
        /// 销售方进项税额抵扣
        /// </summary>
        protected static List<JxsTax> JxsTaxList = null;

        /// <summary>
        ///  规费税金
        /// </summary>
        protected static List<TaxFees> taxFeesList = null;

        /// <summary>
        /// 当前页
        /// </summary>
        protected string currentSheet;

        /// <summary>
        /// 措施计数
        /// </summary>
        protected int measureCount = 0;

        /// <summary>
        /// 允许误差
        /// </summary>
        public decimal AllowableError { get; set; }

        /// <summary>
        /// 导入id
        /// </summary>
        public string ImportId { get; set; }

        /// <summary>
        /// 是否要校验清单
        /// </summary>
        public bool IsCheckBill { get; set; }

        /// <summary>
        /// 清单类型
        /// </summary>
        public abstract string BillType { get; }

        /// <summary>
        /// 导出清单文件名
        /// </summary>
        public abstract string ExportBillFileName { get; }

        /// <summary>
        /// 清单模板数据库路径
        /// </summary>
        public abstract string BillTemplateDbPath { get; }

        /// <summary>
        /// 生成报表路径
        /// </summary>
        public abstract string CreateReportPath { get; }

        #region 委托 异步相关

        /// <summary>
        /// 给委托用的
        /// </summary>
        /// <param name="hint"></param>
        protected void DoOnHint(string hint)
        {
            // Raises the progress hint only when a handler is attached, so analysis and SQL
            // building run the same way with or without a listening UI.
            if (OnHint != null)
                OnHint(hint);
        }

        #endregion 委托 异步相关

        #region 导入相关

        /// <summary>
        /// 给所有静态成员赋值
        /// </summary>
        protected virtual void InitParam()
        {
            // Starts every import from empty lists, so nothing from an earlier run leaks into this
            // one. This is also where sqlCollection is created, so DeletData and UpdateData can
            // only append statements after AnalysisData has called this.
            sqlCollection = new List<string>();
            List<List<object>> sqlList = new List<List<object>>();
            TB_billList = new List<BillTable>();
            ZB_billList = new List<BillTable>();
            TBDE_billList = new List<BillTable>();
            BillList = new List<BillTable>();
            oldMeasureList = new List<DataRow>();
            ProSumList = new List<ProjectSummary>();
            MeaList = new List<Measure>();
            OtherList = new List<OtherProject>();
            MaterialList = new List<Material>();
            ProvisiList = new List<Provisional>();
            ServiCostList = new List<ServiceCost>();
            WorkList = new List<DayWork>();
            AddTaxList = new List<AddTax>();
            JxsTaxList = new List<JxsTax>();
            taxFeesList = new List<TaxFees>();
            MatchErrorList = new List<MatchResult>();
        }

        /// <summary>
        /// 委托方式
        /// </summary>
        /// <typeparam name="TType"></typeparam>
        /// <typeparam name="TValueType"></typeparam>
        /// <param name="pi"></param>
        /// <param name="dynamicModel"></param>
        /// <param name="cellValue"></param>
        /// <param name="parseFlage"></param>
        private void ReflectDelegate<TType, TValueType>(PropertyInfo pi, TType dynamicModel,
            string cellValue, ref bool parseFlage) where TValueType : IConvertible
        {
            // Builds a strongly typed setter from the property's set method, including a
            // non-public setter because GetSetMethod is passed true. The delegate type must match
            // the property's declaring type and value type exactly, or CreateDelegate fails.
            Action<TType, TValueType> a = Delegate.CreateDelegate(typeof(Action<,>).MakeGenericType(typeof(TType), typeof(TValueType)),
                pi.GetSetMethod(true)) as Action<TType, TValueType>;

            // GetTValue converts the cell text to TValueType and reports through parseFlage; the
            // converted value goes straight to the setter.
            a(dynamicModel, cellValue.GetTValue<TValueType>(ref parseFlage));
        }

        /// <summary>
        /// 反射赋值
        /// </summary>
        /// <param name="row"></param>
        /// <param name="dicExcelColumns"></param>
        /// <param name="count"></param>
        /// <param name="constructId"></param>
        /// <param name="matchSheet"></param>
        /// <returns></returns>
        protected virtual bool AnalySisData(IRow row, Dictionary<string, List<int>> dicExcelColumns, ref int count,
            string constructId, MatchSheet matchSheet, out string errorRowsColumn)
        {
            try
            {
                // Set first because it is an out parameter that every path must assign; an empty
                // value tells AnalysisData the failure is not tied to one column.
                errorRowsColumn = string.Empty;
                // The model class comes from the sheet config: ModelType is joined to BillBase's
                // namespace and created ignoring case. An unknown name makes CreateInstance return
                // null, the next GetType call throws, and the catch below turns that into a false
                // return.
                var assembly = Assembly.GetAssembly(typeof(BillBase));
                var modelType = typeof(BillBase).Namespace + "." + matchSheet.ExcelDataMath.ModelType;
                var dynamicModel = assembly.CreateInstance(modelType, true);

                // Builds the runtime type List<ModelType>. After the row is filled, this type is
                // used to find the static field that should receive the object.
                var typeofList = typeof(List<>);
                var typeDataList = typeofList.MakeGenericType(dynamicModel.GetType());
                foreach (var item in dicExcelColumns)
                {
                    // Keys look like "PropertyName" or "PropertyName,alternative"; only the part
                    // before the first comma names the property to set.
                    var excelName = item.Key.Split(',');
                    //格式为X，备选
                    var columnName = excelName[0].ToString();
                    // A header with no column indexes contributes nothing to the model.
                    if (item.Value.Count < 1) continue;
                    var rowValue = string.Empty;
                    // A header can span several columns when it was a merged cell, so the text of
                    // every covered cell is joined. Numeric cells use their raw double value, not
                    // the formatted text, and missing cells add an empty string. For example,
                    // columns 5 and 6 holding 12 and nothing give "12".
                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        if (row.GetCell(item.Value[i])?.CellType == CellType.Numeric)
                        {
                            rowValue += row.GetCell(item.Value[i]).NumericCellValue;
                        }
                        else
                        {
                            rowValue += row.GetCell(item.Value[i]) + string.Empty;
                        }
                    }

                    // A lone "/" marks "no value", so the property keeps its default rather than
                    // failing conversion.
                    if (rowValue.Trim().Equals("/")) continue;

                    // Subclass hook that sees the raw joined text before the generic assignment
                    // below.
                    PropSpecialDeal(row, matchSheet, rowValue, dicExcelColumns, dynamicModel);

                    // The property is found ignoring case. If the model has no such property, pi
                    // is null and the exception is caught below as a failed row.
                    var pi = dynamicModel.GetType().GetProperty(columnName, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
                    var types = pi.PropertyType.GetGenericArguments();
                    // For Nullable<T> the generic argument's full name is used, for example
                    // "System.Double"; otherwise the plain type name is used. The type is then
                    // chosen by an upper-case substring test on that name.
                    var typeStr = !types.Any() ? pi.PropertyType.Name : types[0].ToString();
                    var parseFlage = true;
                    if (typeStr.ToUpper().Contains("INT"))
                    {
                        pi.SetValue(dynamicModel, rowValue.GetTValue<int>(ref parseFlage));
                    }
                    else if (typeStr.ToUpper().Contains("DOUBLE"))
                    {
                        // A quantity written as a sum is added up, so "1.5+2+0.5" is stored as
                        // 4.0. A part that double.Parse rejects throws, and the row then fails
                        // through the catch with no column name.
                        if (rowValue.ToString().Contains("+"))
                        {
                            var list = rowValue.Split('+');
                            double total = 0;
                            for (int i = 0; i < list.Count(); i++)
                            {
                                total += double.Parse(list[i]);
                            }
                            pi.SetValue(dynamicModel, total);
                        }
                        else
                            pi.SetValue(dynamicModel, rowValue.GetTValue<double>(ref parseFlage));
                    }
                    else
                    {
                        // Single quotes are doubled because the Add* methods later place these
                        // strings inside quoted SQL literals.
                        if (rowValue.Contains("'"))
                        {
                            rowValue = rowValue.Replace("'", "''");
                        }
                        pi.SetValue(dynamicModel, rowValue);
                    }
                    // Conversion is checked after each column, so the first failing column stops
                    // the row and its property name is handed back for the error message.
                    if (!parseFlage)
                    {
                        errorRowsColumn = columnName;
                        return false;
                    }
                }

                // Every model type must expose SORT_NO, PROJECT_ID and Guid; count is
                // AnalysisData's running row number and the Guid is a fresh 32-digit hex string.
                dynamicModel.GetType().GetProperty("SORT_NO").SetValue(dynamicModel, count);
                dynamicModel.GetType().GetProperty("PROJECT_ID").SetValue(dynamicModel, constructId);
                dynamicModel.GetType().GetProperty("Guid").SetValue(dynamicModel, Guid.NewGuid().ToString("N"));

                // A subclass may take over the row here, for example placing it elsewhere; true
                // ends the row as a success without the default list insert.
                if (AssignSpecialDeal(row, matchSheet, dynamicModel, ref count, constructId))
                {
                    return true;
                }

                //静态列表中的定位列表
                var afArray = this.GetType().GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
                // FlattenHierarchy with NonPublic lets the derived type see this base class's
                // protected static lists. The first field whose type is exactly List<ModelType> is
                // used. For BillTable several static lists qualify, and the one that receives the
                // row is whichever GetFields returns first.
                FieldInfo fi = afArray.ToList().FirstOrDefault(c => c.FieldType.FullName == typeDataList.FullName);

                // The field is static, so the object passed to GetValue is ignored and the shared
                // list itself is returned.
                var list1 = fi.GetValue(fi.Name) as IList;
                // Add is invoked by reflection because the element type is only known at run time.
                MethodInfo addMethod = list1.GetType().GetMethod("Add");
                addMethod.Invoke(list1, new object[] { dynamicModel });
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including missing properties, unknown model types and bad number
                // text, is logged and reported as a failed row with no column name, so the
                // caller's message leaves the column blank.
                LogHelper.WriteLog("excel分析错误：", ex);
                errorRowsColumn = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// 对数据的格式拼接
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="row"></param>
        /// <param name="dicExcelColumns"></param>
        /// <param name="list"></param>
        /// <param name="isTypeMatchFail"></param>
        protected void AddRowData<T>(IRow row, Dictionary<string, List<int>> dicExcelColumns,
            List<T> list, ref bool isTypeMatchFail) where T : BillBase, new()
        {
            // Merges a continuation row into the last item already in the list; when the list is
            // empty there is nothing to extend and the row is dropped.
            if (list.Count == 0) return;
            T oldRowData = list.Last();
            T newTData = new T();
            foreach (var item in dicExcelColumns)
            {
                var excelName = item.Key.Split(',');
                var columnName = excelName[0].ToString();
                if (item.Value.Count < 1) continue;
                var rowValue = string.Empty;
                for (int i = 0; i < item.Value.Count; i++)
                {
                    // Unlike AnalySisData, numeric cells here go through the cell's text form, not
                    // NumericCellValue.
                    rowValue += row.GetCell(item.Value[i]) + string.Empty;
                }

                // "/" again means no value, so that property of the temporary object stays at its
                // default.
                if (rowValue.Trim().Equals("/")) continue;
                // There is no try block here, so a header naming a property that T lacks throws to
                // the caller.
                var pi = newTData.GetType().GetProperty(columnName, 
                    BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
                var types = pi.PropertyType.GetGenericArguments();
                var typeStr = !types.Any() ? pi.PropertyType.Name : types[0].ToString();
                if (typeStr.ToUpper().Contains("INT"))
                {
                    // The same isTypeMatchFail flag is passed to every conversion in this row, so
                    // it reflects whatever GetTValue last wrote to it.
                    pi.SetValue(newTData, rowValue.GetTValue<int>(ref isTypeMatchFail));
                }
                else if (typeStr.ToUpper().Contains("DOUBLE"))
                {
                    pi.SetValue(newTData, rowValue.GetTValue<double>(ref isTypeMatchFail));
                }
                else
                {
                    // Text is quote-escaped here as well, so the merged value is ready for SQL
                    // literal building.
                    pi.SetValue(newTData, ChangeSpecialChar(rowValue));
                }
            }

            // Every public property of T is merged, not only the ones read from the row.
            // CombineValue joins the old and new values, and the result goes through a string and
            // is converted back to the property's kind.
            var props = newTData.GetType().GetProperties();
            foreach (var item in props)
            {
                object newValue = newTData.GetType().GetProperty(item.Name).GetValue(newTData, null);
                object oldValue = oldRowData.GetType().GetProperty(item.Name).GetValue(oldRowData, null);
                var types = item.PropertyType.GetGenericArguments();
                var typeStr = !types.Any() ? item.PropertyType.Name : types[0].ToString();
                if (typeStr.ToUpper().Contains("INT"))
                {
                    string value = CombineValue<int>(oldValue, newValue).ToString();
                    item.SetValue(oldRowData, value.GetTValue<int>(ref isTypeMatchFail));
                }
                else if (typeStr.ToUpper().Contains("DOUBLE"))
                {
                    string value = CombineValue<double>(oldValue, newValue).ToString();
                    item.SetValue(oldRowData, value.GetTValue<double>(ref isTypeMatchFail));
                }
                else
                {
                    string value = CombineValue<string>(oldValue, newValue);
                    item.SetValue(oldRowData, value);
                }
            }

            // The merged object ends up as the last element again, so a later continuation row
            // extends the same item.
            list.RemoveAt(list.Count - 1);
            list.Add(oldRowData);
        }

        /// <summary>
        /// 匹配单位工程标段
        /// </summary>
        /// <param name="constructId"></param>
        /// <returns></returns>
        protected virtual int MatchBill(string constructId)
        {
            // Return codes: 0 means every pair matched, 1 means mismatches were recorded in
            // MatchErrorList, and 2 means there are no tender rows to compare against.
            int nValue = 0;
            // Starts a fresh error list, so only the bill comparison's findings are reported from
            // here on.
            MatchErrorList = new List<MatchResult>();

            int countZB = ZB_billList.Count;
            // With equal counts, rows are paired by position: tender row i is compared with bid
            // row i, so one inserted or missing row shifts every later pair.
            if (TB_billList.Count == countZB)
            {
                int index = 0;
                foreach (BillTable ZBill in ZB_billList)
                {
                    BillTable TBill = TB_billList[index];
                    var result = MatchBillSingle(ZBill, TBill);
                    if (result != null)
                        MatchErrorList.Add(result);
                    else
                    {
                        // On a clean match the tender's name and attributes replace the bid's,
                        // with quotes doubled for the later INSERT.
                        TBill.BILL_NAME = ZBill.BILL_NAME;
                        TBill.PROJECT_ATTR = ZBill.PROJECT_ATTR.Contains("'") ? ZBill.PROJECT_ATTR.ToString().Replace("'", "''") : ZBill.PROJECT_ATTR;
                    }
                    index++;
                }
                // Rows in TBDE_billList have no tender counterpart and are only checked for
                // quantity × price against the total.
                foreach (BillTable TBDE in TBDE_billList)
                {
                    MatchDEBillSingle(MatchErrorList, TBDE);
                }
                if (MatchErrorList.Count > 0) nValue = 1;
            }
            else
            {
                // Different counts with no tender rows at all means the tender bill for this unit
                // is missing, which AnalysisData reports as its own message.
                if (countZB == 0)
                {
                    nValue = 2;
                }
                else
                {
                    //找出TB里面和ZB里面不一样的数据
                    nValue = 1;
                    // Rows are matched by BILL_CODE regardless of position: bid codes absent from
                    // the tender are extra items, and tender codes absent from the bid are missing
                    // items.
                    var listTB = TB_billList.FindAll(c => !ZB_billList.Exists(d => d.BILL_CODE.Equals(c.BILL_CODE)));
                    listTB.ForEach(c => MatchErrorList.Add(new MatchResult()
                    {
                        Disp = c.DISP_NO,
                        Code = c.BILL_CODE,
                        Content = " 《分部分项工程量清单与计价表》存在多余项：" + c.BILL_NAME + ",项目编码：" + c.BILL_CODE
                    }));

                    var listZB = ZB_billList.FindAll(c => !TB_billList.Exists(d => d.BILL_CODE.Equals(c.BILL_CODE)));
                    listZB.ForEach(c => MatchErrorList.Add(new MatchResult()
                    {
                        Disp = c.DISP_NO,
                        Code = c.BILL_CODE,
                        Content = " 《分部分项工程量清单与计价表》缺少项：" + c.BILL_NAME + ",项目编码：" + c.BILL_CODE
                    }));

                    // Duplicates are only looked for when the code sets agree. A bid row counts as
                    // a duplicate when another bid row has the same code and name, so two such
                    // rows produce two entries. On this branch nValue stays 1 either way.
                    if (MatchErrorList.Count == 0)
                    {
                        var listDouble = TB_billList.FindAll(c => TB_billList.FindAll(d => d.BILL_CODE.Equals(c.BILL_CODE) && d.BILL_NAME.Equals(c.BILL_NAME)).Count > 1);
                        listDouble.ForEach(c => MatchErrorList.Add(new MatchResult()
                        {
                            Disp = c.DISP_NO,
                            Code = c.BILL_CODE,
                            Content = " 《分部分项工程量清单与计价表》存在重复项：" + c.BILL_NAME + ",项目编码：" + c.BILL_CODE
                        }));
                    }
                }
            }
            return nValue;
        }

        /// <summary>
        /// 工程量数据匹配
        /// </summary>
        /// <param name="ZBill"></param>
        /// <param name="TBill"></param>
        /// <returns></returns>
        protected virtual MatchResult MatchBillSingle(BillTable ZBill, BillTable TBill, List<Dictionary<string, string>> listMM = null)
        {
            // Serial number, code and unit are compared as exact strings; a null value on the
            // tender side throws a NullReferenceException.
            string dispnoZ = ZBill.DISP_NO;
            string dispnoT = TBill.DISP_NO;
            bool isNO = dispnoZ.Equals(dispnoT);

            string bill_codeZ = ZBill.BILL_CODE;
            string bill_codeT = TBill.BILL_CODE;
            bool isBill_code = bill_codeZ.Equals(bill_codeT);

            string bill_nameZ = ZBill.BILL_NAME;
            string bill_nameT = TBill.BILL_NAME;

            var unitZ = ZBill.UNIT;
            var unitT = TBill.UNIT;
            var isUnit = unitZ.Equals(unitT);

            // Convert.ToDecimal turns a null nullable quantity into 0, so an empty quantity on
            // both sides still counts as equal.
            decimal QUANTITY_Z = Convert.ToDecimal(ZBill.QUANTITY);
            decimal QUANTITY_T = Convert.ToDecimal(TBill.QUANTITY);
            // The bid's total is checked by recomputing quantity × price from the bid's own row.
            decimal value = Convert.ToDecimal(TBill.QUANTITY) * Convert.ToDecimal(TBill.PRICE);
            decimal total = Convert.ToDecimal(TBill.TOTAL);

            bool numberEqual = false;
            bool isTotal = false;
            //没有控制必须要误差，用以前的
            if (AllowableError == -1)
            {
                numberEqual = QUANTITY_Z == QUANTITY_T;
                isTotal = value == total;
            }
            else
            {
                //误差与允许误差的表面，完全误差 为0.也没超出允许误差
                //误差在容许范围内尚可以
                numberEqual = Convert.ToDecimal(Math.Abs(QUANTITY_Z - QUANTITY_T)) == 0;
                // With a tolerance set, quantities must still match exactly and only the total may
                // drift. For example, quantity 10 at price 12.345 gives 123.45; a total of 123.40
                // differs by 0.05 and passes with AllowableError 0.1.
                isTotal = Convert.ToDecimal(Math.Abs(value - total)) <= AllowableError;
            }

            // The message starts with the bid's sheet name, and each failed check appends a
            // numbered reason such as "(1)…;(2)…".
            var sRenReason = TBill.SheetName;
            if (isNO & isBill_code & isUnit & numberEqual & isTotal)
                return null;

            int countIndex = 0;

            if (!isNO)
            {
                countIndex++;
                sRenReason = sRenReason + "(" + countIndex + ")序号值不匹配，招标值：\"" + dispnoZ + "\",投标值：\"" + dispnoT + "\" ;";
            }
            if (!isBill_code)
            {
                countIndex++;
                sRenReason = sRenReason + "(" + countIndex + ")清单编码值不匹配，招标值：\"" + bill_codeZ + "\",投标值：\"" + bill_codeT + "\" ;";
            }

            if (!isUnit)
            {
                countIndex++;
                sRenReason = sRenReason + "(" + countIndex + ")单位值不匹配，招标值：\"" + unitZ + "\",投标值：\"" + unitT + "\" ;";
            }

            if (!numberEqual)
            {
                countIndex++;
                sRenReason = sRenReason + "(" + countIndex + ")工程量值不匹配，招标值：\"" + QUANTITY_Z + "\",投标值：\"" + QUANTITY_T + "\" ;";
            }
            if (!isTotal)
            {
                countIndex++;
                sRenReason = sRenReason + "(" + countIndex + ")合价计算核验不正确，导入值：\"" + total + "\",核验值：\"" + value + "\" ;";
            }
            // Disp comes from the bid row and Code from the tender row, so the user can find the
            // row in the bid while the code refers to the tender.
            MatchResult result = new MatchResult();
            result.Disp = TBill.DISP_NO;
            result.Content = sRenReason;
            result.Code = bill_codeZ;

            return result;
        }

        /// <summary>
        /// 工程量数据匹配
        /// </summary>
        /// <param name="MatchErrorList"></param>
        /// <param name="TBDEill"></param>
        /// <returns></returns>
        private void MatchDEBillSingle(List<MatchResult> MatchErrorList, BillTable TBDEill)
        {
            // Uses a fixed 0.5 tolerance, independent of AllowableError. For example, 3 × 33.33 =
            // 99.99 against a total of 100.40 differs by 0.41 and passes.
            decimal value = Convert.ToDecimal(TBDEill.QUANTITY) * Convert.ToDecimal(TBDEill.PRICE);
            decimal total = Convert.ToDecimal(TBDEill.TOTAL);
            bool isTotal = Math.Abs(value - total) <= (decimal)0.5 ? true : false;

            if (!isTotal)
            {
                MatchResult result = new MatchResult();
                result.Disp = TBDEill.DISP_NO;
                result.Content = "合价计算核验不正确，导入值：\"" + total + "\",核验值：\"" + value + "\" ;";
                result.Code = TBDEill.BILL_CODE;
                MatchErrorList.Add(result);
            }
        }

        /// <summary>
        /// 判断行中所有数据是否是空的
        /// </summary>
        /// <param name="row">单行数据</param>
        /// <returns></returns>
        protected bool IsDataNull(IRow row)
        {
            // A missing row counts as empty. Otherwise a single cell with non-blank text makes the
            // row non-empty; only cells that exist in the row are visited.
            bool nullFlage = true;
            if (null == row) return nullFlage;
            foreach (ICell cell in row)
            {
                if (cell.ToString().Trim() != "")
                {
                    nullFlage = false;
                    break;
                }
            }
            return nullFlage;
        }

        /// <summary>
        /// 去除空格，转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        protected string GetStandardValue(string value)
        {
            // Normalizes header text for comparison. It removes CR and LF characters, turns
            // full-width brackets, commas and semicolons into ASCII, and drops both ASCII and
            // ideographic spaces. For example, "工程量 （m³）" followed by a line break becomes
            // "工程量(m³)".
            string[] larr;
            if (!string.IsNullOrEmpty(value))
            {
                larr = value.Trim().Split(Environment.NewLine.ToCharArray());
            }
            else
            {
                return string.Empty;
            }
            value = string.Empty;
            foreach (var arr in larr)
                value += arr;
            value = value.Replace('（', '(');
            value = value.Replace('）', ')');
            value = value.Replace('，', ',');
            value = value.Replace('；', ';');
            var rarr = value.Split(new char[] { ' ', '　' });
            return rarr.Aggregate(string.Empty, (current, item) => current + item);
        }

        /// <summary>
        /// 创建sql集合
        /// </summary>
        /// <param name="projectId"></param>
        private void CreaterSql(string projectId)
        {
            // One pair of builders is reused by every Add* method; each method clears them per row
            // before appending.
            var colSB = new StringBuilder();
            var dataSB = new StringBuilder();

            // The order only affects the progress hints and statement order, because UpdateData
            // runs all statements together after the DELETEs that DeletData queued first.
            DoOnHint("正在更新单位汇总表");
            AddProjectSummary(ref colSB, ref dataSB);

            DoOnHint("正在更新分部分项");
            AddBillTable(ref colSB, ref dataSB);

            DoOnHint("正在更新措施表");
            AddMeasure(ref colSB, ref dataSB);

            DoOnHint("正在更新其它项目表");
            AddOtherProject(ref colSB, ref dataSB);

            DoOnHint("正在更新主要材料 暂估价 招标人表");
            AddMaterial(ref colSB, ref dataSB);

            DoOnHint("正在更新暂列金额明细表");
            AddProvisional(ref colSB, ref dataSB);

            DoOnHint("正在更新总承包服务费表");
            // Service costs get the project id because that method queues its own DELETE, since
            // DeletData's table list does not cover obe_service_costs.
            AddServiceCost(projectId, ref colSB, ref dataSB);

            DoOnHint("正在更新计日工表");
            AddDayWork(ref colSB, ref dataSB);

            DoOnHint("正在更新材料、机械、设备增值税计算表");
            AddTax(ref colSB, ref dataSB);

            DoOnHint("正在更新增值税进项税额计算汇总表");
            AddJxsTax(ref colSB, ref dataSB);

            DoOnHint("正在更新规费、税金项目计价表");
            AddTaxFees(ref colSB, ref dataSB);

            DoOnHint("正在更新特殊项");
            // Subclass hook that runs last, so its statements follow all standard INSERTs.
            AddSpecialItems(projectId, ref colSB, ref dataSB);
        }

        /// <summary>
        /// 拼接汇总表
        /// </summary>
        /// <param name="colSB"></param>
        /// <param name="dataSB"></param>
        protected virtual void AddProjectSummary(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // One INSERT per summary row. Text columns are single-quoted and numbers are written
            // unquoted via ToString. Each nullable numeric column is appended only when it has a
            // value, so an absent value is simply left out of the column list.
            var spRows = ProSumList;
            foreach (var sp in spRows)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                colSB.Append("DISP_NO,SUMMARY_NAME,FORMULA_REMARK,TOTAL,PROJECT_SUMMARY_ID,PROJECT_ID,SORT_NO");
                dataSB.Append(
                    "'" + sp.DISP_NO + "','" + sp.SUMMARY_NAME.Trim() +
                    "','" + sp.FORMULA_REMARK + "'," + sp.TOTAL.ToString() +
                    ",'" + sp.PROJECT_SUMMARY_ID + "','" + sp.PROJECT_ID + "'," + sp.SORT_NO.ToString());
                // Column and value are appended together, which keeps the two lists aligned. With
                // RATE null and ARTIFICIAL_TOTAL 100, the statement ends
                // "...,SORT_NO,ARTIFICIAL_TOTAL) VALUES(...,3,100)".
                if (sp.RATE != null)
                {
                    colSB.Append(",RATE");
                    dataSB.Append("," + sp.RATE.ToString());
                }
                if (sp.ARTIFICIAL_TOTAL != null)
                {
                    colSB.Append(",ARTIFICIAL_TOTAL");
                    dataSB.Append("," + sp.ARTIFICIAL_TOTAL.ToString());
                }
                if (sp.MATERIAL_TOTAL != null)
                {
                    colSB.Append(",MATERIAL_TOTAL");
                    dataSB.Append("," + sp.MATERIAL_TOTAL.ToString());
                }
                if (sp.MECHANICAL_TOTAL != null)
                {
                    colSB.Append(",MECHANICAL_TOTAL");
                    dataSB.Append("," + sp.MECHANICAL_TOTAL.ToString());
                }
                sqlCollection.Add("INSERT INTO obe_project_summary (" + colSB?.ToString() + ") VALUES(" + dataSB?.ToString() + ")");
            }
        }

        /// <summary>
        /// 分部分项
        /// </summary>
        /// <param name="colSB"></param>
        /// <param name="dataSB"></param>
        protected virtual void AddBillTable(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // BillList is the only BillTable list written to obe_bill_table; the tender, bid and
            // difference lists used in MatchBill are not inserted here.
            var gczlRows = BillList;
            foreach (var gczl in gczlRows)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                // Nine fixed columns; BILL_NAME and PROJECT_ATTR were quote-escaped when the rows
                // were read or matched, so they can sit inside single quotes.
                colSB.Append(
                    "DISP_NO,BILL_CODE,BILL_NAME,UNIT,BILL_TABLE_ID,PROJECT_ID,KIND,PROJECT_ATTR,SORT_NO");
                dataSB.Append(
                    "'" + gczl.DISP_NO + "','" + gczl.BILL_CODE +
                    "','" + gczl.BILL_NAME + "','" + gczl.UNIT +
                    "','" + gczl.BILL_TABLE_ID + "','" + gczl.PROJECT_ID +
                    "','" + gczl.KIND + "','" + gczl.PROJECT_ATTR + "'," + gczl.SORT_NO.ToString());

                // Each numeric price or quantity column follows the same rule: it is added only
                // when non-null.
                if (gczl.QUANTITY != null)
                {
                    colSB.Append(",QUANTITY");
                    dataSB.Append("," + gczl.QUANTITY.ToString());
                }
                if (gczl.PRICE != null)
                {
                    colSB.Append(",PRICE");
                    dataSB.Append("," + gczl.PRICE.ToString());
                }
                if (gczl.LIMITED_PRICE != null)
                {
                    colSB.Append(",LIMITED_PRICE");
                    dataSB.Append("," + gczl.LIMITED_PRICE.ToString());
                }
                if (gczl.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + gczl.TOTAL.ToString());
                }
                if (gczl.RFEE != null)
                {
                    colSB.Append(",RFEE");
                    dataSB.Append("," + gczl.RFEE.ToString());
                }
                if (gczl.JFEE != null)
                {
                    colSB.Append(",JFEE");
                    dataSB.Append("," + gczl.JFEE.ToString());
                }
                if (gczl.ZGJ != null)
                {
                    colSB.Append(",ZGJ");
                    dataSB.Append("," + gczl.ZGJ.ToString());
                }

                if (gczl.ZGJ_Total != null)
                {
                    colSB.Append(",ZGJ_Total");
                    dataSB.Append("," + gczl.ZGJ_Total.ToString());
                }

                if (gczl.ZJGCF_Price != null)
                {
                    colSB.Append(",ZJGCF_Price");
                    dataSB.Append("," + gczl.ZJGCF_Price.ToString());
                }
                if (gczl.ZJGCF_Total != null)
                {
                    colSB.Append(",ZJGCF_Total");
                    dataSB.Append("," + gczl.ZJGCF_Total.ToString());
                }

                sqlCollection.Add("INSERT INTO obe_bill_table (" + colSB?.ToString() + ") VALUES(" + dataSB?.ToString() + ")");
            }
        }

        /// <summary>
        /// 补充措施项目
        /// </summary>
        /// <param name="colSB"></param>
        /// <param name="dataSB"></param>
        protected virtual void AddMeasure(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Measure rows follow the same pattern: twelve fixed quoted columns plus SORT_NO, then
            // optional numeric columns.
            var csxmRows = MeaList;
            foreach (var csxm in csxmRows)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                colSB.Append("DISP_NO,MEASURE_CODE,MEASURE_NAME,MEASURE_TABLE_ID,UNIT,PROJECT_ID,CSHZMLB,JSJC,PROJECT_ATTR,KIND,REMARK,SORT_NO");
                dataSB.Append("'" + csxm.DISP_NO + "','" + csxm.MEASURE_CODE + "','" + csxm.MEASURE_NAME +
                             "','" + csxm.MEASURE_TABLE_ID + "','" + csxm.UNIT + "','" + csxm.PROJECT_ID +
                             "','" + csxm.CSHZMLB + "','" + csxm.JSJC + "','" + csxm.PROJECT_ATTR + "','" + csxm.KIND + "','" + csxm.REMARK + "'," + csxm.SORT_NO.ToString());
                if (csxm.RATE_ADJUST != null)
                {
                    colSB.Append(",RATE_ADJUST");
                    dataSB.Append("," + csxm.RATE_ADJUST.ToString());
                }
                if (csxm.TOTAL_ADJUST != null)
                {
                    colSB.Append(",TOTAL_ADJUST");
                    dataSB.Append("," + csxm.TOTAL_ADJUST.ToString());
                }
                if (csxm.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + csxm.TOTAL.ToString());
                }
                if (csxm.RATE != null)
                {
                    colSB.Append(",RATE");
                    dataSB.Append("," + csxm.RATE.ToString());
                }
                if (csxm.PRICE != null)
                {
                    colSB.Append(",PRICE");
                    dataSB.Append("," + csxm.PRICE.ToString());
                }
                if (csxm.QUANTITY != null)
                {
                    colSB.Append(",QUANTITY");
                    dataSB.Append("," + csxm.QUANTITY.ToString());
                }
                if (csxm.JFEE != null)
                {
                    colSB.Append(",JFEE");
                    dataSB.Append("," + csxm.JFEE.ToString());
                }
                if (csxm.RFEE != null)
                {
                    colSB.Append(",RFEE");
                    dataSB.Append("," + csxm.RFEE.ToString());
                }
                if (csxm.ZGJ != null)
                {
                    colSB.Append(",ZGJ");
                    dataSB.Append("," + csxm.ZGJ.ToString());
                }
                // The DAtASOURCE property is written to the DATASOURCE column, unquoted.
                if (csxm.DAtASOURCE != null)
                {
                    colSB.Append(",DATASOURCE");
                    dataSB.Append("," + csxm.DAtASOURCE.ToString());
                }

                sqlCollection.Add("INSERT INTO obe_measure_table (" + colSB?.ToString() + ") VALUES(" + dataSB?.ToString() + ")");
            }
        }

        /// <summary>
        /// 其他项目
        /// </summary>
        /// <param name="colSB"></param>
        /// <param name="dataSB"></param>
        protected virtual void AddOtherProject(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Other-project rows: seven fixed columns, with TOTAL, TOTAl_WITH_TAX and JLDJ added
            // only when present.
            var qtRows = OtherList;
            foreach (var qt in qtRows)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                colSB.Append("DISP_NO,EXTRA_NAME,EXTRA_TABLE_ID,UNIT,PROJECT_ID,REMARK,SORT_NO");
                dataSB.Append("'" + qt.DISP_NO + "','" + qt.EXTRA_NAME +
                             "','" + qt.EXTRA_TABLE_ID + "','" + qt.UNIT + "','" + qt.PROJECT_ID + "','" + qt.REMARK + "'," + qt.SORT_NO.ToString());
                if (qt.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + qt.TOTAL.ToString());
                }
                if (qt.TOTAl_WITH_TAX != null)
                {
                    colSB.Append(",TOTAl_WITH_TAX");
                    dataSB.Append("," + qt.TOTAl_WITH_TAX.ToString());
                }

                if (qt.JLDJ != null)
                {
                    colSB.Append(",JLDJ");
                    dataSB.Append("," + qt.JLDJ.ToString());
                }

                sqlCollection.Add("INSERT INTO obe_extra_table (" + colSB?.ToString() + ") VALUES(" + dataSB?.ToString() + ")");
            }
        }

        /// <summary>
        /// 材料
        /// </summary>
        /// <param name="colSB"></param>
        /// <param name="dataSB"></param>
        protected virtual void AddMaterial(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Material rows quote every descriptive column, including IS_ZGJ, ZLDJ and SDSJ; only
            // QUANTITY, PRICE and TOTAL are optional and unquoted.
            var clRows = MaterialList;
            foreach (var cl in clRows)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                colSB.Append("DISP_NO,MATERIAL_CODE,MATERIAL_NAME,SPECIFICATION,UNIT,REMARK,MATERIAL_SUMMARY_ID,PROJECT_ID,KIND,IS_ZGJ,DATA_TYPE,ZLDJ,SDSJ," +
                    "DELIVERY_PLACE,PROVIDER,PRODUCTION_PLACE,MANUFACTOR,SORT_NO");
                dataSB.Append("'" + cl.DISP_NO + "','" + cl.MATERIAL_CODE + "','" + cl.MATERIAL_NAME +
                             "','" + cl.SPECIFICATION + "','" + cl.UNIT + "','" + cl.REMARK + "'," +
                             "'" + cl.MATERIAL_SUMMARY_ID + "','" + cl.PROJECT_ID + "'," +
                             "'" + cl.KIND + "','" + cl.IS_ZGJ + "'," +
                             "'" + cl.DATA_TYPE + "','" + cl.ZLDJ + "'," +
                             "'" + cl.SDSJ + "','" + cl.DELIVERY_PLACE + "'," +
                             "'" + cl.PROVIDER + "','" + cl.PRODUCTION_PLACE + "'," +
                             "'" + cl.MANUFACTOR + "'"
                             + "," + cl.SORT_NO.ToString());
                if (cl.QUANTITY != null)
                {
                    colSB.Append(",QUANTITY");
                    dataSB.Append("," + cl.QUANTITY.ToString());
                }
                if (cl.PRICE != null)
                {
                    colSB.Append(",PRICE");
                    dataSB.Append("," + cl.PRICE.ToString());
                }
                if (cl.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + cl.TOTAL.ToString());
                }
                sqlCollection.Add("INSERT INTO obe_material_summary (" + colSB?.ToString() + ") VALUES(" + dataSB?.ToString() + ")");
            }
        }

        /// <summary>
        /// 暂列金额
        /// </summary>
        /// <param name="colSB"></param>
        /// <param name="dataSB"></param>
        protected virtual void AddProvisional(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Provisional sums carry only TOTAL as an optional number.
            var zlRows = ProvisiList;
            foreach (var zl in zlRows)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                colSB.Append("DISP_NO,PROVISIONAL_NAME,REMARK,PROVISIONAL_SUMS_ID,PROJECT_ID,SORT_NO");
                dataSB.Append("'" + zl.DISP_NO + "','" + zl.PROVISIONAL_NAME +
                    "','" + zl.REMARK + "','" + zl.PROVISIONAL_SUMS_ID +
                    "','" + zl.PROJECT_ID + "'," + zl.SORT_NO.ToString());
                if (zl.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + zl.TOTAL.ToString());
                }
                sqlCollection.Add("INSERT INTO obe_provisional_sums (" + colSB?.ToString() + ") VALUES(" + dataSB?.ToString() + ")");
            }
        }

        /// <summary>
        /// 总承包服务费
        /// </summary>
        /// <param name="colSB"></param>
        /// <param name="dataSB"></param>
        protected virtual void AddServiceCost(string projectId, ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            var fwRows = ServiCostList;
            // The DELETE is queued before this method's INSERTs, so a re-import replaces the
            // project's service costs instead of adding to them.
            sqlCollection.Add("DELETE FROM obe_service_costs where  project_id = '" + projectId + "'");

            foreach (var fw in fwRows)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                colSB.Append("DISP_NO,SERVICE_NAME,PROFIT,SERVICE_COSTS_ID,PROJECT_ID,SORT_NO");
                // PROFIT is written as a quoted text value, not a number.
                dataSB.Append("'" + fw.DISP_NO + "','" + fw.SERVICE_NAME + "','" +
                    fw.PROFIT + "'" + ",'" + fw.SERVICE_COSTS_ID + "',");
                dataSB.Append("'" + fw.PROJECT_ID + "'," + fw.SORT_NO.ToString());
                if (fw.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + fw.TOTAL.ToString());
                }
                if (fw.RATE != null)
                {
                    colSB.Append(",RATE");
                    dataSB.Append("," + fw.RATE.ToString());
                }
                sqlCollection.Add("INSERT INTO obe_service_costs (" + colSB?.ToString() + ") VALUES(" + dataSB?.ToString() + ")");
            }
        }

        /// <summary>
        /// 计日工
        /// </summary>
        /// <param name="colSB"></param>
        /// <param name="dataSB"></param>
        protected virtual void AddDayWork(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Day-work rows: PRICE, TOTAL and QTY are optional numeric columns.
            var rgRows = WorkList;
            foreach (var rg in rgRows)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                colSB.Append("DISP_NO,WORKS_NAME,ORD_CODE,UNIT,DAY_WORKS_ID,PROJECT_ID,SORT_NO");
                dataSB.Append("'" + rg.DISP_NO + "','" + rg.WORKS_NAME + "','" + rg.ORD_CODE + "','" + rg.UNIT +
                    "','" + rg.DAY_WORKS_ID + "','" + rg.PROJECT_ID + "'," + rg.SORT_NO.ToString());
                if (rg.PRICE != null)
                {
                    colSB.Append(",PRICE");
                    dataSB.Append("," + rg.PRICE.ToString());
                }
                if (rg.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + rg.TOTAL.ToString());
                }
                if (rg.QTY != null)
                {
                    colSB.Append(",QTY");
                    dataSB.Append("," + rg.QTY.ToString());
                }
                sqlCollection.Add("INSERT INTO obe_day_works (" + colSB?.ToString() + ") VALUES(" + dataSB?.ToString() + ")");
            }
        }

        /// <summary>
        /// 增值税
        /// </summary>
        /// <param name="colSB"></param>
        /// <param name="dataSB"></param>
        protected virtual void AddTax(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Tax rows have no DISP_NO; the optional columns are written in a fixed order, and
            // FORMULA is appended unquoted like the numbers.
            var rgRows = AddTaxList;
            foreach (var rg in rgRows)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                colSB.Append("TAX_CODE,TAX_NAME,TAX_UNIT,TAX_ID,PROJECT_ID,SORT_NO");
                dataSB.Append("'" + rg.TAX_CODE + "','" + rg.TAX_NAME + "','" + rg.TAX_UNIT + "','" + rg.TAX_ID + "','" + rg.PROJECT_ID + "'," + rg.SORT_NO.ToString());

                if (rg.TAX_QUANTITY != null)
                {
                    colSB.Append(",TAX_QUANTITY");
                    dataSB.Append("," + rg.TAX_QUANTITY.ToString());
                }
                if (rg.FORMULA != null)
                {
                    colSB.Append(",FORMULA");
                    dataSB.Append("," + rg.FORMULA.ToString());
                }
                if (rg.HSJG != null)
                {
                    colSB.Append(",HSJG");
                    dataSB.Append("," + rg.HSJG.ToString());
                }
                if (rg.HSJGHJ != null)
                {
                    colSB.Append(",HSJGHJ");
                    dataSB.Append("," + rg.HSJGHJ.ToString());
                }
                if (rg.CSJG != null)
                {
                    colSB.Append(",CSJG");
                    dataSB.Append("," + rg.CSJG.ToString());
                }
                if (rg.CSJGHJ != null)
                {
                    colSB.Append(",CSJGHJ");
                    dataSB.Append("," + rg.CSJGHJ.ToString());
                }
                if (rg.JXSEHJ != null)
                {
                    colSB.Append(",JXSEHJ");
                    dataSB.Append("," + rg.JXSEHJ.ToString());
                }
                if (rg.XXSEHJ != null)
                {
                    colSB.Append(",XXSEHJ");
                    dataSB.Append("," + rg.XXSEHJ.ToString());
                }
                sqlCollection.Add("INSERT INTO obe_add_tax (" + colSB?.ToString() + ") VALUES(" + dataSB?.ToString() + ")");
            }
        }

        /// <summary>
        /// 进项税
        /// </summary>
        /// <param name="colSB"></param>
        /// <param name="dataSB"></param>
        protected virtual void AddJxsTax(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Input-tax rows: JXS_TOTAL is the only optional column.
            var rgRows = JxsTaxList;
            foreach (var rg in rgRows)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                colSB.Append("DISP_NO,JXS_NAME,JXS_ID,PROJECT_ID,SORT_NO");
                dataSB.Append("'" + rg.DISP_NO + "','" + rg.JXS_NAME + "','" + rg.JXS_ID + "','" + rg.PROJECT_ID + "'," + rg.SORT_NO.ToString());

                if (rg.JXS_TOTAL != null)
                {
                    colSB.Append(",JXS_TOTAL");
                    dataSB.Append("," + rg.JXS_TOTAL.ToString());
                }

                sqlCollection.Add("INSERT INTO obe_jxs_tax (" + colSB?.ToString() + ") VALUES(" + dataSB?.ToString() + ")");
            }
        }

        /// <summary>
        /// 规费税金
        /// </summary>
        /// <param name="colSB"></param>
        /// <param name="dataSB"></param>
        protected virtual void AddTaxFees(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Every column is always written, with RATE and TOTAL quoted as text and no null
            // checks.
            var rgRows = taxFeesList;
            foreach (var rg in rgRows)
            {
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);
                colSB.Append("DISP_NO,NAME,TAX_FEES_ID,PROJECT_ID,FORMULA_BASE,FORMULA,RATE,TOTAL,SORT_NO");
                dataSB.Append("'" + rg.DISP_NO + "','" + rg.NAME + "','" + rg.TAX_FEES_ID + "','" + rg.PROJECT_ID + "'," +
                    "'" + rg.FORMULA_BASE + "','" + rg.FORMULA + "','" + rg.RATE.ToString() + "','" + rg.TOTAL.ToString() + "'," + rg.SORT_NO.ToString());
                sqlCollection.Add("INSERT INTO obe_tax_fees (" + colSB?.ToString() + ") VALUES(" + dataSB?.ToString() + ")");
            }
        }

        /// <summary>
        /// 特殊项
        /// </summary>
        /// <param name="colSB"></param>
        /// <param name="dataSB"></param>
        protected virtual void AddSpecialItems(string projectId, ref StringBuilder colSB, ref StringBuilder dataSB)
        {
        }

        #endregion 导入相关

        #region 数据查询

        /// <summary>
        /// 查询 已经保存的清单工程量数据
        /// </summary>
        /// <param name="constructId"></param>
        protected abstract void SelectBillData(string constructId);

        /// <summary>
        /// 查询 已经保存的措施项目数据
        /// </summary>
        /// <param name="constructId"></param>
        protected virtual void SelectMeasureData(string constructId)
        {
            // Loads the saved measure rows of KIND '02' for the project in SORT_NO order. OLE DB
            // binds "?" parameters by position, so the parameter name does not matter, and a null
            // id is sent as an empty string.
            var sql = "select * from obe_measure_table where KIND = '02'  and PROJECT_ID = ? ORDER BY SORT_NO";
            var rows = AccessHelper.ExecuteDatable(sql, new OleDbParameter[] { new OleDbParameter("PROJECT_ID", constructId ?? string.Empty) });
            oldMeasureList = new List<DataRow>();
            foreach (DataRow row in rows.Rows)
            {
                oldMeasureList.Add(row);
            }
        }

        /// <summary>
        /// 查询 已经保存的特殊项数据
        /// </summary>
        /// <param name="constructId"></param>
        protected virtual void SelectSpecialData(string constructId)
        { }

        #endregion 数据查询

        #region 特殊项及可以预留的方法

        /// <summary>
        /// 有些单位工程中的 Excel 中会在数据行中间穿插非数据的计算汇总项，需要识别并排除
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        protected virtual bool isDataInvalid(IRow row)
        {
            // Default treats every row as data; subclasses return true to skip summary rows mixed
            // in with the data rows.
            return false;
        }

        /// <summary>
        /// 综合处理措施数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="row"></param>
        /// <param name="isTypeMatchFail"></param>
        /// <returns></returns>
        protected virtual bool MeasureDeal(MatchSheet data, IRow row, Dictionary<string, List<int>> dicExcelColumns, ref bool isTypeMatchFail)
        {
            // Only sheets whose configured name contains "措施项目" are handled. A row with empty
            // first and second cells but text in the third is a continuation of the previous
            // measure and is merged into the last MeaList item instead of becoming a new row.
            if (data.MatchName.Contains("措施项目"))
            {
                if (string.IsNullOrEmpty(row.GetCell(0) + string.Empty) && string.IsNullOrEmpty(row.GetCell(1) + string.Empty)
                    && !string.IsNullOrEmpty(row.GetCell(2) + string.Empty))
                {
                    AddRowData(row, dicExcelColumns, MeaList, ref isTypeMatchFail);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 数量工作表的特殊处理
        /// </summary>
        /// <param name="hasExceedLimitPrice"></param>
        /// <returns></returns>
        protected bool TB_billListDeal(bool hasExceedLimitPrice)
        {
            // For each bid row with a non-empty code, copies LIMITED_PRICE from the first tender
            // row with the same code. The returned flag becomes true as soon as any code matches,
            // or stays true if it came in true. Bid rows with no matching code keep their own
            // limit price.
            foreach (var TBbill in TB_billList)
            {
                bool hasExte = false;
                double? limitedPrice = 0;
                foreach (var ZBbill in ZB_billList)
                {
                    if (!string.IsNullOrEmpty(TBbill.BILL_CODE) && !string.IsNullOrEmpty(ZBbill.BILL_CODE)
                        && TBbill.BILL_CODE == ZBbill.BILL_CODE)
                    {
                        if (!hasExceedLimitPrice)
                        {
                            hasExceedLimitPrice = true;
                        }
                        hasExte = true;
                        limitedPrice = ZBbill.LIMITED_PRICE;
                        break;
                    }
                }
                if (hasExte)
                {
                    TBbill.LIMITED_PRICE = limitedPrice;
                }
            }
            return hasExceedLimitPrice;
        }

        /// <summary>
        /// 在分析完所有的数据后连接其他数据
        /// </summary>
        /// <param name="constructId"></param>
        protected virtual IMPORT_RESULT MeasureMatch(string constructId)
        {
            // Hook run after MatchBill succeeds; the default reports success.
            return IMPORT_RESULT.SUCCESS;
        }

        /// <summary>
        /// 在分析完所有的数据后连接其他数据
        /// </summary>
        /// <param name="constructId"></param>
        protected virtual IMPORT_RESULT SpecialDealMatch(string constructId)
        {
            // Hook run after MeasureMatch succeeds; the default reports success.
            return IMPORT_RESULT.SUCCESS;
        }

        /// <summary>
        /// 报表合计数据核验
        /// </summary>
        /// <param name="mathList"></param>
        /// <returns></returns>
        protected virtual IMPORT_RESULT TotalMatch(List<MatchSheet> mathList)
        {
            // Hook run last among the checks; subclasses can call CheckTotalItems here. The
            // default reports success.
            return IMPORT_RESULT.SUCCESS;
        }

        /// <summary>
        /// 措施匹配
        /// </summary>
        /// <param name="ZBms"></param>
        /// <param name="TBms"></param>
        /// <returns></returns>
        private MatchResult MatchMeasureSingle(DataRow ZBms, Measure TBms)
        {
            // Compares a saved tender measure row with a bid measure on serial number and name
            // only, by exact string equality; null is returned when both agree.
            string dispnoZ = ZBms["DISP_NO"].ToString();
            string dispnoT = TBms.DISP_NO;
            bool isNO = dispnoZ.Equals(dispnoT);

            string MEASURE_NAME_Z = ZBms["MEASURE_NAME"].ToString();
            string MEASURE_NAME_T = TBms.MEASURE_NAME;
            bool isMEASURE_NAME = MEASURE_NAME_Z.Equals(MEASURE_NAME_T);

            if (isNO & isMEASURE_NAME)
                return null;

            string sRenReason = "";
            int countIndex = 0;
            if (!isNO)
            {
                countIndex++;
                sRenReason = sRenReason + "(" + countIndex + ")措施项目序号值不匹配，招标值：\"" + dispnoZ + "\",投标值：\"" + dispnoT + "\" ;";
            }
            if (!isMEASURE_NAME)
            {
                countIndex++;
                sRenReason = sRenReason + "(" + countIndex + ")措施项目清单名称值不匹配，招标值：\"" + MEASURE_NAME_Z + "\",投标值：\"" + MEASURE_NAME_T + "\";";
            }
            MatchResult result = new MatchResult();
            result.Disp = TBms.DISP_NO;
            result.Content = sRenReason;
            // Measures have no code to report, so Code is left empty.
            result.Code = "";

            return result;
        }

        /// <summary>
        /// 赋值前的特殊处理
        /// </summary>
        /// <param name="row"></param>
        /// <param name="matchSheet"></param>
        /// <param name="cellValue"></param>
        /// <param name="dicExcelColumns"></param>
        /// <param name="dynamicModel"></param>
        protected virtual void PropSpecialDeal(IRow row, MatchSheet matchSheet, string cellValue, Dictionary<string, List<int>> dicExcelColumns, object dynamicModel)
        {
        }

        /// <summary>
        /// 根据编码找之外的数据清单
        /// </summary>
        /// <param name="row"></param>
        /// <param name="matchSheet"></param>
        /// <param name="dynamicModel"></param>
        /// <param name="count"></param>
        /// <param name="constructId"></param>
        /// <returns></returns>
        protected abstract bool AssignSpecialDeal(IRow row, MatchSheet matchSheet, object dynamicModel, ref int count, string constructId);

        /// <summary>
        /// 是否在清单里面，需要进行赋值
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        protected virtual bool IsOtherBill(string code)
        {
            // Looks up the first tender row with exactly this code. When found, its name and
            // quote-escaped attributes are kept in the static dataName and dataContent for the
            // caller to use after this returns. A tender row with a null code throws.
            bool flag = false;
            var bill = ZB_billList.Find(tl =>
            {
                if (tl.BILL_CODE.Equals(code))
                    return true;
                return false;
            });

            if (bill != null)
            {
                dataName = bill.BILL_NAME;
                dataContent = bill.PROJECT_ATTR.Contains("'") ? bill.PROJECT_ATTR.ToString().Replace("'", "''") : bill.PROJECT_ATTR;
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// 特殊字符转义
        /// </summary>
        /// <param name="strInput"></param>
        /// <returns></returns>
        protected static string ChangeSpecialChar(string strInput)
        {
            // Doubles single quotes so the text can sit inside a quoted SQL literal. A null input
            // makes Replace throw, the exception is swallowed, and null is returned.
            string resultValue = strInput;
            try
            {
                resultValue = resultValue.Replace("'", "''");
            }
            catch (Exception) { }
            return resultValue;
        }

        /// <summary>
        /// 为空则为0
        /// </summary>
        /// <param name="row"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        protected static double? ChangeData(DataRow row, string name)
        {
            double result = 0d;
            if (row[name] is DBNull)
                result = 0;
            else
                result = Convert.ToDouble(row[name]);
            return result;
        }

        /// <summary>
        /// 是否是表头
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        protected static bool isHeader(ICell cell, string name)
        {
            // Exact, case-sensitive match on the cell text with no trimming; AnalysisData uses it
            // to spot a sheet title repeated further down the sheet.
            bool result = false;
            if (cell == null)
            {
                return result;
            }
            var str = cell.ToString();
            //非常规情况，循环中的表头要取出来。
            if (str.Equals(name))
                result = true;
            return result;
        }

        #endregion 特殊项及可以预留的方法

        #region 报表次要规则

        /// <summary>
        /// 计算项的校验
        /// </summary>
        /// <param name="sheetName"></param>
        /// <param name="dispNoColumnName"></param>
        /// <param name="quantityColumnName"></param>
        /// <param name="priceColumnName"></param>
        /// <param name="totalColumnName"></param>
        protected void CheckTotalItems(string sheetName, string dispNoColumnName, string quantityColumnName,
            string priceColumnName, string totalColumnName)
        {
            // The first sheet whose name contains sheetName is used; TotalList holds every
            // workbook sheet, not only configured ones.
            var matchSheet = TotalList.Find(c => c.SheetName.Contains(sheetName));
            if (matchSheet == null)
            {
                MatchErrorList.Add(new MatchResult()
                {
                    Content = " 导入Excel表缺少 <" + sheetName + ">",
                });
                return;
            }
            int firstRow = -1;
            int columDNO = -1;
            int columQ = -1;
            int columP = -1;
            int columT = -1;

            // Each column index is the first cell anywhere in the sheet whose normalized text
            // equals the header name. firstRow is the earliest row in which any of the four
            // headers appeared.
            for (int i = 0; i < matchSheet.Sheet.LastRowNum + 1; i++)
            {
                var row = matchSheet.Sheet.GetRow(i);

                if (IsDataNull(row))
                {
                    continue;
                }
                var cell = row.Cells.Find(c => GetStandardValue(c + string.Empty) == dispNoColumnName);
                if (cell != null && columDNO == -1)
                {
                    columDNO = cell.ColumnIndex;
                    firstRow = firstRow == -1 ? i : firstRow;
                }
                cell = row.Cells.Find(c => GetStandardValue(c + string.Empty) == quantityColumnName);
                if (cell != null && columQ == -1)
                {
                    columQ = cell.ColumnIndex;
                    firstRow = firstRow == -1 ? i : firstRow;
                }
                cell = row.Cells.Find(c => GetStandardValue(c + string.Empty) == priceColumnName);
                if (cell != null && columP == -1)
                {
                    columP = cell.ColumnIndex;
                    firstRow = firstRow == -1 ? i : firstRow;
                }
                cell = row.Cells.Find(c => GetStandardValue(c + string.Empty) == totalColumnName);
                if (cell != null && columT == -1)
                {
                    columT = cell.ColumnIndex;
                    firstRow = firstRow == -1 ? i : firstRow;
                }
            }

            // The count is recorded first, so only the missing-column errors added by this call
            // decide whether to stop.
            int firstErrorCount = MatchErrorList.Count;

            if (columDNO == -1)
            {
                MatchErrorList.Add(new MatchResult()
                {
                    Content = " <" + sheetName + ">缺少列：" + dispNoColumnName,
                });
            }
            if (columQ == -1)
            {
                MatchErrorList.Add(new MatchResult()
                {
                    Content = " <" + sheetName + ">缺少列：" + quantityColumnName
                });
            }
            if (columP == -1)
            {
                MatchErrorList.Add(new MatchResult()
                {
                    Content = " <" + sheetName + ">缺少列：" + priceColumnName
                });
            }
            if (columT == -1)
            {
                MatchErrorList.Add(new MatchResult()
                {
                    Content = " <" + sheetName + ">缺少列：" + totalColumnName
                });
            }

            if (MatchErrorList.Count > firstErrorCount)
            {
                //缺少列的。直接跳出
                return;
            }

            // The scan starts at the header row itself. Its text does not parse as numbers, so
            // quantity, price and total are all 0 and the row passes.
            for (int i = firstRow; i < matchSheet.Sheet.LastRowNum + 1; i++)
            {
                var row = matchSheet.Sheet.GetRow(i);
                if (IsDataNull(row))
                {
                    continue;
                }
                List<ICell> cellList = row.Cells.ToList();
                // A row is skipped when any cell contains "合计" or "小计", so total and subtotal
                // lines are not checked as items.
                var isExpect = cellList.Select(c => GetStandardValue(c + string.Empty)).All(c => !c.Contains("合计") && !c.Contains("小计"));
                if (isExpect)
                {
                    double quantity = 00d;
                    double price = 00d;
                    double total = 00d;
                    // A "+" expression is summed part by part, and any unparsable part or cell
                    // counts as 0. For example, "2+1.5" gives a quantity of 3.5.
                    if (Convert.ToString(row.GetCell(columQ)).Contains("+"))
                    {
                        var list = Convert.ToString(row.GetCell(columQ)).Split('+');
                        for (int j = 0; j < list.Count(); j++)
                        {
                            double part;
                            double.TryParse(list[j], out part);
                            quantity += part;
                        }
                    }
                    else
                    {
                        double.TryParse(Convert.ToString(row.GetCell(columQ)), out quantity);
                    }
                    if (Convert.ToString(row.GetCell(columP)).Contains("+"))
                    {
                        var list = Convert.ToString(row.GetCell(columP)).Split('+');
                        for (int j = 0; j < list.Count(); j++)
                        {
                            double part;
                            double.TryParse(list[j], out part);
                            price += part;
                        }
                    }
                    else
                    {
                        double.TryParse(Convert.ToString(row.GetCell(columP)), out price);
                    }
                    if (Convert.ToString(row.GetCell(columT)).Contains("+"))
                    {
                        var list = Convert.ToString(row.GetCell(columT)).Split('+');
                        for (int j = 0; j < list.Count(); j++)
                        {
                            double part;
                            double.TryParse(list[j], out part);
                            total += part;
                        }
                    }
                    else
                    {
                        double.TryParse(Convert.ToString(row.GetCell(columT)), out total);
                    }
                    // The expected amount is rounded to two places with Math.Round's default
                    // midpoint-to-even rule. For example, 2.5 × 40.333 = 100.8325 rounds to
                    // 100.83, so a total of 100.80 fails unless AllowableError is at least 0.03.
                    var value = Math.Round(quantity * price, 2);
                    // Without a configured tolerance (-1), any difference at all is an error.
                    if (Convert.ToDecimal(Math.Abs(value - total)) > (AllowableError == -1 ? 0 : AllowableError))
                    {
                        MatchErrorList.Add(new MatchResult()
                        {
                            Disp = Convert.ToString(row.GetCell(columDNO)),
                            Content = " <" + sheetName + "> 金额校验失败：\r\n 统计金额：" + total + "; 校验金额：" + value
                        });
                    }
                }
            }
        }

        /// <summary>
        /// 判断是否含有中文
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        protected bool CheckStringChinese(string text)
        {
            // Any character with a code above 127 counts, so full-width punctuation or accented
            // Latin letters also make this true. A null text throws.
            bool result = false;
            var arrayStr = text;
            for (int i = 0; i < arrayStr.Length; i++)
            {
                var chrValue = arrayStr[i];
                if (chrValue > 127)
                    result = true;
            }
            return result;
        }

        #endregion 报表次要规则

        #region Properties

        /// <summary>
        /// 匹配表信息
        /// </summary>
        public List<MatchSheet> MatchList
        {
            // Filled by ImportFileCheck with one entry per config record; the entry is marked
            // matched when a workbook sheet name contains its MatchName.
            get;
            set;
        }

        /// <summary>
        /// 统计表信息
        /// </summary>
        public List<MatchSheet> TotalList
        {
            // Filled by ImportFileCheck with every workbook sheet, whether configured or not.
            get;
            set;
        }

        /// <summary>
        /// 匹配失败的类
        /// </summary>
        public List<MatchResult> MatchErrorList
        {
            // Reset by InitParam and MatchBill, and appended to by the bill comparison and
            // CheckTotalItems; the caller reads it after a MATCH_FAIL result.
            get;
            set;
        }

        /// <summary>
        /// 清单核验规则配置
        /// </summary>
        public List<ReportTotalCheckConfigModel> TotalCheckConfigList
        {
            get;
            set;
        }

        /// <summary>
        /// 事件
        /// </summary>
        public event OnHintEvent OnHint;

        #endregion Properties

        #region 初始化方法

        /// <summary>
        /// 数据库的初始
        /// </summary>
        public virtual void ExcelHelperInit()
        {
            // All messages start empty; AnalysisData writes the text for ANALYSIS_ERROR and
            // MATCH_FAIL_OTHER just before returning those results.
            DicError = new Dictionary<IMPORT_RESULT, string>
            {
                { IMPORT_RESULT.ANALYSIS_ERROR,""},
                { IMPORT_RESULT.SUCCESS,""},
                { IMPORT_RESULT.MATCH_FAIL,""},
                { IMPORT_RESULT.MATCH_FAIL_OTHER,""}
            };

            // The tolerance comes from configuration as a string, for example "0.5". An empty
            // setting leaves -1, which the checks read as "exact match", and non-numeric text
            // makes Convert.ToDecimal throw.
            var sum = SettingConfig.SystemConfigManager().GetAllowBillDValueByTenderAndBid();
            AllowableError = -1;//初始化值是-1
            if (!string.IsNullOrEmpty(sum))
            {
                AllowableError = Convert.ToDecimal(sum);

            }
            // Bill checking is on unless the setting is present; Convert.ToBoolean accepts "True"
            // or "False" in any case.
            var checkBill = SettingConfig.SystemConfigManager().GetBillCheckFlag();
            IsCheckBill = true;
            if (!string.IsNullOrEmpty(checkBill))
            {
                IsCheckBill = Convert.ToBoolean(checkBill);
            }
        }

        #endregion 初始化方法

        #region EXCEL导入核心功能

        /// <summary>
        /// 工作目录
        /// </summary>
        public string WorkPath { get; set; }

        /// <summary>
        /// sheet名称
        /// </summary>
        public List<string> SheetNameList { get; set; }

        /// <summary>
        /// 配置文件路径
        /// </summary>
        public string ConfigFilesName
        {
            get;
            set;
        }

        /// <summary>
        /// 错误提示文字
        /// </summary>
        public Dictionary<IMPORT_RESULT, string> DicError
        {
            get;
            set;
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        public virtual void UpdateData()
        {
            // The DELETEs for every table come first, then the hook, then the INSERTs, then the
            // import flag. All of it runs in one AddTransction call, so re-importing replaces the
            // project's rows. sqlCollection must already exist from AnalysisData.
            try
            {
                DeletData(ImportId);
                UpdateSpecialItem();

                DoOnHint("正在更新数据！");
                CreaterSql(ImportId);

                // The project is marked imported by the last statement in the batch.
                sqlCollection.Add("update obe_construct_project set IS_IMPORT = 'Y' where CONSTRUCT_PROJECT_ID = '" + ImportId + "'");
                AccessHelper.AddTransction(sqlCollection);
            }
            catch (Exception ex)
            {
                // Logged here and passed on, so the caller decides how to report the failure.
                LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }
        }

        /// <summary>
        /// Subclass hook that runs after the standard DELETEs and before any INSERT.
        /// </summary>
        protected virtual void UpdateSpecialItem()
        {
        }

        /// <summary>
        /// excel校验
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public virtual int ImportFileCheck(string filePath, string fileName, out string msg)
        {
            // Returns 0 when every required sheet was found, -1 with a message when one is
            // missing, and -2 with the exception text on any failure.
            msg = string.Empty;
            try
            {
                using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read))
                {
                    // All three lists are rebuilt on every check, so results from a previously
                    // opened file are dropped.
                    MatchList = new List<MatchSheet>();
                    TotalList = new List<MatchSheet>();
                    SheetNameList = new List<string>();
                    workbook = WorkbookFactory.Create(fs);
                    // The sheet descriptions are deserialized from the XML file at WorkPath
                    // combined with fileName.
                    var datas = XmlSerializerHelper.DeserializerFromFile<List<ExcelData>>(Path.Combine(WorkPath, fileName), "Data");
                    foreach (var data in datas)
                    {
                        MatchSheet sheet = new MatchSheet();
                        sheet.IsMatch = false;
                        sheet.IsMust = data.IsMust;
                        sheet.MatchName = data.SheetName;
                        sheet.ExcelDataMath = data;
                        MatchList.Add(sheet);
                    }

                    // Sheets are matched when the workbook sheet name contains the configured
                    // name; for example, config "措施项目" matches a sheet named "表-08 措施项目清单". The
                    // first sheet to match claims the entry, but one sheet can claim several
                    // entries.
                    for (int i = 0; i < workbook.NumberOfSheets; i++)
                    {
                        var sheetName = workbook.GetSheetName(i);
                        var sheet = workbook.GetSheet(sheetName);
                        foreach (MatchSheet match in MatchList)
                        {
                            var matchName = match.MatchName;
                            if (sheetName.Contains(matchName))
                            {
                                if (match.IsMatch)
                                {
                                    continue;
                                }
                                match.Sheet = sheet;
                                match.SheetName = sheetName;
                                match.IsMatch = true;
                            }
                        }

                        // Every sheet goes into TotalList whether matched or not, so
                        // CheckTotalItems can find any sheet by name.
                        TotalList.Add(new MatchSheet()
                        {
                            Sheet = sheet,
                            SheetName = sheetName
                        });
                        //可能会找到无数种情况。还是不对数量进行校验吧
                        SheetNameList.Add(sheetName);
                    }

                    // Only entries marked IsMust cause a failure; optional sheets may be absent.
                    if (MatchList.Where(item => item.IsMust)
                        .Any(item => !item.IsMatch))
                    {
                        msg = "未匹配到必需的数据";
                        return -1;
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                msg = ex.Message;
                return -2;
            }
        }

        /// <summary>
        /// 删除工程量表项目
        /// </summary>
        /// <param name="constructId"></param>
        public virtual void DeletData(string constructId)
        {
            // Queues a DELETE of the project's rows for ten tables; obe_service_costs is cleared
            // by AddServiceCost instead. Nothing runs until UpdateData.
            string sqlDelete = string.Empty;
            string[] tableNames = new string[] { "obe_project_summary", "obe_bill_table", "obe_measure_table", "obe_extra_table", "obe_material_summary",
                    "obe_provisional_sums", "obe_tax_fees", "obe_day_works", "obe_add_tax", "obe_jxs_tax" };
            foreach (var tableName in tableNames)
            {
                sqlDelete = "DELETE FROM " + tableName + " where PROJECT_ID = '" + constructId + "'";
                sqlCollection.Add(sqlDelete);
            }
        }

        /// <summary>
        /// 主要是匹配下
        /// </summary>
        /// <param name="constructId">单位工程ID</param>
        /// <param name="hasExceedLimitPrice">是否超出限价</param>
        /// <returns></returns>
        public IMPORT_RESULT AnalysisData(List<MatchSheet> mathList, string constructId, ref bool hasExceedLimitPrice)
        {
            // Static lists are cleared first, then the subclass and base reload saved data for
            // this project before any sheet is read.
            InitParam();
            SelectBillData(constructId);
            SelectMeasureData(constructId);
            SelectSpecialData(constructId);
            int maxRowCount = 0;

            Dictionary<string, string> dicExcelConstraint;
            foreach (MatchSheet match in mathList)
            {
                currentSheet = match.MatchName;
                DoOnHint(string.Format("正在分析{0}", currentSheet));
                // Sheets that ImportFileCheck did not match are skipped, but their progress hint
                // is still shown.
                if (!match.IsMatch)
                {
                    continue;
                }

                if (match.Sheet == null)
                    match.Sheet = workbook.GetSheet(match.SheetName);

                // ConstractValue holds "header text:PropertyName" pairs separated by ";".
                // Everything before the last colon is rejoined as the header, so a header may
                // itself contain ":". For example, "序号:DISP_NO;项目编码:BILL_CODE" maps "序号" to
                // DISP_NO. A repeated header text makes Add throw.
                dicExcelConstraint = new Dictionary<string, string>();
                //每个excel 中的标题可能由特定的几个 相似词组成,要通过此种方式进行匹配
                string[] arrExcelPlus = match.ExcelDataMath.ConstractValue.Split(';');
                foreach (string s in arrExcelPlus)
                {
                    string[] arrExcelValue = s.Split(':');
                    if (arrExcelValue.Length == 0)
                    {
                        continue;
                    }
                    string[] arrExcelSource = new string[2];
                    for (int i = 0; i < arrExcelValue.Length - 1; i++)
                    {
                        arrExcelSource[0] += arrExcelValue[i] + ":";
                    }
                    arrExcelSource[0] = arrExcelSource[0].Substring(0, arrExcelSource[0].Length - 1);
                    arrExcelSource[1] = arrExcelValue[arrExcelValue.Length - 1];
                    dicExcelConstraint.Add(arrExcelSource[0], arrExcelSource[1]);
                }

                var sheet = match.Sheet;
                var dicExcelColumns = new Dictionary<string, List<int>>();
                //开头10行  存在合并列的话难以定位，先不搞循环表头
                var headerCount = sheet.PhysicalNumberOfRows - 1 < 10 ? sheet.PhysicalNumberOfRows - 1 : 10;
                for (var i = 0; i < headerCount; i++)
                {
                    if (sheet.GetRow(i) == null)
                    {
                        continue;
                    }
                    foreach (ICell cell in sheet.GetRow(i).Cells)
                    {
                        int line_index = cell.ColumnIndex;
                        string cell_value = cell + string.Empty;

                        if (string.IsNullOrEmpty(cell_value))
                        {
                            continue;
                        }
                        else
                        {
                            cell_value = cell_value.Trim();
                        }
                        //排除 换行符
                        string[] arrCellValue = cell_value.Split(Environment.NewLine.ToCharArray());
                        cell_value = string.Empty;
                        foreach (var arr in arrCellValue)
                            cell_value += arr;

                        cell_value = cell_value.Replace('（', '(');
                        cell_value = cell_value.Replace('）', ')');
                        string[] arrCell = cell_value.Split(new char[] { ' ', '　' });
                        cell_value = string.Empty;
                        foreach (var arr in arrCell)
                        {
                            cell_value += arr;
                        }

                        // The first cell found for each property wins; later cells with the same
                        // header text are ignored.
                        if (dicExcelConstraint.ContainsKey(cell_value) && !dicExcelColumns.ContainsKey(dicExcelConstraint[cell_value]))
                            if (cell.IsMergedCell)
                            {
                                //for循环不只进入一次 是因为 特殊数据前面可能有很多行的空合并行
                                for (int j = 0; j < sheet.NumMergedRegions; j++)
                                {
                                    // Only the region whose top-left cell is this cell is used.
                                    // The header then covers every column of the region, for
                                    // example columns 2 to 4 become [2,3,4], and AnalySisData
                                    // joins those cells' text.
                                    var f = sheet.GetMergedRegion(j);
                                    var region = sheet.IsMergedRegion(f);
                                    if (f.FirstRow == cell.RowIndex && f.FirstColumn == cell.ColumnIndex)
                                    {
                                        var number = f.LastColumn - f.FirstColumn + 1;
                                        var list = new List<int>() { line_index };
                                        for (int xIndex = 1; xIndex < number; xIndex++)
                                        {
                                            list.Add(line_index + xIndex);
                                        }
                                        dicExcelColumns.Add(dicExcelConstraint[cell_value], list);
                                        //识别到头的话，数据从后面一行开始，之前识别的为空行。修改最初认为的row（有时为空）减1                                 
                                        match.ExcelDataMath.StartRow = match.ExcelDataMath.StartRow - 1 > i ? match.ExcelDataMath.StartRow :
                                            i + 1;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // A plain header maps to its single column, with the same StartRow
                                // adjustment.
                                dicExcelColumns.Add(dicExcelConstraint[cell_value], new List<int>() { line_index });
                                match.ExcelDataMath.StartRow = match.ExcelDataMath.StartRow - 1 > i ? match.ExcelDataMath.StartRow :
                                    i + 1;
                            }
                    }
                }

                // Every configured header must be found. The missing ones are listed by their
                // header text in the error message, and analysis stops for the whole import.
                if (dicExcelColumns.Count != dicExcelConstraint.Count)
                {
                    var notShowList = dicExcelConstraint.ToList().FindAll(c => !dicExcelColumns.Keys.Contains(c.Value)).Select(c => c.Key).ToList();
                    List<string> showList = new List<string>();
                    notShowList.ForEach(c => showList.Add("\"" + c + "\""));
                    string ex = String.Join("、", showList.ToArray());

                    DicError[IMPORT_RESULT.ANALYSIS_ERROR] = "分析表失败！ " + sheet.SheetName + "缺少列：\r\n" + ex;
                    return IMPORT_RESULT.ANALYSIS_ERROR;//失败的时候抛出
                }

                // An empty first data row skips the sheet without an error, and nothing from it is
                // imported.
                if (IsDataNull(sheet.GetRow(match.ExcelDataMath.StartRow)))
                {
                    continue;//数据初始化行号有问题。跳过分析
                }

                // Rows are read from StartRow up to the last row, and the loop also stops at the
                // first empty row.
                maxRowCount = sheet.LastRowNum;
                var count = 0;//数据计数器
                var matchName = match.MatchName;
                bool isTypeMatchFail = false;
                string errorRowsColumn = string.Empty;//分析失败的列
                bool headerFound = false;
                for (int i = Convert.ToInt32(match.ExcelDataMath.StartRow); i <= maxRowCount; i++)
                {
                    var row = sheet.GetRow(i);
                    if (IsDataNull(row))
                        break;

                    //有表头的话，直接跳一行继续分析
                    if (isHeader(row.GetCell(0), match.MatchName))
                    {
                        i += match.ExcelDataMath.StartRow - 1;
                        //将下一行标记为表头
                        headerFound = true;
                        continue;
                    }

                    // Rows that a subclass marks as summary lines are skipped without counting.
                    if (isDataInvalid(row))
                        continue;

                    //对补充措施进行特殊处理
                    if (headerFound)
                    {
                        //对措施进行特别处理
                        if (MeasureDeal(match, row, dicExcelColumns, ref isTypeMatchFail))
                        {
                            //如果数据类型匹配失败，则放弃处理
                            if (isTypeMatchFail)
                            {
                                // The error names the header whose property value contains the
                                // failing column name, and gives a 1-based row number.
                                var indexKey = string.IsNullOrEmpty(errorRowsColumn) ? -1 : dicExcelConstraint.Values.ToList().FindIndex(c => c.Contains(errorRowsColumn));
                                var column = indexKey < 0 ? string.Empty : dicExcelConstraint.ToList()[indexKey].Key;
                                DicError[IMPORT_RESULT.MATCH_FAIL_OTHER] = "匹配表数据失败！请检查 " + sheet.SheetName + "  第" + (i + 1) + "行  " + column + "  列数据";
                                return IMPORT_RESULT.MATCH_FAIL_OTHER;
                            }
                            else
                            {
                                //前面还是表头，直接进入下一行。
                                headerFound = false;
                                continue;
                            }
                        }
                    }
                    // Any row that reaches this point clears the flag, so the continuation check
                    // never applies to later rows.
                    headerFound = false;
                    // The counter goes up before the row is read, so SORT_NO starts at 1;
                    // AssignSpecialDeal may change it through the ref parameter.
                    count += 1;
                    //拼接数据
                    isTypeMatchFail = !AnalySisData(row, dicExcelColumns, ref count, constructId,
                      match, out errorRowsColumn);

                    //数据类型转换错误
                    if (isTypeMatchFail)
                    {
                        // The failing property name is mapped back to its header text by substring
                        // match on the configured values, so "BILL_CODE,alt" still matches
                        // BILL_CODE. The message gives the 1-based row number (i + 1).
                        var indexKey = string.IsNullOrEmpty(errorRowsColumn) ? -1 : dicExcelConstraint.Values.ToList().FindIndex(c => c.Contains(errorRowsColumn));
                        var column = indexKey < 0 ? string.Empty : dicExcelConstraint.ToList()[indexKey].Key;
                        DicError[IMPORT_RESULT.MATCH_FAIL_OTHER] = "匹配表数据失败！请检查 " + sheet.SheetName + "  第" + (i + 1) + "行  " + column + "  列数据";
                        return IMPORT_RESULT.MATCH_FAIL_OTHER;
                    }

                    // A blank row ends the sheet's data even if more rows follow it.
                    if (IsDataNull(sheet.GetRow(i + 1)))
                        break;//换行为空则结束
                }
            }

            // Stored only after every sheet was read without error; UpdateData uses it as the
            // project id for all statements.
            ImportId = constructId;
            // When checking is disabled in configuration, the analysed data is accepted as is.
            if (!IsCheckBill)
            {
                LogHelper.WriteLog("根据清单配置，不进行清单校验。");
                return IMPORT_RESULT.SUCCESS;
            }

            DoOnHint("正在分析清单数据！");
            //判定后执行校验
            if (Comm.Library.SystemUtils.Keyboard.ControlIsPress())
            {
                LogHelper.WriteLog("强制导入！");
                return IMPORT_RESULT.SUCCESS;
            }

            #region 投标清单核验

            // Code 1 or 3 returns MATCH_FAIL, with details in MatchErrorList. Code 2 returns
            // MATCH_FAIL_OTHER with the "no tender bill for this unit" text, and any other
            // non-zero code returns MATCH_FAIL_OTHER with an empty message.
            var code = MatchBill(constructId);
            if (code != 0)
            {
                string disp = string.Empty;
                if (code == 1)
                    return IMPORT_RESULT.MATCH_FAIL;
                if (code == 2)
                    disp = "没有此单位工程的招标清单信息";
                else if (code == 3)
                    return IMPORT_RESULT.MATCH_FAIL;
                DicError[IMPORT_RESULT.MATCH_FAIL_OTHER] = disp;
                return IMPORT_RESULT.MATCH_FAIL_OTHER;
            }

            // The subclass checks run in a fixed order, and the first non-success result is
            // returned unchanged.
            var result = MeasureMatch(constructId);
            if (result != IMPORT_RESULT.SUCCESS)
            {
                return result;
            }

            result = SpecialDealMatch(constructId);
            if (result != IMPORT_RESULT.SUCCESS)
            {
                return result;
            }

            result = TotalMatch(mathList);
            if (result != IMPORT_RESULT.SUCCESS)
            {
                return result;
            }

            // Limit prices are copied only after every check passed, and the caller's flag is
            // updated through the ref parameter.
            hasExceedLimitPrice = TB_billListDeal(hasExceedLimitPrice);

            #endregion 投标清单核验

            return IMPORT_RESULT.SUCCESS;
        }

        #endregion EXCEL导入核心功能
    }
}
