using static WELRITEC.BillProject.BillCommonHelper;
using WELRITEC.BillProject.DataModel;
using WELRITEC.BillProject.Model;
using System.Collections.Generic;

namespace WELRITEC.BillProject.DAL
{
    /// <summary>
    /// 表格Excelhelper逻辑
    /// </summary>
    public interface IExcelHelper : IBase
    {
        /// <summary>
        /// 错误信息集合
        /// </summary>
        Dictionary<IMPORT_RESULT, string> DicError { get; set; }
        /// <summary>
        /// 工程类型
        /// </summary>
        string BillType { get; }
        /// <summary>
        /// 是否匹配生成！不是匹配生成的导入文件后要先提示用户是否需要进行校验匹配
        /// </summary>
        bool IsCheckBill { get; set; }
        /// <summary>
        /// 误差范围
        /// </summary>
        decimal AllowableError { get; set; }
        /// <summary>
        /// 导入ID
        /// </summary>
        string ImportId { get; set; }
        /// <summary>
        /// 导出表格文件名
        /// </summary>
        string ExportBillFileName { get; }
        /// <summary>
        /// 配置文件名
        /// </summary>
        string ConfigFilesName { get; set; }
        /// <summary>
        /// 工程表路径
        /// </summary>
        string BillTemplateDbPath { get; }
        /// <summary>
        /// 生成报表存储路径
        /// </summary>
        string CreateReportPath { get; }
        /// <summary>
        /// 系统工作目录
        /// </summary>
        string WorkPath { get; set; }
        /// <summary>
        /// 表格sheet值集合
        /// </summary>
        List<string> SheetNameList { get; set; }
        /// <summary>
        /// This holds the matched sheets used for import, kept apart from TotalList for summary
        /// sheets and MatchErrorList for sheets that failed to match. AnalysisData takes a list of
        /// the same type with the project id. Because its hasExceedLimitPrice flag is passed by
        /// ref, callers must assign it before the call.
        /// </summary>
        List<MatchSheet> MatchList { get; set; }
        /// <summary>
        /// 合计sheet集合
        /// </summary>
        List<MatchSheet> TotalList { get; set; }
        /// <summary>
        /// sheet不匹配集合
        /// </summary>
        List<MatchResult> MatchErrorList { get; set; }
        /// <summary>
        /// 总表校验配置
        /// </summary>
        List<ReportTotalCheckConfigModel> TotalCheckConfigList { get; set; }
        /// <summary>
        /// 初始化
        /// </summary>
        void ExcelHelperInit();
        /// <summary>
        /// 更新数据
        /// </summary>
        void UpdateData();
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="constructId"></param>
        void DeletData(string constructId);
        /// <summary>
        /// 检查导入文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="fileName"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        int ImportFileCheck(string filePath, string fileName, out string msg);
        /// <summary>
        /// 解析数据
        /// </summary>
        /// <param name="mathList"></param>
        /// <param name="constructId"></param>
        /// <param name="hasExceedLimitPrice"></param>
        /// <returns></returns>
        IMPORT_RESULT AnalysisData(List<MatchSheet> mathList, string constructId, ref bool hasExceedLimitPrice);

        /// <summary>
        /// 提示代理
        /// </summary>
        event DelegateHelper.OnHintEvent OnHint;
    }
}
