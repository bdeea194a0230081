using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.BillProject.DataModel;
using WELRITEC.BillProject.Model;
using ObjectListViewEx;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.BillProject.DAL
{
    /// <summary>
    /// 工程数据业务
    /// </summary>
    public interface IBillDataAdapter<T> : IBase where T : IExcelHelper
    {
        /// <summary>
        /// 模块名称
        /// </summary>
        string BillType { get; }
        /// <summary>
        /// 提示代理
        /// </summary>
        event DelegateHelper.OnHintEvent OnHint;
        /// <summary>
        /// 统计结果
        /// </summary>
        List<StaticticsResfreshModel> Statictics { get; set; }
        /// <summary>
        /// 初始化方法
        /// </summary>
        /// <param name="accessFilePath"></param>
        /// <param name="supplierId"></param>
        /// <param name="workPath"></param>
        /// <returns></returns>
        IBillDataAdapter<T> Init(string accessFilePath, string supplierId, string workPath);

        /// <summary>
        /// 加载表格
        /// </summary>
        /// <param name="configFilePath"></param>
        /// <param name="fieldType"></param>
        /// <param name="editColumns"></param>
        /// <returns></returns>
        IEnumerable<OLVColumn> LoadTableHeaderStyle(string configFilePath,
            Dictionary<string, string> fieldType, out List<string> editColumns);

        /// <summary>
        /// 获取工程统计
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="kindId"></param>
        /// <returns></returns>
        List<WELRITEC.BillProject.DataModel.ObeConstructProject> GetObeConstructProjectList
            (string parentId, string kindId);

        /// <summary>
        /// 修改厂家
        /// </summary>
        /// <returns></returns>
        int UpdataSupplier();

        /// <summary>
        /// 根据选择节点获取表格数据
        /// </summary>
        /// <param name="sqlStr"></param>
        /// <param name="typeName"></param>
        /// <param name="consTructId"></param>
        /// <param name="measureDatasource"></param>
        /// <param name="olv"></param>
        void GetBillTableByCurrentNode(string sqlStr, string typeName,
    string consTructId, string measureDatasource, ObjectListView olv);

        /// <summary>
        /// 更改
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        int SetData(object obj, string name, string value);

        /// <summary>
        /// 计算工程
        /// </summary>
        /// <param name="feePath"></param>
        void StatisticsProject(string feePath);
        /// <summary>
        /// 计算工程
        /// </summary>
        /// <param name="feePath"></param>
        /// <param name="projectId"></param>
        void StatisticsProject(string feePath, string projectId);

        /// <summary>
        /// 导出XML
        /// </summary>
        /// <param name="initArry"></param>
        /// <param name="savePath"></param>
        void ExportToXml(string[] initArry, string savePath);

        /// <summary>
        /// 获取输入情况
        /// </summary>
        /// <param name="constructProjectId"></param>
        /// <returns></returns>
        string GetInputInfo(string constructProjectId);

        /// <summary>
        /// 投标报价提示
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        string GetInputInfoForReminder(string projectId);

        /// <summary>
        /// 获取最终数据检查信息
        /// </summary>
        /// <param name="constructProjectId"></param>
        void GetFinalDataCheckInfo(string constructProjectId);

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="constructProject"></param>
        /// <param name="oldMaterialAmout"></param>
        void UpdateSingleInfo(WELRITEC.BillProject.DataModel.ObeConstructProject constructProject, double? oldMaterialAmout);
    }
}
