/*
 * Picks the data-check items that apply to the current system conditions. The full item list is
 * read from the check XML in the Config folder under the startup path, and an item is kept for
 * each of its display-condition groups that the dict of condition id to value satisfies. Any error
 * is logged and null is returned instead of a list.
 */
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BidFileDataCheckV2.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace WELRITEC.BidFileDataCheckV2.Controller
{
    public class BidCheckPluginController
    {

        #region 根据系统条件读取相应的插件配置数据


        public static List<DataCheckItem> GetPluginModels(Dictionary<string, string> dict)
        {
            List<DataCheckItem> list = new List<DataCheckItem>();
            try
            {
                List<DataCheckItem> dataCheckItemList = XmlSerializerHelper.DeserializerFromFile<List<DataCheckItem>>(Path.Combine(Consts.StartupPath, "Config" + "\\" + Consts.BidFileDataCheckXmlName), "dataCheckItemList");
               
                foreach (var item in dataCheckItemList)
                {
                    // Items with no display conditions are never included.
                    if (item.DisplayConditionList != null && item.DisplayConditionList.Count > 0)
                    {
                        // Each group is tested on its own, so an item matching two groups is added
                        // twice; duplicates are not removed.
                        foreach (var dc in item.DisplayConditionList)
                        {
                            // A group whose first condition value equals Consts.AllCondition
                            // matches unconditionally; an empty Conditions list throws here and
                            // the whole call returns null.
                            if (dc.Conditions[0].Value == Consts.AllCondition)
                            {
                                list.Add(item);
                            }
                            else
                            {
                                // Every condition in a group must match. Values compare
                                // case-insensitively, and for BidFileMakeType and IsNewSAPPrice a
                                // substring also counts, e.g. dict value "0102" matches condition
                                // value "02". An id missing from dict fails that condition.
                                int count = 0;
                                foreach (var c in dc.Conditions)
                                {
                                    if (dict.ContainsKey(c.Id) && dict[c.Id].ToLower() == c.Value.ToLower())
                                    {
                                        count++;
                                    }
                                    else if (dict.ContainsKey(c.Id) && c.Id.Equals("BidFileMakeType", StringComparison.CurrentCultureIgnoreCase) && dict[c.Id].ToLower().Contains(c.Value.ToLower()))
                                    {
                                        count++;
                                    }
                                    else if (dict.ContainsKey(c.Id) && c.Id.Equals("IsNewSAPPrice", StringComparison.CurrentCultureIgnoreCase) && dict[c.Id].ToLower().Contains(c.Value.ToLower()))
                                    {
                                        count++;
                                    }
                                }
                                if (count == dc.Conditions.Count)
                                {
                                    list.Add(item);
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("根据系统条件读取相应的插件配置数据失败：" + ex.Message);
                return null;
            }

            return list;

        }

        #endregion

    }
}
