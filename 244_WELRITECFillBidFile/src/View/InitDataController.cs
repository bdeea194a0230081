using System;
using System.Collections.Generic;
using System.IO;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.FillBidFile.Common;
using WELRITEC.FillBidFile.Model;
using WELRITEC.MinTemplateModels.DataItems;

namespace WELRITEC.FillBidFile.View
{
    /// <summary>
    /// 初始化数据的类：编辑器参数、正文的书签与数据项
    /// </summary>
    public class InitDataController
    {
        /// <summary>
        /// 正文Word中数据项定义所在的文档变量
        /// </summary>
        public const string DataItemListVariableName = "DataItemList";

        /// <summary>
        /// 数据项定义的命名空间（招标文件模板写入时带此命名空间）
        /// </summary>
        public const string DataItemListNameSpace = "http://www.e-bidding.org";

        /// <summary>
        /// 编辑器参数（MinTemplateBuilder 传入的项目信息）放入 Consts
        /// </summary>
        public void SetParameter(Dictionary<string, string> dict)
        {
            if (dict == null)
            {
                return;
            }
            Consts.OrganizationName = GetValue(dict, "OrganizationName", Consts.OrganizationName);
            Consts.BidStartTime = GetValue(dict, "BidStartTime", Consts.BidStartTime);
            Consts.BidEndTime = GetValue(dict, "BidEndTime", Consts.BidEndTime);
            Consts.PackName = GetValue(dict, "PackName", Consts.PackName);
            Consts.TenderName = GetValue(dict, "TenderName", Consts.TenderName);
            Consts.TenderNo = GetValue(dict, "TenderNo", Consts.TenderNo);
            Consts.PackCode = GetValue(dict, "PackCode", Consts.PackCode);
            Consts.ProjectBuyersName = GetValue(dict, "ProjectBuyersName", Consts.ProjectBuyersName);
        }

        private static string GetValue(Dictionary<string, string> dict, string key, string oldValue)
        {
            foreach (KeyValuePair<string, string> pair in dict)
            {
                if (string.Equals(pair.Key, key, StringComparison.OrdinalIgnoreCase))
                {
                    return pair.Value ?? "";
                }
            }
            return oldValue;
        }

        /// <summary>
        /// 读取正文中的书签：名为 前缀_数据项Id_序号 的书签对应数据项（数据项Id为首末下划线之间的部分）
        /// </summary>
        public bool LoadWordBookMark(List<BookMarkItem> listBookMarkItem, string wordFilePath, BidFileIndexItem documentStruct, string strNoBidEditType, out string errorMsg)
        {
            errorMsg = "";
            listBookMarkItem.Clear();
            if (!File.Exists(wordFilePath))
            {
                errorMsg = string.Format("{0}的正文文件不存在", documentStruct == null ? "" : (string)documentStruct.Name);
                return false;
            }
            foreach (string markName in AsposeHelper.GetBookMarkList(wordFilePath))
            {
                if (markName.Split('_').Length <= 2)
                {
                    continue;
                }
                int first = markName.IndexOf('_');
                int last = markName.LastIndexOf('_');
                BookMarkItem item = new BookMarkItem();
                item.BookMarkName = markName;
                item.DataId = markName.Substring(first + 1, last - first - 1);
                item.BookMarkValue = "";
                item.BookMarkType = "01";
                listBookMarkItem.Add(item);
            }
            return true;
        }

        /// <summary>
        /// 读取数据项：定义取自正文的 DataItemList 文档变量，值取自上次保存的 文件Id.xml，
        /// 未保存过的系统数据项取项目信息，其余取默认值
        /// </summary>
        public bool LoadDataItemList(string wordFilePath, BidFileIndexItem documentStruct, List<DataItem> listDataItem, List<BookMarkItem> listBookMarkItem, string strNoBidEditType, out string errorMsg)
        {
            errorMsg = "";
            try
            {
                listDataItem.Clear();
                List<DataItem> defineList = null;
                Dictionary<string, string> vars = AsposeHelper.GetWordVars(wordFilePath);
                if (vars.ContainsKey(DataItemListVariableName) && !string.IsNullOrEmpty(vars[DataItemListVariableName]))
                {
                    string schema = vars[DataItemListVariableName];
                    defineList = schema.Contains(DataItemListNameSpace)
                        ? XmlSerializerHelper.Deserializer<List<DataItem>>(schema, "dataItemList", DataItemListNameSpace)
                        : XmlSerializerHelper.Deserializer<List<DataItem>>(schema, "dataItemList");
                }
                if (defineList == null)
                {
                    defineList = new List<DataItem>();
                }

                List<DataItem> savedList = null;
                string dataItemXmlFile = Path.Combine(Path.GetDirectoryName(wordFilePath), documentStruct.FileId + ".xml");
                if (!string.IsNullOrEmpty(documentStruct.FileId) && File.Exists(dataItemXmlFile))
                {
                    savedList = XmlSerializerHelper.DeserializerFromFile<List<DataItem>>(dataItemXmlFile, "dataItemList");
                }

                foreach (DataItem item in defineList)
                {
                    string id = item.DataItemId;
                    if (string.IsNullOrEmpty(id) || listDataItem.Exists(o => o.DataItemId == id))
                    {
                        continue;
                    }
                    DataItem saved = savedList == null ? null : savedList.Find(o => o.DataItemId == id);
                    if (saved != null)
                    {
                        item.DataItemValue = (string)saved.DataItemValue;
                    }
                    else if (string.IsNullOrEmpty(item.DataItemValue))
                    {
                        item.DataItemValue = GetSystemValue(id);
                        if (string.IsNullOrEmpty(item.DataItemValue) && !string.IsNullOrEmpty(item.DefaultValue))
                        {
                            item.DataItemValue = (string)item.DefaultValue;
                        }
                    }
                    if (item.DataItemValue == null)
                    {
                        item.DataItemValue = "";
                    }
                    listDataItem.Add(item);
                }

                // 已保存的是否响应项（responseItem）及其它正文未定义的项
                if (savedList != null)
                {
                    foreach (DataItem saved in savedList)
                    {
                        if (!listDataItem.Exists(o => o.DataItemId == saved.DataItemId) && saved.DataItemId == "responseItem")
                        {
                            listDataItem.Add(saved);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                errorMsg = string.Format("读取{0}的数据项失败", documentStruct == null ? "" : (string)documentStruct.Name);
                LogHelper.WriteLog(errorMsg, ex);
                return false;
            }
        }

        /// <summary>
        /// 系统数据项（单位名称、招标项目名称、开标时间等）的值
        /// </summary>
        private static string GetSystemValue(string dataItemId)
        {
            switch (dataItemId.ToLower())
            {
                case "biddername":
                case "organizationname":
                    return Consts.OrganizationName;
                case "tendername":
                    return Consts.TenderName;
                case "tenderno":
                    return Consts.TenderNo;
                case "packname":
                    return Consts.PackName;
                case "packcode":
                    return Consts.PackCode;
                case "bidstarttime":
                    return Consts.BidStartTime;
                case "bidendtime":
                    return Consts.BidEndTime;
                case "projectbuyersname":
                    return Consts.ProjectBuyersName;
                default:
                    return "";
            }
        }

        /// <summary>
        /// 设置是否响应（是否填写本章节）的数据项：01 响应，00 不响应
        /// </summary>
        public void CreateMainDataItem(string value, List<DataItem> listDataItem, BidFileIndexItem documentStruct)
        {
            DataItem item = listDataItem.Find(o => o.DataItemId == "responseItem");
            if (item == null)
            {
                item = new DataItem();
                item.DataItemId = "responseItem";
                item.DataItemName = (string)documentStruct.Name;
                item.EditType = "edit";
                item.DataType = "string";
                listDataItem.Add(item);
            }
            item.DataItemValue = value;
        }
    }
}
