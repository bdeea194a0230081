/*
 * Selects, from the check items in the configuration XML, those whose display conditions match the
 * system values passed in dict. An item is kept when any one of its condition groups matches, and
 * a group matches when its first value equals Consts.AllCondition or when every child condition
 * matches a dict entry.
 */
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BidFileDataCheckV2.Model;
using System;
using System.Collections.Generic;
using System.IO;


namespace WELRITEC.BidFileDataCheckV2.Controller
{
    public class BidCheckPluginController
    {
        public static List<DataCheckItem> GetPluginModels(Dictionary<string, string> dict)
        {
            List<DataCheckItem> dataCheckItemList = new List<DataCheckItem>();
            try
            {
                // The file is read from the Config folder under Consts.StartupPath with root
                // element "dataCheckItemList"; items with a null or empty DisplayConditionList are
                // never returned.
                List<DataCheckItem> dDataCheckItemList = XmlSerializerHelper.DeserializerFromFile<List<DataCheckItem>>(Path.Combine(Consts.StartupPath, ("Config\\" + Consts.BidFileDataCheckXmlName)), "dataCheckItemList");
                foreach (var item in dDataCheckItemList)
                {
                    if (item.DisplayConditionList != null && item.DisplayConditionList.Count > 0)
                    {
                        foreach (var condition in item.DisplayConditionList)
                        {
                            // An empty Conditions list throws here; like any other error it is
                            // logged and the method returns null rather than an empty list.
                            if (condition.Conditions[0].Value == Consts.AllCondition)
                            {
                                dataCheckItemList.Add(item);
                            }
                            else {
                                int judgeFlag = 0;
                                foreach (var childCondition in condition.Conditions)
                                {
                                    // Values compare ignoring case; for BidFileMakeType and
                                    // IsNewSAPPrice a substring is enough, so a dict value
                                    // "010203" matches a condition value "03". A key absent from
                                    // dict never matches.
                                    if (dict.ContainsKey(childCondition.Id) && dict[childCondition.Id].ToLower() == childCondition.Value.ToLower())
                                    {
                                        judgeFlag++;

                                    }
                                    else if (dict.ContainsKey(childCondition.Id) && childCondition.Id.Equals("BidFileMakeType", StringComparison.CurrentCultureIgnoreCase) && dict[childCondition.Id].ToLower().Contains(childCondition.Value.ToLower()))
                                    {
                                        judgeFlag++;
                                    }
                                    else if (dict.ContainsKey(childCondition.Id) && childCondition.Id.Equals("IsNewSAPPrice", StringComparison.CurrentCultureIgnoreCase) && dict[childCondition.Id].ToLower().Contains(childCondition.Value.ToLower()))
                                    {
                                        judgeFlag++;
                                    }
                                }
                                // An item is added once for each group that matches, so two
                                // matching groups add it twice.
                                if (judgeFlag == condition.Conditions.Count)
                                {
                                    dataCheckItemList.Add(item);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("根据系统条件读取相应的插件配置数据失败："+e.Message);
                return null;
            }
            return dataCheckItemList;
        }
    }
}
