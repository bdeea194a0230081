/*
 * Declares shared types for the bill form: a flags enum of operation kinds, a static holder of
 * callback delegate signatures, and a table-layout enum.
 */
using System;
using System.Runtime.InteropServices;
using WELRITEC.BillForm.Controls;
using ObjectListViewEx;
using System.Windows.Forms;

namespace WELRITEC.BillForm
{
    /// <summary>
    /// /输出类型（删除、导入、添加）
    /// </summary>
    [Serializable]
    [Flags]
    [ComVisible(true)]
    public enum OperTypes
    {
        Delete = 1,
        Import = 2,
        /// <summary>
        /// Values are distinct powers of two, so they combine under Flags, e.g. Delete | Add = 5,
        /// Import | Add = 6.
        /// </summary>
        Add = 4
    }

    /// <summary>
    /// 事件代理
    /// </summary>
    public static class DelegateHelper
    {
        /// <summary>
        /// 事件代理
        /// </summary>
        public delegate void OnHintEvent(string hint);

        //加载树控件的子目
        public delegate void LoadTreeView();
        //删除表出现错误
        public delegate void DeleteTableError();
        //导出清单为XML格式代理
        public delegate void ExportXmDelegatel();
       
    }

    /// <summary>
    /// 工程TABLE类型
    /// </summary>
    public enum TableType
    {
        Horizontal = 0,

        Vertical = 1,

        Other = 2,
    }
}
