using System;
using System.Collections.Generic;
using System.IO;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.FillBidFile.Common;
using WELRITEC.MinTemplateModels.DataItems;

namespace WELRITEC.FillBidFile.View
{
    /// <summary>
    /// 获取和保存局部数据：编辑目录下 ALLDataItemInfo.xml 保存各章节填写过的数据项的值，
    /// 其它章节中相同的数据项由此取得已填写的值
    /// </summary>
    public class DataItemInfoController
    {
        private List<DataItem> allDataItemList = new List<DataItem>();

        /// <summary>
        /// 读取编辑目录中已保存的数据项的值
        /// </summary>
        public void InitSaveDataItemValue(string editBufferPath)
        {
            allDataItemList = new List<DataItem>();
            try
            {
                string file = Path.Combine(editBufferPath, Consts.ALLDataItemInfoXMLName);
                if (File.Exists(file))
                {
                    List<DataItem> list = XmlSerializerHelper.DeserializerFromFile<List<DataItem>>(file, "dataItemList");
                    if (list != null)
                    {
                        allDataItemList = list;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取已保存的数据项失败", ex);
            }
        }

        /// <summary>
        /// 已保存的数据项的值，没有时为空
        /// </summary>
        public string GetLocalValue(string dataItemId)
        {
            DataItem item = allDataItemList.Find(o => o.DataItemId == dataItemId);
            if (item == null || item.DataItemValue == null)
            {
                return "";
            }
            return item.DataItemValue;
        }

        /// <summary>
        /// 保存本章节的数据项的值，供其它章节中相同的数据项使用。
        /// isSynchronous 为 true 时（报价同步）一并保存合并后的报价金额，否则报价金额保持原值
        /// </summary>
        public void SaveAllSameDataItem(string editBufferPath, List<DataItem> listDataItem, DataItem priceDataItem, DataItem bidBoundDataItem, bool isSynchronous)
        {
            try
            {
                foreach (DataItem item in listDataItem)
                {
                    // 是否响应、表格等只属于本章节
                    if (item.DataItemId == "responseItem" || item.EditType == "table")
                    {
                        continue;
                    }
                    SetValue(item);
                }
                if (priceDataItem != null && isSynchronous)
                {
                    SetValue(priceDataItem);
                }
                if (bidBoundDataItem != null)
                {
                    SetValue(bidBoundDataItem);
                }
                XmlSerializerHelper.SerializerToFile(allDataItemList, "dataItemList", Path.Combine(editBufferPath, Consts.ALLDataItemInfoXMLName));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存数据项失败", ex);
            }
        }

        private void SetValue(DataItem item)
        {
            string id = item.DataItemId;
            DataItem saved = allDataItemList.Find(o => o.DataItemId == id);
            if (saved == null)
            {
                saved = new DataItem();
                saved.DataItemId = id;
                saved.DataItemName = (string)item.DataItemName;
                saved.EditType = (string)item.EditType;
                allDataItemList.Add(saved);
            }
            saved.DataItemValue = (string)item.DataItemValue;
        }
    }
}
