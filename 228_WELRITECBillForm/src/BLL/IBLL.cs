using System.Collections.Generic;
using WELRITEC.BillForm.DAL;
using WELRITEC.BillForm.Model;
using WELRITEC.BillForm.ExcelModel;
using WELRITEC.OleDB;
using WELRITEC.Excel;
using System.Windows.Forms;
using WELRITEC.ReportByFR;
using WELRITEC.BillForm.DataModel;
using WELRITEC.BaseLibrary;
using Microsoft.Office.Interop.Excel;
using System.Xml.Serialization;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data.OleDb;
using WELRITEC.BillForm.Controls;
using Comm.Library;
using Comm.Controls;
using WELRITEC.BillForm.Model.Enum;
using ObjectListViewEx;

namespace WELRITEC.BillForm.BLL
{
    /// <summary>
    /// BLL接口
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IBLL<T> : IBase where T : IExcelHelper
    {
        #region 属性
        /// <summary>
        /// T is constrained to IExcelHelper. Both this interface and IExcelHelper extend IBase, so
        /// each carries a BillType.
        /// </summary>
        T ExcelHelper { get; set; }
        bool IsChangeData { get; set; }  
        string RootId { get; set; }     
        string MdbWorkPath { get; set; }
        string ConfigWorkPath { get; set; }
        /// <summary>
        /// The BillType below redeclares IBase.BillType. One public property satisfies both, but an
        /// explicit implementation must supply each separately.
        /// </summary>
        IBillDataAdapter<IExcelHelper> dataAdapterInstance { get; set; }

        /// <summary>
        /// 清单类型
        /// </summary>
        string BillType { get; }
        #endregion 属性

        #region 欢迎界面列表控件加载树

        /// <summary>
        /// 根据数据库加载treeview
        /// </summary>
        /// <param name="treeView"></param>
        /// <returns></returns>
        bool  LoadTreeViewForXml(TreeView treeView);

        #endregion

        #region 加载说明

        /// <summary>
        /// 加载说明
        /// </summary>
        /// <param name="richT">加载控件</param>
        /// <param name="id">加载的主键ID</param>
        void LoadExplain(RichTextBox richT,string id);

        /// <summary>
        /// 加载标段比
        /// </summary>
        /// <param name="label">加载控件</param>
        /// <param name="id">加载的主键ID</param>
        /// <param name="projName"> 加载的项目名</param>
        void GetScale(System.Windows.Forms.Label label, string id, string projName);

        /// <summary>
        /// 说明保存
        /// </summary>
        /// <param name="text">保存文本</param>
        /// <param name="id">保存主键</param>
        /// <returns></returns>
        int SavaExplain(string text,string id);        

        #endregion

        #region olv界面操作
        /// <summary>
        /// 根据treeviw上节点类型加载增加OLV界面表头和数据
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="olv"></param>
        /// <param name="fieldType"></param>
        /// <param name="headerFormatStyle"></param>
        /// <param name="exceedLimitedPriceCount"></param>
        void LoadOlvOpreation(TreeNode treeNode, ObjectListView olv, Dictionary<string, string> fieldType,
              HeaderFormatStyle headerFormatStyle, out int exceedLimitedPriceCount);

        /// <summary>
        /// 判定当前节点类型是否有数据
        /// </summary>
        /// <param name="id">节点的ID集合</param>
        /// <returns></returns>
        bool IsHaveData(string id);

        #endregion

        #region 导出excel

        /// <summary>
        /// 导出excel
        /// </summary>
        /// <param name="savePath"></param>
        void ExportBill(string savePath);

        #endregion 导出excel

        #region 统计

        /// <summary>
        /// 统计
        /// </summary>
        /// <param name="feePath"></param>
        void StatisticsProject(string feePath, string projectId);

        #endregion

        #region 导入模板
        /// <summary>
        /// 导入模板
        /// </summary>
        /// <param name="treeView"></param>
        void ImportExcel(TreeView treeView);
        #endregion

        #region 项目信息
        /// <summary>
        /// 获取当前项目信息
        /// </summary>
        /// <param name="infoCode"></param>
        /// <returns></returns>
        string GetProjectInfo(string infoCode);
        #endregion 项目信息

        /// <summary>
        /// Keys and values are both strings, so callers parse any amounts themselves.
        /// </summary>
        Dictionary<string, string> GetAllPriceInfo();

        /// <summary>
        /// 更新操作
        /// </summary>
        /// <param name="rowObject"></param>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        int UpdataOperation(object rowObject, string name, string type);

        /// <summary>
        /// Unlike IsExceedLimitPrice, which takes a node guid, this takes a complete SQL string
        /// that the caller builds.
        /// </summary>
        bool IsExceedLimitPriceSql(string sql); 


        /// <summary>
        /// 是否有超限价
        /// </summary>
        /// <param name="dataId">该节点的guid</param>
        /// <returns>是否有超限价</returns>
        bool IsExceedLimitPrice(string dataId);

        /// <summary>
        /// 删除节点
        /// </summary>
        /// <param name="treeNodeTag"></param>
        void DeleteNode(TreeNodeTag treeNodeTag);
    }
}
