/*
 * Loads, saves and groups the project's base data items, kept in an XML file whose path comes from
 * the platform's project info. Callers reach it through a lazily created shared instance;
 * GetBaseDataItems and SetBaseDataItems read and write that one file, and CreateGroupDataItemList
 * turns the flat item list into one parent item per DataItemType, holding the items of that type
 * as its children.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WELRITEC.MinTemplateModels.DataItems;
using Comm.Library.XML;
using Comm.Library;
using WELRITEC.MaterialsManagerForChoice;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// FrmForEvaluationMainControl类
    /// </summary>
    public class FrmForEvaluationMainControl
    {
        #region 单例变量
        private string _dataItemValueText = "";
        /// <summary>
        /// Created on the first call to FrmMainControlManager, without locking, and reused after
        /// that.
        /// </summary>
        private static FrmForEvaluationMainControl _instance = null;
        #endregion

        #region 方法

        ///<summary>
        /// 获取FrmForEvaluationMainControl单例
        /// </summary>
        /// <returns></returns>
        public static FrmForEvaluationMainControl FrmMainControlManager()
        {
            if (_instance == null)
                _instance = new FrmForEvaluationMainControl();
            return _instance;
        }

        /// <summary>
        /// 读取基础数据项
        /// </summary>
        /// <returns></returns>
        public DataItemList GetBaseDataItems()
        {
            string filePath = PlatformFactory.Manager.ProjectBasicInfoInstance.GetBaseDataItemsFilePath();
            // A missing file yields an empty list rather than null; errors while reading an
            // existing file are not caught here.
            if (!File.Exists(filePath))
                return new DataItemList();
            DataItemList result = XmlSerializerHelper.DeserializerFromFile<DataItemList>(filePath, "dataItemList");
            return result;
        }

        /// <summary>
        /// 文件保存
        /// </summary>
        /// <param name="list"></param>
        public void SetBaseDataItems(DataItemList list)
        {
            string filePath = PlatformFactory.Manager.ProjectBasicInfoInstance.GetBaseDataItemsFilePath();
            // Writes to the same path GetBaseDataItems reads, so a save is seen by the next load.
            XmlSerializerHelper.SerializerToFile(list, filePath);
        }

        /// <summary>
        /// 获取string格式
        /// </summary>
        /// <returns></returns>
        public string GetDataItemListStr(DataItemList list)
        {
            return XmlSerializerHelper.Serializer<DataItemList>(list, "dataItemList");
        }

        /// <summary>
        /// 按类型对数据项进行分组
        /// </summary>
        /// <returns></returns>
        public List<DataItem> CreateGroupDataItemList(DataItemList dataItemList)
        {
            try
            {
                List<DataItem> groupList = new List<DataItem>();
                // Groups appear in the order their type is first met: items typed A, B, A give
                // group A holding the first and third items, then group B holding the second.
                foreach (DataItem item in dataItemList.ItemList)
                {
                    // 找到对应的组
                    DataItem group = GetGroupDataItem(ref groupList, item);
                    // If GetGroupDataItem returns null after an error, this line throws and the
                    // catch below turns the whole result into null; a null list or ItemList ends
                    // the same way.
                    group.DataItemList.Add(item);
                }
                return groupList;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取母级DataItem
        /// </summary>
        /// <param name="motherDataItemList"></param>
        /// <param name="childDataItem"></param>
        /// <returns></returns>
        private DataItem GetGroupDataItem(ref List<DataItem> motherDataItemList, DataItem childDataItem)
        {
            try
            {
                // 先查找已有的组
                foreach (DataItem existing in motherDataItemList)
                {
                    // Types are matched by plain string equality against the groups built so far.
                    if (existing.DataItemType == childDataItem.DataItemType)
                        return existing;
                }
                // 没有则新建一个组
                DataItem newGroup = new DataItem();
                newGroup.DataItemType = childDataItem.DataItemType;
                // The new parent carries the type string as its name, value and id alike, so its
                // id equals its type.
                newGroup.DataItemName = childDataItem.DataItemType;
                newGroup.DataItemValue = childDataItem.DataItemType;
                newGroup.DataItemId = childDataItem.DataItemType;
                newGroup.DataType = "string";
                motherDataItemList.Add(newGroup);
                return newGroup;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }
        #endregion
    }
}
