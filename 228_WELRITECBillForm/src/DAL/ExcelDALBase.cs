/*
 * Imports bill-of-quantities workbooks into the project database. ImportFileCheck opens the
 * workbook and pairs each configured sheet entry with a sheet whose name contains its MatchName.
 * AnalysisData finds the configured header columns, turns each data row into a model object by
 * reflection and files it into a static list by type. It then compares the TB_billList and
 * ZB_billList lines and runs the derived hooks. UpdateData turns the lists into DELETE, INSERT and
 * UPDATE statements that are sent together to AccessHelper. The static lists are shared by all
 * instances and emptied by InitParam; ExcelHelperInit must run before AnalysisData, and
 * AnalysisData before UpdateData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using WELRITEC.BillForm.DataModel;
using NPOI.SS.UserModel;
using System.Data;
using WELRITEC.BillForm.Model;
using System.Reflection;
using Comm.Library;
using IMPORT_RESULT = CommonHelper.IMPORT_RESULT;
using WELRITEC.BillForm.DataServices;
using Comm.Library.XML;
using Comm.Library.SystemUtils;
namespace WELRITEC.BillForm.DAL
{
    /// <summary>
    /// Excel DAL基类
    /// </summary>
    public abstract class ExcelDALBase : WELRITEC.BillForm.DAL.IExcelHelper, WELRITEC.BillForm.Model.IBase
    {

        /// <summary>
        /// Receives progress texts through DoOnHint, such as the name of the sheet being analysed
        /// or the table being written; it may have no subscriber.
        /// </summary>
        public event DelegateHelper.OnHintEvent OnHint;
        /// <summary>
        /// Static and shared by all instances. IsOtherBill sets it to the BILL_NAME of the
        /// ZB_billList line whose code matched, and it keeps that value until the next hit.
        /// </summary>
        protected static string dataName;
       /// <summary>
       /// Set together with dataName by IsOtherBill. It holds that line's PROJECT_ATTR with each
       /// single quote doubled, so it can be placed inside a quoted SQL literal.
       /// </summary>
       protected static string dataContent;
        /// <summary>
        /// Ordered SQL statements for one import. DeletData appends the deletes, CreaterSql the
        /// inserts and UpdateData the final flag update, and all are handed to
        /// AccessHelper.AddTransction in that order. InitParam creates it, so it is null until
        /// AnalysisData has run.
        /// </summary>
        protected List<string> sqlCollection;
        /// <summary>
        /// Set by ImportFileCheck and kept after its file stream is closed. AnalysisData reads
        /// sheets from it by name when a MatchSheet arrives without a Sheet.
        /// </summary>
        protected IWorkbook workbook;
        /// <summary>
        /// TB bill lines. MatchBill compares them with ZB_billList, and TB_billListDeal copies
        /// limited prices into them. Like every static list here, it is shared by all instances and
        /// replaced by InitParam.
        /// </summary>
        protected static List<BillTable> TB_billList;
        /// <summary>
        /// ZB bill lines that the TB_billList lines are checked against. MatchBill reports code 2
        /// when this list is empty and the two counts differ.
        /// </summary>
        protected static List<BillTable> ZB_billList;
        /// <summary>
        /// Extra bill lines that MatchBill checks one by one through MatchDEBillSingle. They are
        /// never paired with ZB lines.
        /// </summary>
        protected static List<BillTable> TBDE_billList;
        /// <summary>
        /// Bill lines that AddBillTable writes to obe_bill_table. Four fields here share the type
        /// List&lt;BillTable&gt;, which matters for the type lookup in AnalySisData.
        /// </summary>
        protected static List<BillTable> BillList;
        /// <summary>
        /// Stored measure rows of KIND '02' for the project. SelectMeasureData loads them from
        /// obe_measure_table in SORT_NO order.
        /// </summary>
        protected static List<DataRow> oldMeasureList;
        /// <summary>
        /// From here on, each list holds one model type and feeds one Add… method in CreaterSql;
        /// for example, MeaList feeds AddMeasure and taxFeesList feeds AddTaxFees. AnalySisData
        /// finds a list by its exact generic type, so a model type with exactly one such list
        /// always lands in it.
        /// </summary>
        protected static List<ProjectSummary> ProSumList;
        protected static List<Measure> MeaList;
        protected static List<OtherProject> OtherList;
        protected static List<Material> MaterialList;
        protected static List<Provisional> ProvisiList;
        protected static List<ServiceCost> ServiCostList;
        protected static List<DayWork> WorkList;
        protected static List<AddTax> AddTaxList;
        protected static List<JxsTax> JxsTaxList;
        protected static List<TaxFees> taxFeesList;
        /// <summary>
        /// The configured MatchName of the sheet that AnalysisData is parsing. It is kept in a
        /// field so hooks called during row parsing can read it.
        /// </summary>
        protected string currentSheet;

        /// <summary>
        /// Project id of the import. AnalysisData sets it to its constructId, and UpdateData uses
        /// it for the deletes and the final IS_IMPORT update.
        /// </summary>
        public string ImportID { get; set; }

        /// <summary>
        /// 工程量允许误差值
        /// </summary>
        public decimal AllowableError { get; set; }


        /// <summary>
        /// When false, AnalysisData returns SUCCESS right after parsing, without MatchBill or any
        /// match hook. ExcelHelperInit sets it from configuration and defaults it to true.
        /// </summary>
        public bool IsCheckBill { get; set; }

        public string ConfigFilesName { get; set; }

        /// <summary>
        /// Folder that ImportFileCheck combines with its fileName argument to locate the XML sheet
        /// configuration.
        /// </summary>
        public string stcWorkPath { get; set; }

        /// <summary>
        /// 将文件里的每一个表对应的json内容 组合起来，准备解析
        /// </summary>
        public List<MatchSheet> MatchList { get; set; }
        /// <summary>
        /// 所有的表集合
        /// </summary>
        public List<MatchSheet> TotalList { get; set; }

        /// <summary>
        /// Messages from the bill, measure and total checks. MatchBill replaces the list with a new
        /// one, while CheckTotalItems appends to whatever list is current.
        /// </summary>
        public List<MatchResult> mrList { get; set; }

        public List<ReportTotalCheckConfigModel> totalCheckConfigList { get; set; }

        /// <summary>
        /// Names of all sheets in the workbook, in workbook order. Each ImportFileCheck rebuilds
        /// it.
        /// </summary>
        public List<string> stcSheetNameList { get; set; }
        /// <summary>
        /// Error texts per result, filled by AnalysisData before it returns ANALYSIS_ERROR or
        /// MATCH_FAIL_OTHER. ExcelHelperInit creates it, so that method must run first or the
        /// indexer writes hit a null dictionary.
        /// </summary>
        public Dictionary<IMPORT_RESULT, string> DIC_ERROR { get; set; }

        protected int measureCount = 0;

        /// <summary>
        /// 填充数据
        /// </summary>
        /// <param name="constructId"></param>
        protected abstract void SelectBillData(string constructId);

        /// <summary>
        /// 赋值特殊处理，返回true则不再加入对应的集合
        /// </summary>
        /// <param name="row"></param>
        /// <param name="matchSheet"></param>
        /// <param name="dynamicModel"></param>
        /// <param name="count"></param>
        /// <param name="constructId"></param>
        /// <returns></returns>
        protected abstract bool AssignSpecialDeal(IRow row, MatchSheet matchSheet, object dynamicModel, ref int count, string constructId);

        /// <summary>
        /// 获取单据类型
        /// </summary>
        /// <returns></returns>
        public abstract string BillType { get;  }

        /// <summary>
        ///  获取文档名称
        /// </summary>
        /// <returns></returns>
        public abstract string ExportBillFileName { get; }

        /// <summary>
        /// 获取模板数据库路径
        /// </summary>
        /// <returns></returns>
        public abstract string BillTemplateDbPath { get; }

        /// <summary>
        /// 获取创建报表路径
        /// </summary>
        /// <returns></returns>
        public abstract string CreateReportPath { get; }

        /// <summary>
        /// 数据处理事件
        /// </summary>
        /// <param name="hint"></param>
        protected void DoOnHint(string hint)
        {
            // Forwards a progress text to the OnHint subscribers; when none is attached, the text
            // is dropped.
            if (OnHint != null)
            {
                OnHint(hint);
            }
        }

        /// <summary>
        /// Starts one analysis from scratch by replacing the SQL list, the match results and every
        /// static model list with empty lists. Because the lists are static, this also clears
        /// anything another instance had parsed. AnalysisData calls it first, before
        /// SelectBillData, so data loaded by the select hooks survives.
        /// </summary>
        protected virtual void InitParam()
        {
            sqlCollection = new List<string>();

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

            mrList = new List<MatchResult>();
        }

         
        #region 公用的

        /// <summary>
        /// 通过委托给属性赋值
        /// </summary>
        /// <typeparam name="TType"></typeparam>
        /// <typeparam name="TValueType"></typeparam>
        /// <param name="pi"></param>
        /// <param name="dynamicModel"></param>
        /// <param name="cellValue"></param>
        /// <param name="parseFlage"></param>
        private void ReflectDelegate<TType, TValueType>(PropertyInfo pi, TType dynamicModel, string cellValue, ref bool parseFlage) where TValueType : IConvertible
        {
            // Builds a typed Action<TType, TValueType> over the property's setter, which is found
            // even when it is non-public. It then calls that action with the cell text converted
            // by CommonHelper.GetTValue, and parseFlage reports whether the conversion succeeded.
            // CreateDelegate throws when the two type arguments do not fit the setter's signature.
            var setter = Delegate.CreateDelegate(typeof(Action<TType, TValueType>), pi.GetSetMethod(true)) as Action<TType, TValueType>;
            setter(dynamicModel, CommonHelper.GetTValue<TValueType>(cellValue, ref parseFlage));
        }

        /// <summary>
        /// 分析Excel数据
        /// </summary>
        /// <param name="row"></param>
        /// <param name="dicExcelColumns"></param>
        /// <param name="count"></param>
        /// <param name="constructId"></param>
        /// <param name="matchSheet"></param>
        /// <param name="errorRowsColumn">出错的列</param>
        /// <returns></returns>
        private bool AnalySisData(IRow row, Dictionary<string, int> dicExcelColumns, ref int count, string constructId, MatchSheet matchSheet, out string errorRowsColumn)
        {
            // Turns one sheet row into a new model object and files it in the static list of its
            // type. It returns false when a cell cannot be converted, with errorRowsColumn naming
            // the database column. It returns true otherwise, even when AssignSpecialDeal took the
            // object instead.
            errorRowsColumn = string.Empty;

            //通过反射创建类的方式
            Type TD = typeof(BillBase);
            //获取当前运行的程序集
            Assembly asm1 = Assembly.GetAssembly(TD);
            // The model class is looked up by name in BillBase's assembly and namespace, so
            // ExcelDataMath.ModelType must be the short name of a class there. CreateInstance
            // ignores case, needs a public parameterless constructor and returns null for an
            // unknown name, after which the next GetType call throws.
            string typeName = TD.Namespace + "." + matchSheet.ExcelDataMath.ModelType;
            //根据对象的类型名创建对象实例
            object dynamicModel = asm1.CreateInstance(typeName, true);

            // Builds the closed type List<ModelType>, which is the exact field type used later to
            // find the destination list.
            Type tpdatalist = typeof(List<>);
            Type tpList = tpdatalist.MakeGenericType(dynamicModel.GetType());

            //将数据经行处理
            foreach (var item in dicExcelColumns)
            {
                // Each key of dicExcelColumns is a database column name, possibly followed by
                // comma-separated parts, and only the text before the first comma names the
                // property. The value is the sheet column index found during the header scan.
                var excelCol = item.Key.Split(',');
                //得到数据库列名称
                var dbCol = excelCol[0].ToString();
                //经数据库列名称匹配到Excel中的数据
                var cell = row.GetCell(item.Value);
                // A missing cell leaves the property at its default value instead of failing the
                // row.
                if (cell == null)
                {
                    continue;
                }
                // From here the cell is handled as text, and the target property's type decides
                // how it is converted.
                var cellValue = cell.ToString();

                //不合计的跳过
                if (cellValue.Trim().Equals("/"))
                {
                    // A cell holding only "/" is skipped, so the property keeps its default value.
                    continue;
                }

                // Hook for derived classes, called before the property is set so they can inspect
                // the raw text or set other properties. The base version does nothing.
                PropSpecialDeal(row, matchSheet, cellValue, dicExcelColumns, dynamicModel);
                //从动态对象中获取对应数据库列名称的属性
                PropertyInfo proInfo = dynamicModel.GetType().GetProperty(dbCol, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                // The property is found without regard to case. If the model has no property of
                // that name, proInfo is null and this line throws.
                Type[] types = proInfo.PropertyType.GetGenericArguments();

                // For a nullable property the underlying type's full name is used, so
                // Nullable<int> gives "System.Int32" and double? gives "System.Double". Plain
                // types use their short name. The tests below only check whether the upper-cased
                // name contains INT or DOUBLE; any other type receives the raw string.
                var tName = (!types.Any()) ? proInfo.PropertyType.Name : types[0].ToString();
                //类型匹配   string转换为匹配类型
                var isParsed = true;
                if (tName.ToUpper().Contains("INT"))
                {
                    // GetTValue reports success through the flag passed by reference. On failure
                    // the property is still set, and the row is rejected just below.
                    proInfo.SetValue(dynamicModel, CommonHelper.GetTValue<int>(cellValue, ref isParsed), null);
                }
                else if (tName.ToUpper().Contains("DOUBLE"))
                {
                    // Double cells may hold an addition such as "1.5+2+0.5", which is split on '+'
                    // and summed to 4.0. Each part goes through double.Parse, so an empty or
                    // non-numeric part throws here instead of clearing isParsed.
                    if (cellValue.ToString().Contains("+"))
                    {
                        var values = cellValue.Split('+');
                        double result = 0;
                        for (int i = 0; i < values.Count(); i++)
                        {
                            result += double.Parse(values[i]);
                        }

                        proInfo.SetValue(dynamicModel, result, null);
                    }
                    else
                    {
                        proInfo.SetValue(dynamicModel, CommonHelper.GetTValue<double>(cellValue, ref isParsed), null);
                    }
                }
                else
                {
                    // Any other property type receives the cell text unchanged, so it must accept
                    // a string or SetValue throws.
                    proInfo.SetValue(dynamicModel, cellValue, null);
                }

                // The first unconvertible cell ends the row at once. Later columns are not read,
                // and the object is not added anywhere.
                if (!isParsed)
                {
                    errorRowsColumn = dbCol;
                    return false;
                }
            }

            // Every model type must expose SORT_NO, PROJECT_ID and Guid. SORT_NO takes the running
            // row counter, and Guid gets a new value in format "N": 32 hex digits without hyphens.
            dynamicModel.GetType().GetProperty("SORT_NO").SetValue(dynamicModel, count, null);
            dynamicModel.GetType().GetProperty("PROJECT_ID").SetValue(dynamicModel, constructId, null);
            dynamicModel.GetType().GetProperty("Guid").SetValue(dynamicModel, Guid.NewGuid().ToString("N"), null);

            // A derived class may claim the object here. When it returns true, this method adds
            // the object to no list. It may also change count, which AnalysisData keeps using for
            // the rows that follow.
            if (AssignSpecialDeal(row, matchSheet, dynamicModel, ref count, constructId))
            {
                return true;
            }

            //找到对应类型的集合并加入
            var allFields = this.GetType().GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);

            // The search covers static non-public fields of the runtime class, including protected
            // static fields inherited through FlattenHierarchy, for one whose type is exactly
            // List<ModelType>. Where several fields share that type, as the four List<BillTable>
            // fields do, the first one returned is used.
            var fieldObj = allFields.ToList().FirstOrDefault(c => c.FieldType.FullName == tpList.FullName);
            // For a static field the argument to GetValue is ignored, so passing the field's name
            // has no effect. A model type with no matching list leaves fieldObj null, and this
            // line throws.
            IList dyObj = (IList)fieldObj.GetValue(fieldObj.Name);

            // Add is resolved on the list's runtime type and invoked by reflection, because the
            // element type is only known at run time.
            MethodInfo mi = dyObj.GetType().GetMethod("Add");
            mi.Invoke(dyObj, new object[] { dynamicModel });

            return true;
        }

        /// <summary>
        ///添加行数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="row"></param>
        /// <param name="dicExcelColumns"></param>
        /// <param name="list"></param>
        protected void AddRowData<T>(IRow row, Dictionary<string, int> dicExcelColumns, List<T> list,ref bool isTypeMatchFail) where T : BillBase, new()
        {
            //列表为空时不处理
            if (list.Count == 0)
            {
                // Merges a continuation row into the last item already in the list; with nothing
                // to merge into, it returns without reading the row. isTypeMatchFail is only ever
                // set to true here and never reset, so the caller's flag also keeps earlier
                // failures.
                return;
            }

            #region 合并新旧List(前面分析过则前面遍历会报错，所以需要合并，后面分析的追加到file的后面)

            // The object being extended is the last one added from earlier rows.
            var oldFile = list.Last();
            T newFile;
            //将从excel读取出的转为model
            if (default(T) != null)
            {
                newFile = default(T);

            }
            else
            {
                // T is constrained to BillBase, a class, so default(T) is null and this branch
                // always runs, creating the empty object that the row's cells fill.
                newFile = new T();
            }
            //将数据经行处理
            foreach (var item in dicExcelColumns)
            {
                // Unlike AnalySisData, no null check is made before ToString, so every mapped cell
                // must exist in a continuation row.
                var excelCol = item.Key.Split(',');
                //得到数据库列名称
                var dbCol = excelCol[0].ToString();
                //经数据库列名称匹配到Excel中的数据
                var cellValue = row.GetCell(item.Value);
                string cellValueString = cellValue.ToString();

                //不合计的跳过
                if (cellValueString.Trim().Equals("/"))
                {
                    continue;
                }

                //从动态对象中获取对应数据库列名称的属性
                PropertyInfo proInfo = newFile.GetType().GetProperty(dbCol, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                Type[] types = proInfo.PropertyType.GetGenericArguments();

                var tName = (!types.Any()) ? proInfo.PropertyType.Name : types[0].ToString();

               
                var isParsed = true;
                if (tName.ToUpper().Contains("INT"))
                {
                    // A local success flag is passed to GetTValue, as in AnalySisData; a failed
                    // conversion then sets isTypeMatchFail.
                    proInfo.SetValue(newFile, CommonHelper.GetTValue<int>(cellValueString, ref isParsed), null);

                }
                else if (tName.ToUpper().Contains("DOUBLE"))
                {
                    // Unlike AnalySisData, '+' sums are not expanded here; the text goes straight
                    // to GetTValue.
                    proInfo.SetValue(newFile, CommonHelper.GetTValue<double>(cellValueString, ref isParsed), null);

                }
                else
                {
                    proInfo.SetValue(newFile, cellValueString, null);

                }
                if (!isParsed)
                {
                    isTypeMatchFail = true;
                }
            }

            // Every public property of the new object is merged into the old one through
            // CommonHelper.CombineValue, including properties with no mapped column. For int and
            // double properties the combined value is turned into text and converted back, so a
            // failed round trip also sets isTypeMatchFail.
            foreach (var p in newFile.GetType().GetProperties())
            {
                var nValue = newFile.GetType().GetProperty(p.Name).GetValue(newFile, null);
                var oValue = oldFile.GetType().GetProperty(p.Name).GetValue(oldFile, null);

                Type[] types = p.PropertyType.GetGenericArguments();

                var tName = (!types.Any()) ? p.PropertyType.Name : types[0].ToString();
                string data;
                var combineParsed = true;
                if (tName.ToUpper().Contains("INT"))
                {
                    data = CommonHelper.CombineValue<int>(oValue, nValue).ToString();
                    p.SetValue(oldFile, CommonHelper.GetTValue<int>(data, ref combineParsed), null);
                }
                else if (tName.ToUpper().Contains("DOUBLE"))
                {
                    data = CommonHelper.CombineValue<double>(oValue, nValue).ToString();
                    p.SetValue(oldFile, CommonHelper.GetTValue<double>(data, ref combineParsed), null);
                }
                else
                {
                    // Non-numeric properties take the combined text as it is.
                    data = CommonHelper.CombineValue<string>(oValue, nValue);
                    p.SetValue(oldFile, data, null);
                }
                if (!combineParsed)
                {
                    isTypeMatchFail = true;
                }
            }

            //先从list里删除旧的，再添加新的
            list.RemoveAt(list.Count - 1);
            // Removing the last item and adding the same object again leaves the list's contents
            // and order as they were, because oldFile was already changed in place above.
            list.Add(oldFile);
            #endregion
        }


        /// <summary>
        /// 将数据和库里的进行匹配
        /// </summary>
        /// <returns></returns>
        private int MatchBill(string constructId)
        {
            // Compares the parsed bill lines and returns 0 when all pass, 1 when checks failed
            // (with details in mrList) and 2 when there are no ZB lines and the counts differ.
            // mrList is replaced here, so earlier messages on this instance are dropped.
            int resultCode = 0;
            mrList = new List<MatchResult>();
            int countZB = ZB_billList.Count;
            // With equal counts the lists are paired by position, not by code: the i-th ZB line is
            // checked against the i-th TB line, so both lists must be in the same order.
            if (TB_billList.Count == countZB)
            {
                int i = 0;
                foreach (var row in ZB_billList)
                {
                    var rowT = TB_billList[i];
                    MatchResult mr = MatchBillSingle(row, rowT);
                    if (mr != null)
                    {
                        mrList.Add(mr);
                    }
                    else
                    {
                        // A passing TB line takes the ZB line's BILL_NAME and PROJECT_ATTR.
                        // MatchBillSingle never compares these two fields, so what is later
                        // written follows the ZB wording.
                        rowT.BILL_NAME = row.BILL_NAME;
                        rowT.PROJECT_ATTR = row.PROJECT_ATTR;
                    }

                    i += 1;
                }

                foreach (var row in TBDE_billList)
                {
                    // TBDE lines are checked only against their own arithmetic, and failures go
                    // straight into mrList.
                    MatchDEBillSingle(mrList, row);
                }
                if (mrList.Count > 0)
                {
                    // Any message at all, from the pairing or from the TBDE checks, makes the
                    // comparison fail with 1.
                    resultCode = 1;
                }
            }
            else
            {
                // Unequal counts with no ZB lines at all are reported as code 2, without listing
                // any lines.
                if (countZB == 0)
                {
                    resultCode = 2;
                }
                else
                {
                    // With ZB lines present, unequal counts always fail with 1. The messages below
                    // explain why, but none is added when the difference involves the same code
                    // under different names.
                    resultCode = 1;
                    //以第一行开始获取比较的结果
                    var result = TB_billList.FindAll(c => !ZB_billList.Exists(d => d.BILL_CODE.Equals(c.BILL_CODE)));
                    // Extra lines are TB codes that appear nowhere in ZB. Missing lines, found
                    // next, are ZB codes that appear nowhere in TB. Codes are compared with exact,
                    // case-sensitive equality.
                    result.ForEach(c => mrList.Add(new MatchResult() { Disp = c.DISP_NO, Code = c.BILL_CODE, Content = " 《分部分项工程量清单与计价表》存在多余项：" + c.BILL_NAME + ",项目编码：" + c.BILL_CODE }));

                    var result_ = ZB_billList.FindAll(c => !TB_billList.Exists(d => d.BILL_CODE.Equals(c.BILL_CODE)));
                    result_.ForEach(c => mrList.Add(new MatchResult() { Disp = c.DISP_NO, Code = c.BILL_CODE, Content = " 《分部分项工程量清单与计价表》缺少项：" + c.BILL_NAME + ",项目编码：" + c.BILL_CODE }));

                    // When every code exists on both sides, each TB line whose code and name
                    // together occur more than once is reported, once per occurrence. For example,
                    // if ZB holds A, B, C and TB holds A, B, B, C with both B lines named alike,
                    // no extra or missing code is found and both B lines are reported as
                    // duplicates.
                    if (mrList.Count == 0)
                    {
                        var list = TB_billList.FindAll(c => TB_billList.FindAll(d => d.BILL_CODE.Equals(c.BILL_CODE) && d.BILL_NAME.Equals(c.BILL_NAME)).Count > 1);
                        list.ForEach(c => mrList.Add(new MatchResult() { Disp = c.DISP_NO, Code = c.BILL_CODE, Content = " 《分部分项工程量清单与计价表》存在重复项：" + c.BILL_NAME + ",项目编码：" + c.BILL_CODE }));

                    }
                }
            }
            return resultCode;
        }
        /// <summary>
        /// 匹配单单条数据
        /// </summary>
        /// <param name="ZBill">招标工程</param>
        /// <param name="TBill">投标工程</param>
        /// <returns></returns>
        private MatchResult MatchBillSingle(BillTable ZBill, BillTable TBill, List<Dictionary<string, string>> listMM = null)
        {
            //分部分项工程量清单与计价表
            //必要字段：序号、编码、单位、工程量

            //序号
            string ZBasNo = ZBill.DISP_NO;
            // Checks one ZB/TB pair on display number, code and unit as exact strings, on
            // quantity, and on whether the TB line's own QUANTITY × PRICE matches its TOTAL. It
            // returns null when every check passes, otherwise a MatchResult with one numbered
            // reason per failed check.
            string TBasNo = TBill.DISP_NO;
            bool isNoEquals = ZBasNo.Equals(TBasNo);

            //编码
            string ZBasCode = ZBill.BILL_CODE;
            string TBasCode = TBill.BILL_CODE;
            bool isCodeEquals = ZBasCode.Equals(TBasCode);

            //单位
            string ZBasUnit = ZBill.UNIT;
            string TBasUnit = TBill.UNIT;
            bool isUnitEquals = ZBasUnit.Equals(TBasUnit);

            //工程量
            decimal ZBasQty = Convert.ToDecimal(ZBill.QUANTITY);
            // Quantities are converted to decimal so the comparison is exact. The ZB PRICE and
            // TOTAL are not used at all.
            decimal TBasQty = Convert.ToDecimal(TBill.QUANTITY);

            //工程量合价
            decimal TBasMTotal = Convert.ToDecimal(TBill.QUANTITY) * Convert.ToDecimal(TBill.PRICE);
            decimal TBT =Convert.ToDecimal(TBill.TOTAL);
            bool isQtyEquals = false;
            bool isTotalEquals = false;
            // AllowableError is -1 when no tolerance is configured, and then the total must equal
            // QUANTITY × PRICE exactly. Otherwise quantities must still match exactly, and only
            // the total may differ, by up to AllowableError. With 0.5, for example, QUANTITY 10
            // and PRICE 12.34 give 123.4, so a TOTAL of 123.5 (gap 0.1) passes and 124 (gap 0.6)
            // fails.
            if (AllowableError == -1)
            {
                isQtyEquals = ZBasQty == TBasQty;
                isTotalEquals = TBasMTotal == TBT;
            }
            else
            {
                isQtyEquals = Convert.ToDecimal(Math.Abs(ZBasQty - TBasQty)) == 0;
                isTotalEquals = Convert.ToDecimal(Math.Abs(TBasMTotal - TBT)) <= AllowableError;
            }
            //拼接错误信息
            string Content = "";


            //通过
            if (isNoEquals && isCodeEquals && isUnitEquals && isQtyEquals && isTotalEquals)
            {
                return null;
            }
            else
            {
                //错误信息序号
                int errorNumber = 0;
                // Reasons are numbered in check order. A wrong display number and a wrong unit,
                // for example, give "(1)序号值不匹配…;(2)单位值不匹配…".
                if (!isNoEquals)
                {
                    errorNumber += 1;
                    Content = Content + "(" + errorNumber + ")序号值不匹配，招标值：\"" + ZBasNo + "\",投标值：\"" + TBasNo + "\" ;";
                }
                if (!isCodeEquals)
                {
                    errorNumber += 1;
                    Content = Content + "(" + errorNumber + ")清单编码值不匹配，招标值：\"" + ZBasCode + "\",投标值：\"" + TBasCode + "\" ;";
                }
                if (!isUnitEquals)
                {
                    errorNumber += 1;
                    Content = Content + "(" + errorNumber + ")单位值不匹配，招标值：\"" + ZBasUnit + "\",投标值：\"" + TBasUnit + "\" ;";
                }
                if (!isQtyEquals)
                {
                    errorNumber += 1;
                    Content = Content + "(" + errorNumber + ")工程量值不匹配，招标值：\"" + ZBasQty + "\",投标值：\"" + TBasQty + "\" ;";
                   
                }
                if (!isTotalEquals)
                {
                    errorNumber += 1;
                    Content = Content + "(" + errorNumber + ")合价计算核验不正确，导入值：\"" + TBT + "\",核验值：\"" + TBasMTotal + "\" ;";
                }
                // Disp comes from the TB line and Code from the ZB line, so a code mismatch is
                // listed under the ZB code.
                return new MatchResult() { Disp = TBill.DISP_NO, Content = Content, Code = ZBasCode };
            }
        }

        /// <summary>
        /// 单围事项清单
        /// </summary>
        private void MatchDEBillSingle(List<MatchResult> mrList, BillTable TBDEill)
        {
            // Checks only that QUANTITY × PRICE is within 0.5 of TOTAL, a fixed tolerance that
            // ignores AllowableError. For example, 2 × 3.3 = 6.6 passes against 7.0 (gap 0.4) and
            // fails against 7.2 (gap 0.6). A failure adds one message to the given list.
            var TBasMTotal = Convert.ToDecimal(TBDEill.QUANTITY) * Convert.ToDecimal(TBDEill.PRICE);
            var TBT = Convert.ToDecimal(TBDEill.TOTAL);
            var pass = (Math.Abs(TBasMTotal - TBT) > 0.5M) ? false : true;

            //拼接错误信息
            if (!pass)
            {
                MatchResult mr = new MatchResult();
                mr.Disp = TBDEill.DISP_NO;
                mr.Content = "合价计算核验不正确，导入值：\"" + TBT + "\",核验值：\"" + TBasMTotal + "\" ;";
                mr.Code = TBDEill.BILL_CODE;
                mrList.Add(mr);
            }
        }

        #endregion

        #region 公用的方法

        /// <summary>
        /// 判断行是不是为空
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        protected bool IsDataNull(IRow row)
        {
            // Treats a missing row, or one whose every cell is blank after trimming, as empty.
            // AnalysisData and CheckTotalItems use this to skip blank rows or stop at them.
            bool isNull = true;
            if (row == null)
            {
                return isNull;
            }
            foreach (var cell in row)
            {
                if (cell.ToString().Trim() != "")
                {
                    isNull = false;
                    break;
                }
            }
            return isNull;
        }

        /// <summary>
        /// 获取匹配字符串
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        protected string GetStandardValue(string value)
        {
            // Normalises header text so it can be compared with configured names. It trims, drops
            // the characters of Environment.NewLine, turns full-width brackets, commas and
            // semicolons into ASCII, and removes normal and full-width spaces. For example,
            // "项目（编码）\r\n 名称" becomes "项目(编码)名称". Null or empty input gives an empty string.
            string[] textArray;
            if (!string.IsNullOrEmpty(value))
            {
                textArray = value.Trim().Split(Environment.NewLine.ToCharArray());
            }
            else
            {
                return string.Empty;
            }

            value = string.Empty;
            foreach (var item in textArray)
            {
                value += item;
            }

            value = value.Replace('（', '(');
            value = value.Replace('）', ')');
            value = value.Replace('，', ',');
            value = value.Replace('；', ';');
            var arrayValue = value.Split(new char[] { ' ', '　' });
            return arrayValue.Aggregate(string.Empty, (current, item) => current + item);
        }

        /// <summary>
        /// 创造插入的Sql语句
        /// </summary>
        /// <returns></returns>
        private void CreaterSql(string projectId)
        {
            //组装列的字符串
            StringBuilder colSB = new StringBuilder();
            //组装数据的字符串
            StringBuilder dataSB = new StringBuilder();

            // Appends INSERT statements table by table in a fixed order, with a progress text
            // before each table. The two builders are shared by all Add methods, which clear them
            // for every row, so no text carries over between statements. Nothing runs here;
            // UpdateData executes the collected list afterwards.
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

            // Service costs need the project id because AddServiceCost first appends its own
            // DELETE; obe_service_costs is not among the tables DeletData clears.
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

            // Runs last, so statements that derived classes add come after all the standard
            // inserts.
            AddSpecialItems(projectId, ref colSB, ref dataSB);

          }

        protected virtual void AddProjectSummary(ref StringBuilder colSB, ref StringBuilder dataSB)
        {

            // Builds one INSERT per summary row. Text values go through SqlText, which quotes them
            // and doubles single quotes, while numbers such as TOTAL and SORT_NO are appended
            // unquoted in their default string form. A null optional column is left out of both
            // the column list and the value list, so the two stay aligned.
            foreach (var item in ProSumList)
            {
                //清理字符串
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                //拼接插入的列名称
                colSB.Append("DISP_NO,SUMMARY_NAME,FORMULA_REMARK,TOTAL,PROJECT_SUMMARY_ID,PROJECT_ID,SORT_NO");
                //拼接数据
                dataSB.Append(SqlText(item.DISP_NO) + "," + SqlText(item.SUMMARY_NAME.Trim()) + "," + SqlText(item.FORMULA_REMARK) + "," + item.TOTAL + "," + SqlText(item.PROJECT_SUMMARY_ID) + "," + SqlText(item.PROJECT_ID) + "," + item.SORT_NO + "");

                if (item.RATE != null)
                {
                    colSB.Append(",RATE");
                    dataSB.Append("," + item.RATE + "");
                }
                if (item.ARTIFICIAL_TOTAL != null)
                {
                    colSB.Append(",ARTIFICIAL_TOTAL");
                    dataSB.Append("," + item.ARTIFICIAL_TOTAL + "");
                }
                if (item.MATERIAL_TOTAL != null)
                {
                    colSB.Append(",MATERIAL_TOTAL");
                    dataSB.Append("," + item.MATERIAL_TOTAL + "");
                }
                if (item.MECHANICAL_TOTAL != null)
                {
                    colSB.Append(",MECHANICAL_TOTAL");
                    dataSB.Append("," + item.MECHANICAL_TOTAL + "");
                }

                    sqlCollection.Add("INSERT INTO obe_project_summary (" + colSB + ") VALUES(" + dataSB + ")");
            }
        }

        /// <summary>
        /// 创建bill_table的sql
        /// </summary>
        /// <returns></returns>
        protected virtual void AddBillTable(ref StringBuilder colSB, ref StringBuilder dataSB)
        {

            // Writes BillList, not TB_billList, to obe_bill_table. Each nullable numeric column is
            // appended to the column list and the value list together, and only when it has a
            // value.
            foreach (var item in BillList)
            {
                //清理字符串
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                //拼接插入的列名称
                colSB.Append("DISP_NO,BILL_CODE,BILL_NAME,UNIT,BILL_TABLE_ID,PROJECT_ID,KIND,PROJECT_ATTR,SORT_NO");
                //拼接数据
                dataSB.Append(SqlText(item.DISP_NO) + "," + SqlText(item.BILL_CODE) + "," + SqlText(item.BILL_NAME) + "," + SqlText(item.UNIT) + "," + SqlText(item.BILL_TABLE_ID) + "," + SqlText(item.PROJECT_ID) + "," + SqlText(item.KIND) + "," + SqlText(item.PROJECT_ATTR) + "," + item.SORT_NO + "");

                if (item.QUANTITY != null)
                {
                    colSB.Append(",QUANTITY");
                    dataSB.Append("," + item.QUANTITY + "");
                }
                if (item.PRICE != null)
                {
                    colSB.Append(",PRICE");
                    dataSB.Append("," + item.PRICE + "");
                }
                if (item.LIMITED_PRICE != null)
                {
                    colSB.Append(",LIMITED_PRICE");
                    dataSB.Append("," + item.LIMITED_PRICE + "");
                }
                if (item.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + item.TOTAL + "");
                }

                if (item.RFEE != null)
                {
                    // RFEE is written only when it has a value.
                    colSB.Append(",RFEE");
                    dataSB.Append("," + item.RFEE + "");
                }
                if (item.JFEE != null)
                {
                    colSB.Append(",JFEE");
                    dataSB.Append("," + item.JFEE + "");
                }
                if (item.ZGJ != null)
                {
                    colSB.Append(",ZGJ");
                    dataSB.Append("," + item.ZGJ + "");
                }

                    sqlCollection.Add("INSERT INTO obe_bill_table (" + colSB + ") VALUES(" + dataSB + ")");
            }

        }

        /// <summary>
        /// 创建measure_table的sql
        /// </summary>
        /// <returns></returns>
        protected virtual void AddMeasure(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Follows the same pattern for MeaList. The column is named DATASOURCE while the model
            // property is DAtASOURCE, and that value is appended unquoted, like the numbers.
            foreach (var item in MeaList)
            {
                //清理字符串
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                //拼接插入的列名称
                colSB.Append("DISP_NO,MEASURE_CODE,MEASURE_NAME,MEASURE_TABLE_ID,UNIT,PROJECT_ID,CSHZMLB,JSJC,PROJECT_ATTR,KIND,REMARK,SORT_NO");
                //拼接数据
                dataSB.Append(SqlText(item.DISP_NO) + "," + SqlText(item.MEASURE_CODE) + "," + SqlText(item.MEASURE_NAME) + "," + SqlText(item.MEASURE_TABLE_ID) + "," + SqlText(item.UNIT) + "," + SqlText(item.PROJECT_ID) + "," + SqlText(item.CSHZMLB) + "," + SqlText(item.JSJC) + "," + SqlText(item.PROJECT_ATTR) + "," + SqlText(item.KIND) + "," + SqlText(item.REMARK) + "," + item.SORT_NO + "");

                if (item.RATE_ADJUST != null)
                {
                    colSB.Append(",RATE_ADJUST");
                    dataSB.Append("," + item.RATE_ADJUST + "");
                }
                if (item.TOTAL_ADJUST != null)
                {
                    colSB.Append(",TOTAL_ADJUST");
                    dataSB.Append("," + item.TOTAL_ADJUST + "");
                }
                if (item.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + item.TOTAL + "");
                }

                if(item.RATE!=null)
                {
                    colSB.Append(",RATE");
                    dataSB.Append("," + item.RATE + "");
                }
                if(item.PRICE!=null)
                {
                    colSB.Append(",PRICE");
                    dataSB.Append("," + item.PRICE + "");
                }
                if(item.QUANTITY!=null)
                {
                    colSB.Append(",QUANTITY");
                    dataSB.Append("," + item.QUANTITY + "");
                }
                if(item.JFEE!=null)
                {
                    colSB.Append(",JFEE");
                    dataSB.Append("," + item.JFEE + "");
                }
                if(item.RFEE!=null)
                {
                    colSB.Append(",RFEE");
                    dataSB.Append("," + item.RFEE + "");
                }
                if (item.ZGJ != null)
                {
                    colSB.Append(",ZGJ");
                    dataSB.Append("," + item.ZGJ + "");
                }

                if (item.DAtASOURCE != null)
                {
                    colSB.Append(",DATASOURCE");
                    dataSB.Append("," + item.DAtASOURCE + "");
                }
                    sqlCollection.Add("INSERT INTO obe_measure_table (" + colSB + ") VALUES(" + dataSB + ")");
            }

        }

        /// <summary>
        /// 创建other_project的sql
        /// </summary>
        /// <returns></returns>
        protected virtual void AddOtherProject(ref StringBuilder colSB, ref StringBuilder dataSB)
        {

            // Writes OtherList to obe_extra_table. The optional TOTAl_WITH_TAX column keeps the
            // property's mixed-case spelling.
            foreach (var item in OtherList)
            {
                //清理字符串
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                //拼接插入的列名称
                colSB.Append("DISP_NO,EXTRA_NAME,EXTRA_TABLE_ID,UNIT,PROJECT_ID,REMARK,SORT_NO");
                //拼接数据
                dataSB.Append(SqlText(item.DISP_NO) + "," + SqlText(item.EXTRA_NAME) + "," + SqlText(item.EXTRA_TABLE_ID) + "," + SqlText(item.UNIT) + "," + SqlText(item.PROJECT_ID) + "," + SqlText(item.REMARK) + "," + item.SORT_NO + "");

                if (item.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + item.TOTAL + "");
                }
                if (item.TOTAl_WITH_TAX != null)
                {
                    colSB.Append(",TOTAl_WITH_TAX");
                    dataSB.Append("," + item.TOTAl_WITH_TAX + "");
                }
                if (item.JLDJ != null)
                {
                    colSB.Append(",JLDJ");
                    dataSB.Append("," + item.JLDJ + "");
                }

                    sqlCollection.Add("INSERT INTO obe_extra_table (" + colSB + ") VALUES(" + dataSB + ")");
            }

        }

        /// <summary>
        /// 创建material_summary的sql
        /// </summary>
        /// <returns></returns>
        protected virtual void AddMaterial(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Material rows carry many text columns, all quoted through SqlText. Only QUANTITY,
            // PRICE and TOTAL are optional, and they are unquoted.
            foreach (var item in MaterialList)
            {
                //清理字符串
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                //拼接插入的列名称
                colSB.Append("DISP_NO,MATERIAL_CODE,MATERIAL_NAME,SPECIFICATION,UNIT,REMARK,MATERIAL_SUMMARY_ID,PROJECT_ID,KIND,IS_ZGJ,DATA_TYPE,ZLDJ,SDSJ,DELIVERY_PLACE,PROVIDER,PRODUCTION_PLACE,MANUFACTOR,SORT_NO");
                //拼接数据
                dataSB.Append(SqlText(item.DISP_NO) + "," + SqlText(item.MATERIAL_CODE) + "," + SqlText(item.MATERIAL_NAME) + "," + SqlText(item.SPECIFICATION) + "," + SqlText(item.UNIT) + "," + SqlText(item.REMARK) + "," + SqlText(item.MATERIAL_SUMMARY_ID) + "," + SqlText(item.PROJECT_ID) + "," + SqlText(item.KIND) + "," + SqlText(item.IS_ZGJ) + "," + SqlText(item.DATA_TYPE) + "," + SqlText(item.ZLDJ) + "," + SqlText(item.SDSJ) + "," + SqlText(item.DELIVERY_PLACE) + "," + SqlText(item.PROVIDER) + "," + SqlText(item.PRODUCTION_PLACE) + "," + SqlText(item.MANUFACTOR) + "," + item.SORT_NO + "");

                if (item.QUANTITY != null)
                {
                    colSB.Append(",QUANTITY");
                    dataSB.Append("," + item.QUANTITY + "");
                }
                if (item.PRICE != null)
                {
                    colSB.Append(",PRICE");
                    dataSB.Append("," + item.PRICE + "");
                }
                if (item.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + item.TOTAL + "");
                }

                    sqlCollection.Add("INSERT INTO obe_material_summary (" + colSB + ") VALUES(" + dataSB + ")");
            }

        }

        /// <summary>
        /// 创建provisional_sums的sql
        /// </summary>
        /// <returns></returns>
        protected virtual void AddProvisional(ref StringBuilder colSB, ref StringBuilder dataSB)
        {

            // Writes ProvisiList to obe_provisional_sums, with TOTAL as the only optional column.
            foreach (var item in ProvisiList)
            {
                //清理字符串
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                //拼接插入的列名称
                colSB.Append("DISP_NO,PROVISIONAL_NAME,REMARK,PROVISIONAL_SUMS_ID,PROJECT_ID,SORT_NO");
                //拼接数据
                dataSB.Append(SqlText(item.DISP_NO) + "," + SqlText(item.PROVISIONAL_NAME) + "," + SqlText(item.REMARK) + "," + SqlText(item.PROVISIONAL_SUMS_ID) + "," + SqlText(item.PROJECT_ID) + "," + item.SORT_NO + "");

                if (item.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + item.TOTAL + "");
                }

                    sqlCollection.Add("INSERT INTO obe_provisional_sums (" + colSB + ") VALUES(" + dataSB + ")");
            }

        }

        /// <summary>
        /// 创建serviceCost的sql
        /// </summary>
        /// <returns></returns>
        protected virtual void AddServiceCost(string projectId, ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            //删除不知道怎么回事会录入两次，在配置文件中，已经区域配置的文件，往往是需要修改的，所以改成替换了。
            sqlCollection.Add("DELETE FROM obe_service_costs where  project_id = '" + ChangeSpecialChar(projectId) + "'");
            // The DELETE appended just before this loop runs before these inserts, so a repeated
            // import replaces the project's service costs instead of adding to them. It is queued
            // even when ServiCostList is empty.
            foreach (var item in ServiCostList)
            {
                //清理字符串
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                //拼接插入的列名称
                colSB.Append("DISP_NO,SERVICE_NAME,PROFIT,SERVICE_COSTS_ID,PROJECT_ID,SORT_NO");
                //拼接数据
                dataSB.Append(SqlText(item.DISP_NO) + "," + SqlText(item.SERVICE_NAME) + "," + SqlText(item.PROFIT) + "," + SqlText(item.SERVICE_COSTS_ID) + "," + SqlText(item.PROJECT_ID) + "," + item.SORT_NO + "");

                if (item.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + item.TOTAL + "");
                }

                if(item.RATE!=null)
                {
                    colSB.Append(",RATE");
                    dataSB.Append("," + item.RATE + "");
                }
                    sqlCollection.Add("INSERT INTO obe_service_costs (" + colSB + ") VALUES(" + dataSB + ")");
            }
        }

        /// <summary>
        /// 创建day_works的sql
        /// </summary>
        /// <returns></returns>
        protected virtual void AddDayWork(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Writes WorkList to obe_day_works. PRICE, TOTAL and QTY are each written only when
            // they have a value.
            foreach (var item in WorkList)
            {
                //清理字符串
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                //拼接插入的列名称
                colSB.Append("DISP_NO,WORKS_NAME,ORD_CODE,UNIT,DAY_WORKS_ID,PROJECT_ID,SORT_NO");
                //拼接数据
                dataSB.Append(SqlText(item.DISP_NO) + "," + SqlText(item.WORKS_NAME) + "," + SqlText(item.ORD_CODE) + "," + SqlText(item.UNIT) + "," + SqlText(item.DAY_WORKS_ID) + "," + SqlText(item.PROJECT_ID) + "," + item.SORT_NO + "");

                if (item.PRICE != null)
                {
                    colSB.Append(",PRICE");
                    dataSB.Append("," + item.PRICE + "");
                }
                if (item.TOTAL != null)
                {
                    colSB.Append(",TOTAL");
                    dataSB.Append("," + item.TOTAL + "");
                }

                if (item.QTY != null)
                {
                    // QTY is written only when it has a value.
                    colSB.Append(",QTY");
                    dataSB.Append("," + item.QTY + "");
                }
                    sqlCollection.Add("INSERT INTO obe_day_works (" + colSB + ") VALUES(" + dataSB + ")");
            }

        }

        /// <summary>
        /// 创建add_tax 的sql
        /// </summary>
        /// <returns></returns>
        protected virtual void AddTax(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Writes AddTaxList to obe_add_tax. FORMULA is appended unquoted like the amounts, so
            // its text must be something the SQL can read as a value.
            foreach (var item in AddTaxList)
            {
                //清理字符串
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                //拼接插入的列名称
                colSB.Append("TAX_CODE,TAX_NAME,TAX_UNIT,TAX_ID,PROJECT_ID,SORT_NO");
                //拼接数据
                dataSB.Append(SqlText(item.TAX_CODE) + "," + SqlText(item.TAX_NAME) + "," + SqlText(item.TAX_UNIT) + "," + SqlText(item.TAX_ID) + "," + SqlText(item.PROJECT_ID) + "," + item.SORT_NO + "");

                if (item.TAX_QUANTITY != null)
                {
                    colSB.Append(",TAX_QUANTITY");
                    dataSB.Append("," + item.TAX_QUANTITY + "");
                }
                if (item.FORMULA != null)
                {
                    colSB.Append(",FORMULA");
                    dataSB.Append("," + item.FORMULA + "");
                }
                if (item.HSJG != null)
                {
                    colSB.Append(",HSJG");
                    dataSB.Append("," + item.HSJG + "");
                }

                if (item.HSJGHJ != null)
                {
                    colSB.Append(",HSJGHJ");
                    dataSB.Append("," + item.HSJGHJ + "");
                }
                if (item.CSJG != null)
                {
                    colSB.Append(",CSJG");
                    dataSB.Append("," + item.CSJG + "");
                }
                if (item.CSJGHJ != null)
                {
                    colSB.Append(",CSJGHJ");
                    dataSB.Append("," + item.CSJGHJ + "");
                }
                if (item.JXSEHJ != null)
                {
                    colSB.Append(",JXSEHJ");
                    dataSB.Append("," + item.JXSEHJ + "");
                }
                if (item.XXSEHJ != null)
                {
                    colSB.Append(",XXSEHJ");
                    dataSB.Append("," + item.XXSEHJ + "");
                }

                    sqlCollection.Add("INSERT INTO obe_add_tax (" + colSB + ") VALUES(" + dataSB + ")");
            }

        }

        /// <summary>
        /// 创建jxs_tax 的sql
        /// </summary>
        /// <returns></returns>
        protected virtual void AddJxsTax(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Writes JxsTaxList to obe_jxs_tax, with JXS_TOTAL as the only optional column.
            foreach (var item in JxsTaxList)
            {
                //清理字符串
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                //拼接插入的列名称
                colSB.Append("DISP_NO,JXS_NAME,JXS_ID,PROJECT_ID,SORT_NO");
                //拼接数据
                dataSB.Append(SqlText(item.DISP_NO) + "," + SqlText(item.JXS_NAME) + "," + SqlText(item.JXS_ID) + "," + SqlText(item.PROJECT_ID) + "," + item.SORT_NO + "");

                if (item.JXS_TOTAL != null)
                {
                    colSB.Append(",JXS_TOTAL");
                    dataSB.Append("," + item.JXS_TOTAL + "");
                }
                    sqlCollection.Add("INSERT INTO obe_jxs_tax (" + colSB + ") VALUES(" + dataSB + ")");
            }

        }

        /// <summary>
        /// 创建taxFees的sql
        /// </summary>
        /// <returns></returns>
        protected virtual void AddTaxFees(ref StringBuilder colSB, ref StringBuilder dataSB)
        {
            // Unlike the other tables, every column here except SORT_NO goes through SqlText,
            // including RATE and TOTAL, and no column is optional; a null value becomes an empty
            // quoted string.
            foreach (var item in taxFeesList)
            {
                //清理字符串
                colSB.Remove(0, colSB.Length);
                dataSB.Remove(0, dataSB.Length);

                //拼接插入的列名称
                colSB.Append("DISP_NO,NAME,TAX_FEES_ID,PROJECT_ID,FORMULA_BASE,FORMULA,RATE,TOTAL,SORT_NO");
                //拼接数据
                dataSB.Append(SqlText(item.DISP_NO) + "," + SqlText(item.NAME) + "," + SqlText(item.TAX_FEES_ID) + "," + SqlText(item.PROJECT_ID) + "," + SqlText(item.FORMULA_BASE) + "," + SqlText(item.FORMULA) + "," + SqlText(item.RATE) + "," + SqlText(item.TOTAL) + "," + item.SORT_NO + "");

                sqlCollection.Add("INSERT INTO obe_tax_fees (" + colSB + ") VALUES(" + dataSB + ")");
            }

        }

        /// <summary>
        /// Empty hook that CreaterSql calls last; derived classes can append extra statements to
        /// sqlCollection here.
        /// </summary>
        protected virtual void AddSpecialItems(string projectId,ref StringBuilder colSB, ref StringBuilder dataSB) { 
        }
        #endregion

        #region 分析数据

        /// <summary>
        /// 查询措施项目
        /// 需要新旧数据都有效
        /// </summary>
        /// <param name="constructId"></param>
        protected virtual void SelectMeasureData(string constructId)
        {

            // Loads this project's stored measure rows of KIND '02', sorted by SORT_NO, with the
            // id's quotes doubled because it sits inside the SQL text. The list is replaced, not
            // appended to.
            var query = string.Format(@"select * from obe_measure_table where KIND = '{0}'  and PROJECT_ID = '{1}' ORDER BY SORT_NO", "02", ChangeSpecialChar(constructId));

            var dt = AccessHelper.ExecuteDatable(query);
            oldMeasureList = new List<DataRow>();
            foreach (DataRow dr in dt.Rows)
            {
                oldMeasureList.Add(dr);
            }
        }

        /// <summary>
        /// 查询特殊数据，查询数据用。
        /// </summary>
        protected virtual void SelectSpecialData(string constructId) { 
        }

        protected virtual bool isDataInvalid(IRow row)
        {
            // The base version accepts every row. AnalysisData skips any row for which a derived
            // class returns true and carries on with the sheet.
            return false;
        }

        /// <summary>
        /// 措施项目处理
        /// </summary>
        /// <param name="data"></param>
        /// <param name="row"></param>
        /// <param name="dicExcelColumns"></param>
        /// <param name="isTypeMatchFail"></param>
        /// <returns>返回true，处理完成可跳过else处理；返回false，不是做完状态</returns>
        protected virtual bool MeasureDeal(MatchSheet data, NPOI.SS.UserModel.IRow row, Dictionary<string, int> dicExcelColumns, ref bool isTypeMatchFail)
        {
            //措施项目
            if (data.MatchName.Contains("措施项目"))
            {
                // Applies only to sheets whose MatchName contains 措施项目. A row with empty first and
                // second cells but text in the third is merged into the last MeaList item, and
                // returning true tells AnalysisData the row is consumed. The first three cells
                // must exist, because GetCell returns null for a missing cell.
                if (string.IsNullOrEmpty(row.GetCell(0).ToString()) && string.IsNullOrEmpty(row.GetCell(1).ToString()) && !string.IsNullOrEmpty(row.GetCell(2).ToString()))
                {
                    AddRowData(row, dicExcelColumns, MeaList, ref isTypeMatchFail);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 清单处理8
        /// </summary>
        /// <param name="hasExceedLimitPrice"></param>
        /// <returns></returns>
        protected bool TB_billListDeal(bool hasExceedLimitPrice)
        {
            // Each TB line takes LIMITED_PRICE from the first ZB line with the same non-empty
            // BILL_CODE, even when that value is null; TB lines without such a partner keep their
            // own. The flag comes back true if it already was or if any code matched. For example,
            // TB codes A and X against ZB codes A and B: A takes ZB A's price, X is unchanged, and
            // the result is true.
            foreach (var item in TB_billList)
            {
                bool isChanged = false; ;
                double? limitPrice = 0;
                foreach (var item2 in ZB_billList)
                {

                    if (!string.IsNullOrEmpty(item.BILL_CODE) && !string.IsNullOrEmpty(item2.BILL_CODE) && item.BILL_CODE == item2.BILL_CODE)
                    {
                        if (!hasExceedLimitPrice)
                        {
                            hasExceedLimitPrice = true;
                        }
                        isChanged = true;
                        limitPrice = item2.LIMITED_PRICE;
                        break;
                        
                    }
                }
                if (isChanged)
                {
                    item.LIMITED_PRICE = limitPrice;
                }
            }

            return hasExceedLimitPrice;
        }

        /// <summary>
        /// 特殊情况需要个性重写的方法
        /// </summary>
        /// <returns></returns>
        protected virtual IMPORT_RESULT MeasureMatch(string constructId)
        {
            // Hook that AnalysisData runs after MatchBill passes; any result other than SUCCESS
            // ends the import with that result.
            return IMPORT_RESULT.SUCCESS;
        }

        /// <summary>
        /// 特殊情况需要个性重写的方法
        /// </summary>
        /// <returns></returns>
        protected virtual IMPORT_RESULT SpecialDealMatch(string constructId)
        {
            // Second hook in the same chain, run only when MeasureMatch succeeded.
            return IMPORT_RESULT.SUCCESS;
        }

        /// <summary>
        /// 特殊情况需要个性重写的方法
        /// </summary>
        /// <returns></returns>
        protected virtual IMPORT_RESULT TotalMatch(List<MatchSheet> mathList)
        {
            // Last hook of the chain. It receives the sheet list that AnalysisData worked on, so a
            // derived class can run checks such as CheckTotalItems here.
            return IMPORT_RESULT.SUCCESS;
        }

        /// <summary>
        /// 匹配单单条数据
        /// </summary>
        /// <param name="ZBms">招标工程</param>
        /// <param name="TBms">投标工程</param>
        /// <returns></returns>
        private MatchResult MatchMeasureSingle(DataRow ZBms, Measure TBms)
        {
            //序号
            string ZBasNo = ZBms["DISP_NO"].ToString();
            // Compares a stored measure row with a parsed Measure on display number and name only,
            // both as exact strings. It returns null on a match, otherwise a message with numbered
            // reasons and an empty Code.
            string TBasNo = TBms.DISP_NO;
            bool isNoEquals = ZBasNo.Equals(TBasNo);

            //名称
            string ZBasName = ZBms["MEASURE_NAME"].ToString();
            string TBasName = TBms.MEASURE_NAME;
            bool isNameEquals = ZBasName.Equals(TBasName);

            //拼接错误信息
            string Content = "";

            //通过
            if (isNoEquals && isNameEquals)
            {
                return null;
            }
            else
            {
                //错误信息序号
                int errorNumber = 0;
                if (!isNoEquals)
                {
                    errorNumber += 1;
                    Content = Content + "(" + errorNumber + ")措施项目序号值不匹配，招标值：\"" + ZBasNo + "\",投标值：\"" + TBasNo + "\" ;";
                }
                if (!isNameEquals)
                {
                    errorNumber += 1;
                    Content = Content + "(" + errorNumber + ")措施项目清单名称值不匹配，招标值：\"" + ZBasName + "\",投标值：\"" + TBasName + "\";";
                }
                return new MatchResult() { Disp = TBms.DISP_NO, Content = Content, Code = "" };
            }
        }


        /// <summary>
        /// 属性特殊处理方法
        /// </summary>
        /// <param name="row"></param>
        /// <param name="matchSheet"></param>
        /// <param name="cellValue"></param>
        /// <param name="dicExcelColumns"></param>
        /// <param name="dynamicModel"></param>
        protected virtual void PropSpecialDeal(IRow row, MatchSheet matchSheet, string cellValue, Dictionary<string, int> dicExcelColumns, object dynamicModel)
        {
        }

        /// <summary>
        /// 验证是不是其他项目
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        protected virtual bool IsOtherBill(string code)
        {
            // Looks up a ZB line by exact BILL_CODE. On a hit it stores that line's name, and its
            // PROJECT_ATTR with quotes doubled, in the static dataName and dataContent before
            // returning true. On a miss both fields keep their earlier values.
            bool result = false;
          
            var check = ZB_billList.Find(tl => {
                if (tl.BILL_CODE.Equals(code))
                    return true;
                return false;
            }
            );
            if (check != null)
            {
                dataName = check.BILL_NAME;
                dataContent = check.PROJECT_ATTR.Contains("'") ? check.PROJECT_ATTR.ToString().Replace("'", "''") : check.PROJECT_ATTR;

                result = true;
            }
            return result;
        }
        #endregion

        #region 导入工具类方法
        /// <summary>
        /// 替换输入的数据是否包含', 是则替换成''
        /// </summary>
        /// <param name="strInput">输入的数据</param>
        /// <returns>成功返回替换过的数据，失败返回原始数据</returns>
        protected static string ChangeSpecialChar(string strInput)
        {
            // Doubles each single quote so the text can sit inside a quoted SQL literal; for
            // example, it's becomes it''s. For null input Replace throws, the exception is
            // swallowed and null is returned.
            string strResult = strInput;
            try
            {
                strResult = strResult.Replace("'", "''");
            }
            catch (Exception)
            {
            }

            return strResult;
        }

        /// <summary>
        /// 将值转换为带单引号的SQL字符串字面量
        /// </summary>
        private static string SqlText(object value)
        {
            // Wraps the escaped text in single quotes. Convert.ToString turns a null value into an
            // empty string, so null is written as ''.
            return "'" + ChangeSpecialChar(Convert.ToString(value)) + "'";
        }


        protected static double? ChangeData(DataRow row, string name)
        {
            double result;
            if (row[name] is DBNull)
            {
                result = 0.0;
            }
            else
            {
                result = Convert.ToDouble(row[name]);
            }
            return result;
        }
        /// <summary> 
        /// 判断单元格是表头还是数据(VS判断可能会出错。。。)
        /// </summary>
        /// <param name="cell">单元格</param>
        /// <param name="name">检验的值</param>
        /// <returns>返回true是表头</returns>
        protected static bool isHeader(ICell cell, string name)
        {
            // Returns true only when the cell's text equals name exactly, with no trimming or
            // normalising; a missing cell is never a header. AnalysisData uses it on the first
            // cell to spot a repeated table title inside a sheet.
            bool flag = false;
            if (cell == null)
            {
                return flag;
            }
            var cellValue = cell.ToString();
            if (cellValue.Equals(name))
                flag = true;
            return flag;
        }
        #endregion


        #region 检查工程量清单总价调整
        /// <summary>
        /// 检查工程量清单
        /// </summary>
        protected void CheckTotalItems(string sheetName, string dispNoColumnName, string quantityColumnName, string priceColumnName,string totalColumnName)
        {
            // Checks QUANTITY × PRICE against TOTAL on every data row of one sheet and writes
            // failures into mrList. The first TotalList sheet whose name contains sheetName is
            // used; if none is found, one message is added and the check ends.
            var Sheet = TotalList.Find(c => c.SheetName.Contains(sheetName));
            if (Sheet == null)
            {
                mrList.Add(new MatchResult() { Content = " 导入Excel表缺少 <" + sheetName + ">" });
            }
            else
            {

                // The whole sheet is scanned for the four header texts, each compared after
                // GetStandardValue. Each index keeps the first column where its header appears,
                // and minRowNum becomes the first row in which any of them was found.
                int minRowNum = -1;  //表的开始行
                int dispNoIndex = -1;//包含dispNo的每一列的下标
                int quantityIndex = -1;//包含quantity的每一列的下标
                int priceIndex = -1;
                int totalIndex = -1;
                //获取列的行数
                for (int i = 0; i < Sheet.Sheet.LastRowNum + 1; i++)
                {
                    IRow row = Sheet.Sheet.GetRow(i);
                    if (IsDataNull(row)) continue; // 这里判断是怕后面的旧数据和别的表在同一个excel里面。。。

                    var rowCell = row.Cells.Find(c => GetStandardValue(c.ToString()).Equals(dispNoColumnName));
                    if (rowCell != null && dispNoIndex == -1)
                    {
                        // ColumnIndex gives the real column number, whatever cells are missing.
                        dispNoIndex = rowCell.ColumnIndex;

                        minRowNum = minRowNum == -1 ? i : minRowNum;
                    }
                    var rowCell1 = row.Cells.Find(c => GetStandardValue(c.ToString()).Equals(quantityColumnName));
                    if (rowCell1 != null && quantityIndex == -1)
                    {
                        quantityIndex = rowCell1.ColumnIndex;
                        minRowNum = minRowNum == -1 ? i : minRowNum;
                    }
                    var rowCell2 = row.Cells.Find(c => GetStandardValue(c.ToString()).Equals(priceColumnName));
                    if (rowCell2 != null && priceIndex == -1)
                    {
                        priceIndex = rowCell2.ColumnIndex;
                        minRowNum = minRowNum == -1 ? i : minRowNum;
                    }
                    var rowCell3 = row.Cells.Find(c => GetStandardValue(c.ToString()).Equals(totalColumnName));
                    if (rowCell3 != null && totalIndex == -1)
                    {
                        totalIndex = rowCell3.ColumnIndex;
                        minRowNum = minRowNum == -1 ? i : minRowNum;
                    }
                }

                // Keeping the count lets the method tell whether it added missing-column messages
                // itself, whatever mrList already held.
                var currentcount = mrList.Count;

                if (dispNoIndex == -1)
                {
                    mrList.Add(new MatchResult() { Content = " <" + sheetName + ">缺少列：" + dispNoColumnName });
                }

                if (quantityIndex == -1)
                {
                    mrList.Add(new MatchResult() { Content = " <" + sheetName + ">缺少列：" + quantityColumnName });
                }

                if (priceIndex == -1)
                {
                    mrList.Add(new MatchResult() { Content = " <" + sheetName + ">缺少列：" + priceColumnName });
                }

                if (totalIndex == -1)
                {
                    mrList.Add(new MatchResult() { Content = " <" + sheetName + ">缺少列：" + totalColumnName });
                }

                if (mrList.Count > currentcount)  return;

                // Rows are read from the first header row on. That row holds no numbers, so all
                // three values read as 0 and it passes the check.
                for (int i = minRowNum; i < Sheet.Sheet.LastRowNum + 1; i++)
                {
                    IRow row = Sheet.Sheet.GetRow(i);
                    if (IsDataNull(row)) continue; // 这里判断是怕后面的旧数据和别的表在同一个excel里面。。。
                    List<ICell> rowCell = row.Cells.ToList<ICell>();
                    // Rows with 合计 or 小计 in any cell are skipped, since their amounts are sums
                    // rather than quantity × price.
                    var flag = rowCell.All(c => !GetStandardValue(c.ToString()).Contains("合计") && !GetStandardValue(c.ToString()).Contains("小计"));
                    //校验需要去掉合计和小计
                    if (flag)
                    {
                        double quantity;
                        double price;
                        double total;

                        //将公式计算出来。
                        if (Convert.ToString(row.GetCell(quantityIndex)).Contains("+"))
                        {
                            // A cell written as a sum, such as "2+3.5", is added up to 5.5;
                            // otherwise TryParse is used, and unreadable or missing cells count as
                            // 0. A bad part inside a '+' text makes double.Parse throw.
                            var arryTemm = Convert.ToString(row.GetCell(quantityIndex)).Split('+');
                            quantity = 0;
                            for (int jj = 0; jj < arryTemm.Count(); jj++)
                            {
                                quantity += double.Parse(arryTemm[jj]);
                            }
                        }
                        else
                        {
                            double.TryParse(Convert.ToString(row.GetCell(quantityIndex)), out quantity);
                        }

                        if (Convert.ToString(row.GetCell(priceIndex)).Contains("+"))
                        {
                            var arryTemm = Convert.ToString(row.GetCell(priceIndex)).Split('+');
                            price = 0;
                            for (int jj = 0; jj < arryTemm.Count(); jj++)
                            {
                                price += double.Parse(arryTemm[jj]);
                            }
                        }
                        else
                        {
                            double.TryParse(Convert.ToString(row.GetCell(priceIndex)), out price);
                        }

                        if (Convert.ToString(row.GetCell(totalIndex)).Contains("+"))
                        {
                            var arryTemm = Convert.ToString(row.GetCell(totalIndex)).Split('+');
                            total = 0;
                            for (int jj = 0; jj < arryTemm.Count(); jj++)
                            {
                                total += double.Parse(arryTemm[jj]);
                            }
                        }
                        else
                        {
                            double.TryParse(Convert.ToString(row.GetCell(totalIndex)), out total);
                        }

                        // For example, 3 × 1.255 = 3.765 rounds to 3.77. Against an imported 3.76
                        // the gap is 0.01, which fails when AllowableError is 0, or when no
                        // tolerance was set (-1 compares exactly).
                        var checkTotal = Math.Round(quantity * price, 2);

                        // An AllowableError of -1 means no tolerance, so any difference after
                        // rounding fails. The message carries the row's display number.
                        if (Convert.ToDecimal(Math.Abs(checkTotal - total)) > (AllowableError == -1 ? 0 : AllowableError))
                        {
                            mrList.Add(new MatchResult() { Disp = Convert.ToString(row.GetCell(dispNoIndex)),  Content = " <" + sheetName + "> 金额校验失败：\r\n 统计金额：" + total + "; 校验金额：" + checkTotal });
                        }
                    }
                }
            }

        }
        #endregion

        /// <summary>
        /// 检验字符串是否包含中文
        /// </summary>
        /// <param name="text"></param>
        /// <returns>true:包含中文；false:不包含中文</returns>
        protected bool CheckStringChinese(string text)
        {
            // Returns true once any character is above 127, so any non-ASCII text counts, not only
            // Chinese: "abc" gives false and "é" gives true. A null text throws in the foreach.
            var returnReault = false;
            foreach (var c in text)
            {
                //是否是双字节字符
                if (c > 127)
                {
                    //说明是中文
                    returnReault = true;
                }
            }
            return returnReault;
        }
        public virtual void ExcelHelperInit()
        {
            
            // Creates DIC_ERROR with empty texts for the four results AnalysisData can report, so
            // later code can overwrite them through the indexer.
            DIC_ERROR = new Dictionary<IMPORT_RESULT, string>
            {
                {IMPORT_RESULT.ANALYSIS_ERROR,""},
                {IMPORT_RESULT.SUCCESS,""},
                {IMPORT_RESULT.MATCH_FAIL,""},
                {IMPORT_RESULT.MATCH_FAIL_OTHER,""}
            }; 

            // The allowed difference comes from system configuration. Without a value it stays -1,
            // which MatchBillSingle and CheckTotalItems read as exact comparison; a value
            // Convert.ToDecimal cannot read makes it throw.
            var Item=WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAllowBillDValueByTenderAndBid();
            AllowableError = -1;
            if(!string.IsNullOrEmpty(Item))
            {
                AllowableError = Convert.ToDecimal(Item);
            }

            // IsCheckBill defaults to true. A configured text must be "True" or "False", in any
            // case, for Convert.ToBoolean to accept it.
            var Value = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBillCheckFlag();

            IsCheckBill = true;
            if (!string.IsNullOrEmpty(Value))
            {
                IsCheckBill = Convert.ToBoolean(Value);
            }
        }

        /// <summary>
        /// Empty hook that UpdateData calls after the deletes are queued and before the inserts, so
        /// derived classes can place statements between them.
        /// </summary>
        protected virtual void UpdateSpecialItem()
        {

        }


        /// <summary>
        /// Writes the parsed import. The deletes for ImportID, the hook's statements, all inserts
        /// and the IS_IMPORT flag update are collected in that order and passed together to
        /// AccessHelper.AddTransction. Any exception is logged and thrown again to the caller.
        /// </summary>
        public virtual void UpdateData()
        {
            try
            {
                // The deletes come first so that importing the same project again replaces its
                // rows instead of duplicating them.
                DeletData(ImportID);

                UpdateSpecialItem();

                DoOnHint("正在更新数据！");

                CreaterSql(ImportID);
                
                sqlCollection.Add("update obe_construct_project set IS_IMPORT = 'Y' where CONSTRUCT_PROJECT_ID = '" + ChangeSpecialChar(ImportID) + "'");
                //开启事务执行sql
                AccessHelper.AddTransction(sqlCollection);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }

        }
        /// <summary>
        /// 导入excel 文件数据核验
        /// </summary>
        /// <param name="filePath">文件路径</param>
        public virtual string ImportFileCheck(string filePath, string fileName)
        {
            // Opens the workbook read-only and pairs configuration entries with sheets. It returns
            // "Y" when every required entry found a sheet and "N" when at least one did not. After
            // logging any exception, such as an unreadable file, it returns an empty string.
            try
            {
                using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read))
                {
                    var returnResult = "Y";
                    MatchList = new List<MatchSheet>();
                    TotalList = new List<MatchSheet>();
                    stcSheetNameList = new List<string>();
                   
                    // WorkbookFactory.Create reads the workbook from the stream. The result stays
                    // in the field for AnalysisData after the stream is closed.
                    workbook = WorkbookFactory.Create(fs);

                    // The sheet configuration is a list of ExcelData read by XmlSerializerHelper
                    // from stcWorkPath combined with fileName. Each entry becomes a MatchSheet
                    // that starts unmatched.
                    List<ExcelData> excelDataList = XmlSerializerHelper.DeserializerFromFile<List<ExcelData>>(Path.Combine(stcWorkPath, fileName), "Data");

                    foreach (var item in excelDataList)
                    {
                        MatchSheet ms = new MatchSheet();
                        ms.IsMatch = false;
                        ms.IsMust = item.IsMust;
                        ms.MatchName = item.SheetName;
                        ms.ExcelDataMath = item;
                        MatchList.Add(ms);
                    }
                    //总共的表单的数量   

                    for (int h = 0; h < workbook.NumberOfSheets; h++)
                    {
                        //每个工作簿的名字
                        string sheetName = workbook.GetSheetName(h);
                        var sheet = workbook.GetSheet(sheetName);
                        foreach (var ms in MatchList)
                        {
                            string ExName = ms.MatchName;
                            // Matching is by substring, so a sheet named "表1 措施项目" matches
                            // MatchName "措施项目". One sheet can serve several entries, but each
                            // entry keeps the first sheet, in workbook order, that matched it.
                            if (sheetName.Contains(ExName))
                            {
                                // An already paired config is skipped, and later configs are still
                                // tried for this sheet.
                                if (ms.IsMatch == true) continue;
                                ms.Sheet = sheet;
                                //数据表单对应
                                ms.SheetName = sheetName;
                                ms.IsMatch = true;
                            }
                        }
                        // Every sheet, matched or not, is recorded in TotalList and
                        // stcSheetNameList for later checks such as CheckTotalItems.
                        TotalList.Add(new MatchSheet() { Sheet = sheet, SheetName = sheetName });
                        stcSheetNameList.Add(sheetName);
                    }


                    //根据是否必须来限制工程是否导入
                    foreach (var ms in MatchList)
                    {
                        // Optional entries without a sheet do not block the import; AnalysisData
                        // skips them.
                        if (ms.IsMust)
                        {
                            if (ms.IsMatch == false)
                            {
                                returnResult = "N";
                                break;
                            }

                        }
                    }
                    return returnResult;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="constructId"></param>
        public virtual void DeletData(string constructId)
        {
            // Queues one DELETE per listed table for the project, with quotes doubled in the id;
            // sqlCollection must already exist. obe_service_costs is cleared separately by
            // AddServiceCost.
            string sql = string.Empty;
            var arry = new string[] { 
                        "obe_project_summary",
                        "obe_bill_table",
                        "obe_measure_table",
                        "obe_extra_table",
                        "obe_material_summary",
                        "obe_provisional_sums",
                        "obe_tax_fees",
                        "obe_day_works",
                        "obe_add_tax",
                        "obe_jxs_tax"
                    };
            foreach (var item in arry)
            {
                sql = "DELETE FROM " + item + " where PROJECT_ID = '" + ChangeSpecialChar(constructId) + "'";
                sqlCollection.Add(sql);
            }
        }

        /// <summary>
        ///输入Excel信息其他分析Excel信息。
        /// </summary>
        /// <param name="mathList"></param> 
        public IMPORT_RESULT AnalysisData(List<MatchSheet> mathList, string constructId,ref bool hasExceedLimitPrice)
        {
            // Parses every matched sheet into the static lists and then validates them. It returns
            // the first failure met, with details in DIC_ERROR or mrList, or SUCCESS. InitParam
            // runs first, so a second call starts from empty lists; ExcelHelperInit must have
            // created DIC_ERROR, and ImportFileCheck must have set workbook.
            InitParam();

            #region 查询清单
            //需要新旧数据都有效,对于清单来说，必须状态、查询依据。
            SelectBillData(constructId);

            // The select hooks run before any sheet is read, so the stored measure rows are ready
            // for the derived match hooks.
            SelectMeasureData(constructId);

            SelectSpecialData(constructId);
            #endregion

            //遍历所有的数据表
            foreach (var matchSheetU in mathList)
            {
                currentSheet = matchSheetU.MatchName;
                DoOnHint(string.Format("正在分析{0}",currentSheet));

                // Entries without a sheet are skipped after the progress text, so absent optional
                // sheets produce no error.
                if (!matchSheetU.IsMatch)
                {
                    continue;
                }
                if (matchSheetU.Sheet == null)
                    matchSheetU.Sheet = workbook.GetSheet(matchSheetU.SheetName);

                var constractColumns = new Dictionary<string, string>();
                //按照";"分割多个组合列
                var multiColumns = matchSheetU.ExcelDataMath.ConstractValue.Split(';');

                //检出拆分出每个组合列的数组，其中Key：绑定数据库的列名称；Value：Excel的实际列的值
                foreach (var item in multiColumns)
                {
                    // ConstractValue holds entries like "header:COLUMN" separated by ';'. Only the
                    // last ':' separates the parts, so a header that contains colons survives:
                    // "金额:其中:暂估价:ZGJ" gives the key "金额:其中:暂估价" and the value "ZGJ". Header keys
                    // must be unique, since Dictionary.Add throws on a repeat.
                    var columns = item.Split(':'); 
                    if (columns.Length > 0)
                    {
                        var group = new string[2];

                        //第一个数为Excel的实际列的值，但是需要合并，否则分两次分隔可能会丢失数据
                        for (int i = 0; i < columns.Length - 1; i++)
                        {
                            group[0] = group[0] + columns[i] + ":";
                        }
                        group[0] = group[0].Substring(0, group[0].Length - 1);


                        //第二个数为绑定数据库的列名称
                        group[1] = columns[columns.Length - 1];
                       
                        constractColumns.Add(group[0], group[1]);
                    }
                }

                //记录每个匹配到的列index和名称
                var sheet = matchSheetU.Sheet;
                Dictionary<string, int> dicExcelColumns = new Dictionary<string, int>();
                
                // Headers are searched for only in the first rows, at most rows 0 to 9, and fewer
                // on short sheets because the loop stops before endRow. For example, a sheet with
                // 6 physical rows scans rows 0 to 4.
                var endRow = sheet.PhysicalNumberOfRows - 1 < 10 ? sheet.PhysicalNumberOfRows - 1 : 10;

                for (int i = 0; i < endRow; i++)
                {
                    var cellCount = 0;
                    var headerRow = sheet.GetRow(i);
                    if (headerRow == null)
                    {
                        continue;
                    }
                    foreach (var cell in headerRow.Cells)
                    {
                        var cellValue = cell.ToString();
                        string[] arrayText;
                        if (!string.IsNullOrEmpty(cellValue))
                        {
                            // The header text is normalised like GetStandardValue, but without the
                            // comma and semicolon replacements, so configured headers must use the
                            // same commas as the sheet.
                            arrayText = cellValue.Trim().Split(Environment.NewLine.ToCharArray());
                        }
                        else
                        {
                            cellCount++;
                            continue;
                        }

                        cellValue = string.Empty;
                        foreach (var item in arrayText)
                        {
                            cellValue += item;
                        }

                        cellValue = cellValue.Replace('（', '(');
                        cellValue = cellValue.Replace('）', ')');
                        var arryValue = cellValue.Split(new char[] { ' ', '　' });
                        cellValue = string.Empty;
                        foreach (var item in arryValue)
                        {
                            cellValue += item;
                        }

                        //检查当前EXCEL中是否有配置文件需要的列名
                        if (constractColumns.ContainsKey(cellValue) && !dicExcelColumns.ContainsKey(constractColumns[cellValue]))
                        {
                            // Only the first column found for each database column counts; later
                            // headers that map to the same column are ignored.
                            dicExcelColumns.Add(constractColumns[cellValue], cell.ColumnIndex);

                            // StartRow becomes the row after the matched header, unless the
                            // configured StartRow is already further down. With StartRow 0 and a
                            // header in row 3 it becomes 4, and with StartRow 6 it stays 6. The
                            // value is written into the shared ExcelDataMath, so it persists for
                            // later calls.
                            matchSheetU.ExcelDataMath.StartRow = matchSheetU.ExcelDataMath.StartRow - 1 > i ? matchSheetU.ExcelDataMath.StartRow : i + 1;
                        }

                        cellCount++;

                    }
                }

                // Any configured column that was not found makes the whole analysis fail. The
                // message lists the missing header texts joined by 、.
                if (dicExcelColumns.Count != constractColumns.Count)
                {

                    var notHaveValue = constractColumns.ToList().FindAll(c => !dicExcelColumns.Keys.Contains(c.Value));
                    var showList = notHaveValue.Select(c => "\"" + c.Key + "\"").ToList<string>();
                    string value = string.Join("、", showList.ToArray());
                    DIC_ERROR[IMPORT_RESULT.ANALYSIS_ERROR] = "分析表失败！ " + sheet.SheetName + "缺少列：\r\n" + value;
                    return IMPORT_RESULT.ANALYSIS_ERROR;
                }

                // A sheet whose first data row is blank counts as having no data and is skipped
                // without error.
                if (IsDataNull(sheet.GetRow(matchSheetU.ExcelDataMath.StartRow)))
                {
                    continue;
                }

                #region 开始分析
                var lastRowNumber = sheet.LastRowNum;
                var index = 0;

                var isTypeMatchFail = false;
                var errorRowsColumn = string.Empty;
                bool isMesureDetail = false;//检查如果没有措施费用，是否开启了循环
                // Reads rows from StartRow up to the first blank row or the last row. The running
                // index gives each parsed object its SORT_NO, starting at 1.
                for (int i = Convert.ToInt32(matchSheetU.ExcelDataMath.StartRow); i <= lastRowNumber; i++)
                {
                    var row = sheet.GetRow(i);
                    if (IsDataNull(row))
                    {
                        break;
                    }
                    else if (isHeader(row.GetCell(0), matchSheetU.MatchName))
                    { 
                        // A row whose first cell equals MatchName is a repeated table title.
                        // Together with the loop's own increment, i moves on by StartRow rows:
                        // with the title in row 40 and StartRow 4, the next row read is 44.
                        i += matchSheetU.ExcelDataMath.StartRow - 1;
                        isMesureDetail = true;
                        continue;
                    }
                    else if (isDataInvalid(row))
                    {
                        continue;
                    }
                    
                    // Only the first row after a repeated title is offered to MeasureDeal. Whether
                    // or not that row is consumed, the flag is cleared before the next row.
                    if(isMesureDetail)//需要首先处理措施相关的
                    {
                        //特殊处理标记
                        if(MeasureDeal(matchSheetU,row, dicExcelColumns,ref isTypeMatchFail))
                        {
                            //是否类型错误
                            if (isTypeMatchFail)
                            {  
                                // The message gives the 1-based sheet row (i + 1) and the
                                // configured header text of the column whose database name
                                // contains errorRowsColumn.
                                DIC_ERROR[IMPORT_RESULT.MATCH_FAIL_OTHER] = "匹配表数据失败！请检查 " + sheet.SheetName + "  第" + (i + 1) + "行  " + 
                                    constractColumns.ToList()[constractColumns.Values.ToList().FindIndex(c =>c.Contains( errorRowsColumn))].Key.ToString() + "  列数据";
                                return IMPORT_RESULT.MATCH_FAIL_OTHER;
                            }
                            else // 把key置空以便下一次循环继续往后面走
                            {
                                isMesureDetail = false;
                                continue;
                            }
                        }
                    }

                    isMesureDetail = false;
                    //添加数据  
                    index = index + 1;
                    // index is passed by reference, so AssignSpecialDeal can change the numbering
                    // for the rows that follow.
                    isTypeMatchFail = !AnalySisData(row, dicExcelColumns, ref index, constructId, matchSheetU,out errorRowsColumn);
                    if (isTypeMatchFail)
                    {
                        DIC_ERROR[IMPORT_RESULT.MATCH_FAIL_OTHER] = "匹配表数据失败！请检查 " + sheet.SheetName + "  第" + (i + 1) + "行  " + 
                           constractColumns.ToList()[constractColumns.Values.ToList().FindIndex(c => c.Contains(errorRowsColumn))].Key.ToString() + "  列数据";
                        return IMPORT_RESULT.MATCH_FAIL_OTHER;
                    }
                    // Parsing also stops when the next row is blank, in line with the blank-row
                    // break at the top of the loop.
                    if (IsDataNull(sheet.GetRow(i + 1)))
                    {
                        break;
                    }
                }
                #endregion

            }

            //查询数据库是否所有内容一致
            ImportID = constructId;

            // ImportID is already set at this early exit, so UpdateData can still write an import
            // that was not checked.
            if (!IsCheckBill)
            {
                LogHelper.WriteLog("根据清单配置，不进行清单校验。");
                return IMPORT_RESULT.SUCCESS;
            }

            DoOnHint(string.Format("正在分析清单数据！"));
            // When Keyboard.ControlIsPress() returns true, the bill checks are skipped and the
            // data is accepted as parsed.
            if (Keyboard.ControlIsPress())
            {
                LogHelper.WriteLog("强制导入！");
                return IMPORT_RESULT.SUCCESS;
            }

            // Code 1 returns MATCH_FAIL with the reasons in mrList. Code 2 stores a fixed message
            // and returns MATCH_FAIL_OTHER.
            int ret = MatchBill(constructId);
            if (ret != 0)
            {
                var msg = string.Empty;
                if (ret == 1)
                    return IMPORT_RESULT.MATCH_FAIL;
                else if (ret == 2)
                    msg = "没有此单位工程的招标清单信息";
                else if(ret==3)
                    return IMPORT_RESULT.MATCH_FAIL;
                
                DIC_ERROR[IMPORT_RESULT.MATCH_FAIL_OTHER] = msg;
                return IMPORT_RESULT.MATCH_FAIL_OTHER;
            }

           // The three hooks run in order and the first result other than SUCCESS is returned; the
           // base versions always succeed.
           var planResult= MeasureMatch(constructId);
            if (planResult != IMPORT_RESULT.SUCCESS)
                return planResult;


            var specialResult = SpecialDealMatch(constructId);
            if (specialResult != IMPORT_RESULT.SUCCESS)
                return specialResult;
            var totalResult=TotalMatch(mathList);
            if(totalResult!=IMPORT_RESULT.SUCCESS)
            {
                return totalResult;
            }

            // Limited prices are copied into the TB lines only after every check has passed.
            // hasExceedLimitPrice then reports whether any TB code found a ZB partner.
            hasExceedLimitPrice = TB_billListDeal(hasExceedLimitPrice);
           
            return IMPORT_RESULT.SUCCESS; 
        }
    }
}
