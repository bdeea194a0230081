/*
 * Keeps add-in-wide state in static members, so every caller sees the same table list, bookmark
 * lists, dictionary cache and task pane references for as long as the class is loaded.
 */
using System.Collections.Generic;
using BookMarkManager.Model;
using Microsoft.Office.Tools;
namespace BookMarkManager.Control
{
    public static class TaskPaneShared
    {
        /// <summary>
        ///模板表格列表
        /// </summary>
        public static List<TableInfo> TableInfoList
        {
            // The setter stores whatever it is given, null included, replacing the empty list
            // created at startup.
            set { _tableInfoList = value; }
            get { return _tableInfoList; }
        }
        /// <summary>
        /// 当前空白模板书签列表
        /// </summary>
        public static DataItemList BlankBookmarkList
        {
            set { _currentBlankBookmarkList = value; }
            get { return _currentBlankBookmarkList; }
        }

        /// <summary>
        /// 字典表缓存，业务：按需加载，如果有缓存，不访问XML文件；手动缓存机制
        /// </summary>
        public static Dictionary<string, DataItemList> DataItemListDic = new Dictionary<string, DataItemList>();

        /// <summary>
        /// // 当前文件关联的字典项目
        /// </summary>
        public static DataItemList CurrentDataItemList
        {
            set { _currentDocumentDataItemList = value; }
            get { return _currentDocumentDataItemList; }
        }

        /// <summary>
        /// 系统变量列表、投标变量列表、位置书签（已打变量）列表的任务窗格
        /// </summary>
        public static CustomTaskPane bookmarkTaskPane;
        /// <summary>
        /// These pane fields stay null until assigned from outside this class, so readers must
        /// check before use.
        /// </summary>
        public static CustomTaskPane tenderBookmarkTaskPane;
        public static CustomTaskPane locationBKTaskPane;

        /// <summary>
        /// The backing fields start as empty instances, so the getters return non-null until a
        /// setter stores null.
        /// </summary>
        private static List<TableInfo> _tableInfoList = new List<TableInfo>();
        private static DataItemList _currentBlankBookmarkList = new DataItemList();
        private static DataItemList _currentDocumentDataItemList = new DataItemList();
    }
}
