using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BillForm.Model;
using CommonHelper;
using Microsoft.Office.Interop.Excel;
using ObjectListViewEx;
using WELRITEC.BaseLibrary;
using WELRITEC.BillForm.DataModel;
using WELRITEC.BillForm.BLL;
using WELRITEC.Excel;
using WELRITEC.ReportByFR;

namespace WELRITEC.BillForm.DAL
{
    /// <summary>
    /// ImportID holds several ids joined by commas, so a single id must not contain a comma.
    /// AllowableError is decimal, so the tolerance on money values has no binary rounding. In
    /// AnalysisData, hasExceedLimitPrice is passed by ref, so the caller must assign it before the
    /// call.
    /// </summary>
    public interface IExcelHelper : IBase
    {
        #region 预算复核相关属性
        /// <summary>
        /// 是否清单核对
        /// </summary>
        bool IsCheckBill { get; set; }

        /// <summary>
        /// 误差允许范围
        /// </summary>
        Decimal AllowableError { get; set; }

        /// <summary>
        /// 清单类型
        /// </summary>
        String BillType { get; }

        /// <summary>
        /// 束编号集合（以,分割）
        /// </summary>
        String ImportID { get; set; }

        /// <summary>
        /// 最终生成的EXCEL临时文件名
        /// </summary>
        String ExportBillFileName { get; }

        /// <summary>
        /// 配置文件名称
        /// </summary>
        String ConfigFilesName { get; set; }

        /// <summary>
        /// 用于导出EXCEL的模板数据库
        /// </summary>
        String BillTemplateDbPath { get; }

        /// <summary>
        /// 用于FR报表打印的Xml模板所在文件夹路径
        /// </summary>
        String CreateReportPath{ get;}

        String stcWorkPath { get; set; }

             
        List<String> stcSheetNameList { get; set; }
             

        /// <summary>
        /// MatchList, TotalList and the list passed to AnalysisData share the MatchSheet type, so
        /// any of them can be passed where a List&lt;MatchSheet&gt; is expected.
        /// </summary>
        List<MatchSheet> MatchList { get; set; }

        List<MatchSheet> TotalList { get; set; }

        List<MatchResult> mrList { get; set; }

        List<ReportTotalCheckConfigModel> totalCheckConfigList { get; set; }

        #endregion 预算复核相关属性

        /// <summary>
        /// 提示代理
        /// </summary>
        event DelegateHelper.OnHintEvent OnHint;

        /// <summary>
        /// 错误提示信息字典
        /// </summary>
        Dictionary<IMPORT_RESULT, string> DIC_ERROR { get; set; }

        #region 预算复核相关方法
        /// <summary>
        /// 判断数据库文件是否存在，不存在创建业务数据库文件
        /// </summary>
        void ExcelHelperInit();

        /// <summary>
        /// 预算数据复核
        /// </summary>
        void UpdateData();

        /// <summary>
        /// 删除临时存储的表中数据
        /// </summary>
        /// <param name="constructId">工程唯一标识</param>
        void DeletData(String constructId);

        /// <summary>
        /// 导入EXCEL之前进行EXCEL检查
        /// </summary>
        /// <param name="filePath">完整文件路径</param>
        String ImportFileCheck(String filePath, String fileName);

        /// <summary>
        /// 分析导入的EXCEL
        /// </summary>
        /// <param name="mathList">配ID</param>
        /// <returns></returns>
        IMPORT_RESULT AnalysisData(List<MatchSheet> mathList,String constructId, ref bool hasExceedLimitPrice);
        #endregion 预算复核相关方法
    }
}
