/*
 * Chooses and builds the editor plugin for a selected BidFileIndexItem. On first creation the
 * singleton reads plugin config items from Config\EditorPluginsConfig.xml under the startup
 * directory. It also instantiates, by reflection, every non-abstract type in this assembly whose
 * direct base class is named EditorBuilderBase. GetEditorObject then takes the first config item
 * whose conditions all match the item and finds the builder whose editorPluginName equals that
 * item's EnName. It hands that builder and the edit path to EditorBuildManager, which builds and
 * shows the editor. Failures are logged and reported as false.
 */
using WELRITEC.BaseModel;
using WELRITEC.EditorHelper.BuildLib;
using WELRITEC.EditorHelper.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Comm.Library.XML;
using System.Reflection;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.EditorPlugins;

namespace WELRITEC.EditorHelper.Controller
{
    public class EditorBuildController
    {
        /// <summary>
        /// 插件配置文件名称
        /// </summary>
        public  const string EditorPluginsConfigFileName = "EditorPluginsConfig.xml";
        /// <summary>
        /// 插件查询根节点名称
        /// </summary>
        public const string EditorPluginsConfigRootName = "editorPluginConfigItemList";

        /// <summary>
        /// Created lazily by Instance(), so the config read and the reflection scan in the
        /// constructor run only once.
        /// </summary>
        private static EditorBuildController instance;

        /// <summary>
        /// 获取EditorBuildController的实例
        /// </summary>
        /// <returns></returns>
        public static EditorBuildController Instance()
        {
            if (instance == null)
            {
                instance = new EditorBuildController();
            }
            return instance;
        }

        /// <summary>
        /// 插件配置列表
        /// </summary>
        private List<EditorPluginConfigItem> editorPluginConfigItemList = new List<EditorPluginConfigItem>();

        /// <summary>
        /// Bulid集合
        /// </summary>
        private List<EditorBuilderBase> editorBuilderList = new List<EditorBuilderBase>();

        /// <summary>
        /// 构造方法
        /// </summary>
        private EditorBuildController()
        {
            // If the config file is missing, the list keeps its empty initial value and every
            // GetEditorObject call fails at the emptiness check.
            GetEditorPluginConfigItemList();
            GetEditorBuilderList();
        }

        /// <summary>
        /// 获取编辑对象
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool GetEditorObject(BidFileIndexItem item,BidFileIndexItem parentItem,TransferMessageHandle transferMessageHandle, Dictionary<string, string> paramDic,string editpath,Panel panelMain, Action<BroadcastMsg> ReveivePluginMsg,List<BidFileIndexItem> bidFileIndexItems = null)
        {
            try
            {
                LogHelper.WriteLog($"选择了【{item.Name}】");
                // 判断插件配置列表和Builder列表是否为空
                if (editorBuilderList?.Count <= 0 || editorPluginConfigItemList?.Count <= 0)
                {
                    // Logged when either list is empty, for example when no config file exists or
                    // when no builder type was found.
                    LogHelper.WriteLog($"插件配置列表或者对应的Builder列表为空，创建插件失败！");
                    return false;
                }


                // 匹配对应的条件
                var editorPluginConfigItem = GetEditorPluginBySelectItem(item);
                EditorBuilderBase editorBuilder = null;
                if (editorPluginConfigItem != null)
                {
                    // Finds the builder by exact, case-sensitive equality with EnName; if several
                    // builders share a name, the first one wins.
                    editorBuilder = editorBuilderList.Find(c => c.editorPluginName == editorPluginConfigItem.EnName);
                }
                // Both a missing config match and a missing builder end here; the second log line
                // records which of them was null.
                if (editorBuilder == null || editorPluginConfigItem == null)
                {
                    LogHelper.WriteLog($"未获取到对应的插件配置配置项或者对应的Builder，创建插件失败！");
                    LogHelper.WriteLog($"editorBuilder={editorBuilder==null}\r\n editorPluginConfigItem={editorPluginConfigItem ==null}");
                    return false;
                }

                // The shared manager is reset on every call, so its builder and path always belong
                // to the latest selection.
                EditorBuildManager.BuildManager.SetBuilder(editorBuilder);
                EditorBuildManager.BuildManager.SetParam(editpath);
                return EditorBuildManager.BuildManager.SetEditorToForm(item, parentItem, transferMessageHandle, paramDic, panelMain,ReveivePluginMsg, bidFileIndexItems);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog($"创建编辑插件失败：",ex);
                return false;
            }
        }

        /// <summary>
        /// 获取插件配置列表
        /// </summary>
        private void GetEditorPluginConfigItemList()
        {
            // The Config subfolder is resolved relative to Application.StartupPath.
            var cofigFilePath = Path.Combine(Application.StartupPath, @"Config\EditorPluginsConfig.xml");
            if (File.Exists(cofigFilePath))
            {
                editorPluginConfigItemList = XmlSerializerHelper.DeserializerFromFile<List<EditorPluginConfigItem>>(cofigFilePath, EditorPluginsConfigRootName);
            }
        }

        /// <summary>
        ///  获取可用的BuildList
        /// </summary>
        private void GetEditorBuilderList()
        {
            try
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                var buldderList = assembly.GetTypes().Where(builderItem => !builderItem.IsAbstract);
                var superName = typeof(EditorBuilderBase).Name;// 类名
                foreach (var builderItem in buldderList)
                {
                    // Compares only the simple name of the direct base type, so a class that
                    // derives from another builder is not picked up. Each matched type needs a
                    // public parameterless constructor for Activator.CreateInstance. An exception
                    // aborts the rest of the scan, but builders already added stay in the list.
                    if (builderItem.BaseType != null && builderItem.BaseType.Name != null && builderItem.BaseType.Name == superName)
                    {
                        editorBuilderList.Add((EditorBuilderBase)Activator.CreateInstance(builderItem));
                    }
                }

                if (editorBuilderList.Count <= 0)
                {
                    LogHelper.WriteLog("获取可用Builder的集合失败，editorBuilderList个数小于等于0!");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog($"获取可用Builder的列表失败!\r\n", ex);
            }
        }

        /// <summary>
        /// Reads a public property of the item by name through reflection and returns its
        /// ToString() in lower case. An empty name, a null value or any exception gives "". An
        /// unknown name is one such exception, because GetProperty then returns null. For example,
        /// a property holding "ABC" yields "abc".
        /// </summary>
        private string GetValueByPropertyName(BidFileIndexItem bidFileIndexItem, string propertyName)
        {
            try
            {
                if (string.IsNullOrEmpty(propertyName))
                {
                    return "";
                }
                var cls = bidFileIndexItem.GetType();
                var value = cls.GetProperty(propertyName).GetValue(bidFileIndexItem, null);
                if (value != null)
                {
                    // Lower-casing here pairs with the lower-cased condition value, which makes
                    // comparisons ignore letter case.
                    return value.ToString().ToLower();
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog($"获取属性对应的值失败！",ex);
                return "";
                
            }
        }

        /// <summary>
        /// 从插件列表中获取符合条件的插件配置
        /// </summary>
        /// <param name="selectItem"></param>
        /// <returns></returns>
        private EditorPluginConfigItem GetEditorPluginBySelectItem(BidFileIndexItem selectItem)
        {
            // Config items are tried in file order and the first full match wins, so a more
            // specific entry must come before a more general one. Items whose ConditionList is
            // null or empty are never chosen.
            foreach (var editorPluginItem in editorPluginConfigItemList)
            {
                if (editorPluginItem.ConditionList?.Count > 0)
                {
                    if(NodeAndConditionIsMatch(editorPluginItem.ConditionList, selectItem))
                    {
                        return editorPluginItem;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 判断条件是否满足
        /// </summary>
        /// <param name="conditionList"></param>
        /// <param name="selectItem"></param>
        /// <returns></returns>
        private bool NodeAndConditionIsMatch(List<Condition> conditionList, BidFileIndexItem selectItem)
        {
            // Every condition must hold (logical AND). For example, with three conditions of which
            // two match, matchCount is 2 and conditionCount is 3, so the result is false.
            var conditionCount = conditionList.Count;
            var matchCount = 0;
            foreach (var condition in conditionList)
            {
                var modelValue = GetValueByPropertyName(selectItem, condition.ModelName);
                // The condition value is lower-cased here, and the property value was lower-cased
                // by GetValueByPropertyName.
                if (ConditionAndModelValueIsMatch(modelValue, condition.CompareWay,condition.Value.ToLower()))
                {
                    matchCount++;
                }
            }

            if (matchCount == conditionCount)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Applies the comparison named by compare to the two strings. An unrecognised name,
        /// including one in different letter case, returns false. For example, modelValue "abc12"
        /// with StartsWith "abc" gives true, and with UnStartsWith "abc" gives false.
        /// </summary>
        public  bool ConditionAndModelValueIsMatch(string modelValue, string compare, string conditionValue)
        {
            switch (compare)
            {
                case "Equal":
                    return modelValue.Equals(conditionValue);
                case "UnEqual":
                    // An empty condition value with UnEqual means "the property has a value": ""
                    // gives false and "x" gives true.
                    if (string.IsNullOrEmpty(conditionValue))
                    {
                        return !string.IsNullOrEmpty(modelValue);
                    }
                    return !modelValue.Equals(conditionValue);
                case "StartsWith":
                    // StartsWith("") is true for any string, so an empty condition value here
                    // matches every item, and the UnStartsWith case below matches none.
                    return modelValue.StartsWith(conditionValue);
                case "UnStartsWith":
                    return !modelValue.StartsWith(conditionValue);
            }

            return false;
        }
    }
}
