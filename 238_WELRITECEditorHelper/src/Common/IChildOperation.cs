using System;

namespace WELRITEC.EditorHelper.Common
{
    /// <summary>
    /// Data operations a child editor exposes. Each method reports its outcome through the out
    /// message. DataChangeEvent signals a change in the child's data.
    /// </summary>
    public interface IChildOperation
    {
        /// <summary>
        /// 数据发生变化的事件
        /// </summary>
        event EventHandler DataChangeEvent;

        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="msg"></param>
        void AddData(object obj, out string msg);
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="msg"></param>
        void DeleteData(object obj, out string msg);
        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="msg"></param>
        void ModifyData(object obj, out string msg);
        /// <summary>
        /// 引用数据
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="msg"></param>
        void ReferenceData(object obj, out string msg);
        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="msg"></param>
        void RefreshData(object obj, out string msg);
    }
}
