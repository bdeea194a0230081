using System.Collections.Generic;
using WELRITEC.BillProject;
using WELRITEC.BillProject.DAL;
using WELRITEC.BillProject.DataModel;
using WELRITEC.BillProject.Model;

namespace WELRITEC.Bill.RALVOBEX.DBUtility
{
    /// <summary>
    /// 清单Excel导入（静态入口）：导入本身是 119 的 RalvobexExcelDalHelper，这里是调用方使用的静态成员
    /// </summary>
    public static class ExcelHelper
    {
        public enum IMPORT_RESULT
        {
            SUCCEEDSOP,
            CHECK_ERROR,
            CONNECTION_ERROR,
            MATCH_ERROR
        }

        private static readonly RalvobexExcelDalHelper helper = CreateHelper();

        private static RalvobexExcelDalHelper CreateHelper()
        {
            RalvobexExcelDalHelper excelHelper = new RalvobexExcelDalHelper();
            excelHelper.ExcelHelperInit();
            return excelHelper;
        }

        /// <summary>清单模板（ExcelModel.xml 等）所在目录</summary>
        public static string stcWorkPath
        {
            get { return helper.WorkPath; }
            set { helper.WorkPath = value; }
        }

        public static event DelegateHelper.OnHintEvent OnHint
        {
            add { helper.OnHint += value; }
            remove { helper.OnHint -= value; }
        }

        /// <summary>模板中的表与所选Excel中的表的匹配结果（ImportFileCheck 之后）</summary>
        public static List<MatchSheet> stcMatchList
        {
            get { return helper.MatchList; }
        }

        /// <summary>上次分析中未匹配的清单行</summary>
        public static List<MatchResult> mrList
        {
            get { return helper.MatchErrorList ?? new List<MatchResult>(); }
        }

        public static Dictionary<IMPORT_RESULT, string> DIC_ERROR
        {
            get
            {
                Dictionary<IMPORT_RESULT, string> errors = new Dictionary<IMPORT_RESULT, string>();
                foreach (KeyValuePair<BillCommonHelper.IMPORT_RESULT, string> error in helper.DicError)
                {
                    errors[Result(error.Key)] = error.Value;
                }
                return errors;
            }
        }

        /// <summary>读取Excel并与模板的表匹配；打不开或缺少必需的表时返回空串</summary>
        public static string ImportFileCheck(string filePath, string configFile)
        {
            string msg;
            return helper.ImportFileCheck(filePath, configFile, out msg) == 0 ? filePath : string.Empty;
        }

        /// <summary>分析匹配到的表，生成要写入单位工程 constructId 的数据</summary>
        public static IMPORT_RESULT AnalysisData(List<MatchSheet> matchList, string constructId)
        {
            bool hasExceedLimitPrice = false;
            helper.ImportId = constructId;
            return Result(helper.AnalysisData(matchList, constructId, ref hasExceedLimitPrice));
        }

        /// <summary>把分析结果写入清单数据库</summary>
        public static void UpdateData()
        {
            helper.UpdateData();
        }

        private static IMPORT_RESULT Result(BillCommonHelper.IMPORT_RESULT result)
        {
            switch (result)
            {
                case BillCommonHelper.IMPORT_RESULT.SUCCESS:
                    return IMPORT_RESULT.SUCCEEDSOP;
                case BillCommonHelper.IMPORT_RESULT.ANALYSIS_ERROR:
                    return IMPORT_RESULT.CHECK_ERROR;
                default:
                    return IMPORT_RESULT.MATCH_ERROR;
            }
        }
    }
}
