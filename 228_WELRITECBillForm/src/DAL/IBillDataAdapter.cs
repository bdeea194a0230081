/*
 * Declares the data-adapter contract for one bill type, generic over an IExcelHelper
 * implementation and identified by the BillType string inherited from IBase. Init receives
 * accessFilePath, supplierId and workPath and returns the adapter itself; the other members load
 * project lists, table headers and bill rows into an ObjectListView, write edited values, run
 * statistics and export to XML. Hint text goes out through the OnHint event.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using WELRITEC.BillForm.BLL;
using WELRITEC.BillForm.DataModel;
using WELRITEC.BillForm.Model;
using WELRITEC.OleDB;
using ObjectListViewEx;

namespace WELRITEC.BillForm.DAL
{
    /// <summary>
    /// T is constrained to IExcelHelper, which itself extends IBase, so both the adapter and its
    /// helper expose a BillType.
    /// </summary>
    public interface IBillDataAdapter<T> : IBase where T : IExcelHelper
    {
        /// <summary>
        /// 清单类型
        /// </summary>
        String BillType
        {
            // Redeclares IBase.BillType with the same read-only signature, so one implementing
            // property satisfies both interfaces.
            get;
        }
        /// <summary>
        /// 需要统计数据的信息
        /// </summary>
        List<StaticticsResfreshModel> Statictics
        {
            // Each StaticticsResfreshModel entry pairs a sheet-name list and a parameterised SQL
            // query with the column whose computed value is written back.
            get;
            set;
        }
        /// <summary>
        /// Uses DelegateHelper.OnHintEvent, the same signature as IExcelHelper.OnHint, so one
        /// string handler can serve both.
        /// </summary>
        event DelegateHelper.OnHintEvent OnHint;
        #region 方法
        /// <summary>
        /// Returning IBillDataAdapter&lt;T&gt; lets a caller write adapter = adapter.Init(...) and
        /// keep using the result.
        /// </summary>
        IBillDataAdapter<T> Init(String accessFilePath, String supplierId, string workPath);

        /// <summary>
        /// 加载表头样式
        /// </summary>
        List<OLVColumn> LoadTableHeaderStyle(string configFilePath, HeaderFormatStyle headerFormatStyle, Dictionary<string, string> field_type);

        /// <summary>
        /// 获取工程集合
        /// </summary>
        List<ObeConstructProject> GetObeConstructProjectList(string parentId, string kindID);

        /// <summary>
        /// 更新供应商
        /// </summary>
        int UpdataSupplier();

        /// <summary>
        /// 根据当前节点加载清单表
        /// </summary>
        void GetBillTableByCurrentNode(string sqlStr, string typeName, string consTructId, string measureDatasource, ObjectListView olv);

        /// <summary>
        /// 设置数据
        /// </summary>
        int SetData(object obj, string name, string value);

        /// <summary>
        /// 统计
        /// </summary>
        void StatisticsProject(string feePath);

        /// <summary>
        /// 统计
        /// </summary>
        void StatisticsProject(string feePath, string projectId);

        /// <summary>
        /// 导出xml
        /// </summary>
        void ExportToXml(string[] initArry, string savePath);

        /// <summary>
        /// 获取录入信息
        /// </summary>
        string GetInputInfo(string constructProjectId);

        /// <summary>
        /// 获取录入提醒信息
        /// </summary>
        string GetInputInfoForReminder(string projectId);

        /// <summary>
        /// 获取最终数据检查信息
        /// </summary>
        void GetFinalDataCheckInfo(string constructProjectId);

        /// <summary>
        /// 更新单项工程信息
        /// </summary>
        void UpdateSingleInfo(ObeConstructProject constructProject, double? oldMaterialAmout);
        #endregion 方法
    }
}
