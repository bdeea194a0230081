using static WELRITEC.BillProject.BillCommonHelper;
using WELRITEC.BaseModel;
using WELRITEC.BillProject.DAL;
using WELRITEC.BillProject.DataModel;
using WELRITEC.BillProject.Model;
using ObjectListViewEx;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.BillProject.BLL
{
    /// <summary>
    /// 业务逻辑层接口
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IBLL<T> : IBase where T : IExcelHelper
    {
        /// <summary>
        /// Excel操作帮助对象
        /// </summary>
        T ExcelHelper { get; set; }
        /// <summary>
        /// 指定模式匹配表格文件
        /// </summary>
        BidFileIndexItem MainFileItem { get; set; }
        /// <summary>
        /// 根对象Id
        /// </summary>
        string RootId { get; set; }
        /// <summary>
        /// 概预算数据库路径
        /// </summary>
        string MdbWorkPath { get; set; }

        /// <summary>
        /// 配置文件路径
        /// </summary>
        string ConfigWorkPath { get; set; }
        /// <summary>
        /// 数据适配器
        /// </summary>
        IBillDataAdapter<IExcelHelper> DataAdapterInstance { get; set; }

        /// <summary>
        /// This re-declares the IBase member. One get-only property in the implementing class
        /// satisfies both, and the shown classes return codes such as "01" or "04".
        /// </summary>
        string BillType { get; }

        /// <summary>
        /// 加载XML配置表格TreeView
        /// </summary>
        /// <param name="treeView"></param>
        /// <returns></returns>
        bool LoadTreeViewForXml(TreeView treeView);

        void LoadExplain(RichTextBox richT, string id);

        /// <summary>
        /// Writes the building-area text for the project into the label. The shown implementations
        /// leave only the caption when no area is stored.
        /// </summary>
        void GetScale(Label label, string id, string projName);

        int SavaExplain(string text, string id);

        /// <summary>
        /// Every implementation must assign both out values on every path, as C# requires. The
        /// estimated-price table, for example, returns an exceedLimitedPriceCount of 0 for any
        /// template other than BillTableJJB.xml.
        /// </summary>
        void LoadOlvOpreation(TreeNode treeNode, ObjectListView olv,
            Dictionary<string, string> fieldType, HeaderFormatStyle headerFormatStyle,
            out List<string> editColumnsName, out int exceedLimitedPriceCount);

        /// <summary>
        /// 判断工程是否含有数据
        /// </summary>
        /// <param name="id">工程ID</param>
        /// <returns></returns>
        bool IsHaveData(string id);

        /// <summary>
        /// 导出工程
        /// </summary>
        /// <param name="savePath"></param>
        void ExportBill(string savePath);
        /// <summary>
        /// 统计工程
        /// </summary>
        /// <param name="feePath"></param>
        /// <param name="projectId"></param>
        void StatisticsProject(string feePath, string projectId);
        /// <summary>
        /// 导入Excel
        /// </summary>
        /// <param name="treeView"></param>
        void ImportExcel(TreeView treeView);

        string GetProjectInfo(string infoCode);
        /// <summary>
        /// 获取所有费用单价
        /// </summary>
        /// <returns></returns>
        Dictionary<string, string> GetAllPriceInfo();

        /// <summary>
        /// 单元格更改触发
        /// </summary>
        /// <param name="rowObject"></param>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        int UpdataOperation(object rowObject, string name, string type);

        /// <summary>
        /// 是否超限价
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        bool IsExceedLimitPriceSql(string sql);
        /// <summary>
        /// 是否超限价
        /// </summary>
        /// <param name="dataId"></param>
        /// <returns></returns>
        bool IsExceedLimitPrice(string dataId);

        /// <summary>
        /// 删除节点
        /// </summary>
        /// <param name="treeNodeTag"></param>
        void DeleteNode(TreeNodeTag treeNodeTag);
    }
}
