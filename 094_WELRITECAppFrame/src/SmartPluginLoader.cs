/*
 * Builds the shared plugin list from an XML config file chosen by platform type, and creates .NET
 * plugin instances by reflection. Refresh picks one of three loaders. Each loader clears
 * PluginList and turns each Plugin element into one of three things: a .NET instance loaded from
 * an assembly beside the executable, a SmartPluginWebApp, or a SmartPluginMain. It keeps the first
 * entry per AppId and then drops AppIds that the selected service marks as hidden. All lists and
 * CartPlugin are static, so every caller sees the result of the latest Refresh. GetPlugin,
 * GetMembership and GetPluginByType accept a type only if it implements the named interface,
 * matched by its full name as a string.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WELRITEC.Membership;
using WELRITEC.BaseLibrary.Common;
namespace WELRITEC.AppFrame
{
    public static class SmartPluginLoader
    {
        #region 字段
        /// <summary>
        /// 插件配置文件名称
        /// </summary>
        public static string PluginsConfigFileName = "Plugins.xml";

        /// <summary>
        /// 非招投标版插件配置文件名称
        /// </summary>
        public static string NonTenderPluginsConfigFileName = "NonTenderPlugins.xml";

        /// <summary>
        /// 定制版插件配置文件名称
        /// </summary>
        public static string GalleLorPluginsConfigFileName = "Plugins-GalleLor.xml";

        /// <summary>
        /// 插件在硬盘上的基目录
        /// </summary>
        public static string PluginsBaseDirectory = string.Empty;

        /// <summary>
        /// These interface full names are compared as plain strings by CheckTypeHasInterfaceName. A
        /// type passes only when one of its interfaces has exactly this FullName, so renaming the
        /// interface or its namespace requires changing these strings too.
        /// </summary>
        static string pluginInterfaceName = "WELRITEC.AppFrame.ISmartPlugin";
        static string membershipInterfaceName = "WELRITEC.Membership.IMemberShip";
        #endregion

        #region 构造函数
        /// <summary>
        /// Creates the four lists once, before the class is first used, so the getters never return
        /// null. Refresh only clears and refills pluginList and does not replace it, so references
        /// taken from PluginList stay live.
        /// </summary>
        static SmartPluginLoader()
        {
            pluginList = new List<ISmartPlugin>();
            bidMakerList = new List<ISmartPlugin>();
            applyList = new List<ISmartPlugin>();
            biddingMakerList = new List<ISmartPlugin>();
        }
        #endregion
        #region 属性
        /// <summary>
        /// 插件配置文件绝对路径
        /// </summary>
        public static string PluginConfigFileName
        {
            // With the default empty PluginsBaseDirectory, Path.Combine yields just "Plugins.xml",
            // which XmlDocument.Load resolves against the process's current directory. Set
            // PluginsBaseDirectory before Refresh if the working directory may differ.
            get { return Path.Combine(PluginsBaseDirectory, PluginsConfigFileName); }
        }

        /// <summary>
        /// 非招投标版插件配置文件绝对路径
        /// </summary>
        public static string NonTenderPluginConfigFileName
        {
            // Follows the same combination rule as PluginConfigFileName, for the file Refresh
            // reads when the platform type is "01".
            get { return Path.Combine(PluginsBaseDirectory, NonTenderPluginsConfigFileName); }
        }

        /// <summary>
        /// 定制版插件配置文件绝对路径
        /// </summary>
        public static string GalleLorPluginConfigFileName
        {
            // Follows the same combination rule as PluginConfigFileName, for the file Refresh
            // reads when the platform type is "02".
            get { return Path.Combine(PluginsBaseDirectory, GalleLorPluginsConfigFileName); }
        }

        /// <summary>
        /// 已经导入的插件列表
        /// </summary>
        static List<ISmartPlugin> pluginList;
        /// <summary>
        /// 已经导入的插件列表
        /// </summary>
        public static List<ISmartPlugin> PluginList
        {
            // Returns the live list itself. Callers that add or remove entries change what every
            // other caller sees, and the next Refresh clears it.
            get { return pluginList; }
        }


        /// <summary>
        /// Like bidMakerList and applyList, this list is only created in the static constructor.
        /// Nothing in this class adds to any of the three, so they stay empty unless other code
        /// fills them through their getters.
        /// </summary>
        static List<ISmartPlugin> biddingMakerList;
        /// <summary>
        /// 标书制作插件列表
        /// </summary>
        public static List<ISmartPlugin> BiddingMakerPluginList
        {
            get { return SmartPluginLoader.biddingMakerList; }
        }

        /// <summary>
        /// 标书制作插件列表
        /// </summary>
        static List<ISmartPlugin> bidMakerList;
        public static List<ISmartPlugin> BidMakerPluginList
        {
            get { return bidMakerList; }
        }

        static List<ISmartPlugin> applyList;
        /// <summary>
        /// 报名插件列表
        /// </summary>
        public static List<ISmartPlugin> ApplyPluginList
        {
            get { return applyList; }
        }


        /// <summary>
        /// Only LoadPluginsConfigFiles sets this, to the last dotnet entry whose classType contains
        /// "cart" in any letter case. Refresh never resets it, so it keeps an earlier value when
        /// the current config has no such entry or another loader runs.
        /// </summary>
        public static ISmartPlugin CartPlugin { get; set; }


        /// <summary>
        /// 已经导入的插件数目
        /// </summary>
        public static int PluginCount
        {
            // Counts entries after the hidden-AppId filter, because that filter runs inside the
            // same load.
            get { return pluginList.Count; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 方法：刷新方法
        /// </summary>
        public static void Refresh()
        {

            // PlatFormType is read on every call, so a change made before a later Refresh switches
            // config files. "01" selects NonTenderPlugins.xml and "02" selects
            // Plugins-GalleLor.xml. Any other value, including null, falls to the default case and
            // reads Plugins.xml.
            string strPlatForm = PlatFormInfo.PlatFormType;
            switch (strPlatForm)
            {
                case "01":
                    LoadNonTenderPluginsConfigFiles();
                    break;
                case "02":
                    LoadGalleLorPluginsConfigFiles();
                    break;
                default:
                    LoadPluginsConfigFiles();
                    break;
            }

        }

        #region 私有方法
        /// <summary>
        /// Reads Plugins.xml and rebuilds pluginList; the other two loaders repeat these steps, and
        /// only this one assigns CartPlugin. Example, for entries whose type is neither dotnet nor
        /// webapp: appIds "A", "" and "a" in that order yield one plugin with AppId "a". The empty
        /// one is skipped and the third duplicates the first.
        /// </summary>
        private static void LoadPluginsConfigFiles()
        {
            try
            {
                XmlDocument myDoc = new XmlDocument();
                // Load happens before Clear, so a missing or malformed file throws out of Refresh
                // and leaves the previous pluginList untouched.
                myDoc.Load(PluginConfigFileName);
                // "//Plugin" matches Plugin elements at any depth, in document order, and that
                // order decides which duplicate AppId wins.
                XmlNodeList nodeList = myDoc.SelectNodes("//Plugin");
                pluginList.Clear();
                foreach (XmlNode node in nodeList)
                {
                    // classType is required. A Plugin element without it throws a
                    // NullReferenceException, which the outer catch rethrows. The load then stops
                    // with pluginList cleared, only the earlier entries added, and no hidden-AppId
                    // filtering applied.
                    string pluginType = node.Attributes["classType"].Value;
                    // type, path, name, appId, version and isShowButton are lowercased here, so
                    // "DotNet" matches the branch test below and stored AppIds are always
                    // lowercase. classType and launchMode keep their case.
                    string pluginTypeType = node.Attributes["type"] == null ? string.Empty : node.Attributes["type"].Value.ToLower();
                    string pluginTypePath = node.Attributes["path"] == null ? string.Empty : node.Attributes["path"].Value.ToLower();
                    string pluginName = (node.Attributes["name"] == null) ? string.Empty : node.Attributes["name"].Value.ToLower();
                    // launchMode keeps its case because Enum.IsDefined with a string matches
                    // member names case-sensitively. A value differing only in letter case from a
                    // member name is ignored and the branch default is kept.
                    string launchMode = (node.Attributes["launchMode"] == null) ? string.Empty : node.Attributes["launchMode"].Value;
                    string platform = (node.Attributes["platform"] == null) ? "all" : node.Attributes["platform"].Value;
                    string appId = (node.Attributes["appId"] == null) ? string.Empty : node.Attributes["appId"].Value.ToLower();
                    string version = (node.Attributes["version"] == null) ? string.Empty : node.Attributes["version"].Value.ToLower();
                    string isShowButton = node.Attributes["isShowButton"] == null ? string.Empty : node.Attributes["isShowButton"].Value.ToLower();
                    ISmartPlugin pluginItem = null;

                    //.Net 插件 
                    if (pluginTypeType.Equals("dotnet"))
                    {
                        try
                        {
                            // An empty path leaves pluginItem null, so the entry is skipped
                            // without an error.
                            if (!string.IsNullOrEmpty(pluginTypePath))
                            {
                                //载入插件
                                pluginItem = SmartPluginLoader.GetPlugin(pluginType, pluginTypePath);
                                // This is a case-insensitive substring test on classType; for
                                // example, "Shop.CartPlugin" matches. CartPlugin is set before the
                                // AppId checks, so it can hold a plugin that is then left out of
                                // pluginList.
                                if (pluginType.ToLower().Contains("cart"))
                                {
                                    SmartPluginLoader.CartPlugin = pluginItem;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failing assembly or type load affects only this entry. This
                            // overload of GetPlugin does not show a message box; the error goes to
                            // Debug.Write, which runs only in debug builds, and the loop
                            // continues.
                            pluginItem = null;
                            System.Diagnostics.Debug.Write(ex.Message);
                        }
                    }
                    else if (pluginTypeType.Equals("webapp"))
                    {
                        // Web app entries keep attribute values in their original case, unlike the
                        // final branch. Once the entry is accepted, name, appId and version are
                        // overwritten with the lowercased config values whenever those attributes
                        // are present.
                        SmartPluginWebApp webapp = new SmartPluginWebApp();
                        webapp.PluginClassType = node.Attributes["classType"].Value;
                        webapp.PluginIntro = node.Attributes["intro"] == null ? string.Empty : node.Attributes["intro"].Value;
                        webapp.FileFullName = node.Attributes["path"] == null ? string.Empty : node.Attributes["path"].Value;
                        webapp.PluginName = (node.Attributes["name"] == null) ? string.Empty : node.Attributes["name"].Value;
                        webapp.PluginArgs = node.Attributes["args"] == null ? string.Empty : node.Attributes["args"].Value;
                        webapp.AppId = (node.Attributes["appId"] == null) ? string.Empty : node.Attributes["appId"].Value;
                        webapp.Version = (node.Attributes["version"] == null) ? string.Empty : node.Attributes["version"].Value;
                        webapp.Type = (node.Attributes["type"] == null) ? string.Empty : node.Attributes["type"].Value;
                        webapp.Path = (node.Attributes["path"] == null) ? string.Empty : node.Attributes["path"].Value;
                        webapp.PluginUrl = (node.Attributes["url"] == null) ? string.Empty : node.Attributes["url"].Value;
                        webapp.ShowNaviBar = (node.Attributes["showNaviBar"] == null) ? string.Empty : node.Attributes["showNaviBar"].Value;
                        webapp.PluginIcon = (node.Attributes["icon"] == null) ? string.Empty : node.Attributes["icon"].Value;
                        // The default for web apps is LMEmbedControl. A launchMode that names no
                        // SmartPluginLaunchMode member leaves this default in place rather than
                        // failing.
                        webapp.LaunchMode = SmartPluginLaunchMode.LMEmbedControl;
                        if (!string.IsNullOrEmpty(launchMode))
                        {
                            if (Enum.IsDefined(typeof(SmartPluginLaunchMode), launchMode))
                            {
                                webapp.LaunchMode = (SmartPluginLaunchMode)Enum.Parse(typeof(SmartPluginLaunchMode), launchMode);
                            }
                        }

                        pluginItem = webapp;
                    }

                    else
                    {
                        //其他文件
                        SmartPluginMain pluginMain = new SmartPluginMain();
                        // Any type other than dotnet or webapp, including a missing type
                        // attribute, becomes a SmartPluginMain. The path attribute fills both
                        // FileFullName, which Launch runs, and Path, and every value here is
                        // lowercased.
                        pluginMain.PluginClassType = node.Attributes["classType"].Value;

                        pluginMain.PluginIntro = (node.Attributes["intro"] == null) ? string.Empty : node.Attributes["intro"].Value.ToLower();
                        pluginMain.FileFullName = (node.Attributes["path"] == null) ? string.Empty : node.Attributes["path"].Value.ToLower();

                        pluginMain.PluginName = (node.Attributes["name"] == null) ? string.Empty : node.Attributes["name"].Value.ToLower();
                        pluginMain.PluginArgs = (node.Attributes["args"] == null) ? string.Empty : node.Attributes["args"].Value.ToLower();
                        pluginMain.AppId = (node.Attributes["appId"] == null) ? string.Empty : node.Attributes["appId"].Value.ToLower();
                        pluginMain.Version = (node.Attributes["version"] == null) ? string.Empty : node.Attributes["version"].Value.ToLower();
                        pluginMain.Path = (node.Attributes["path"] == null) ? string.Empty : node.Attributes["path"].Value.ToLower();
                        pluginMain.Type = (node.Attributes["type"] == null) ? string.Empty : node.Attributes["type"].Value.ToLower();
                        pluginMain.IsShowButton = isShowButton;
                        // The default here is LMAloneRun, so an external program runs standalone
                        // unless launchMode names another member.
                        pluginMain.LaunchMode = SmartPluginLaunchMode.LMAloneRun;
                        if (!string.IsNullOrEmpty(launchMode))
                        {
                            if (Enum.IsDefined(typeof(SmartPluginLaunchMode), launchMode))
                            {
                                pluginMain.LaunchMode = (SmartPluginLaunchMode)Enum.Parse(typeof(SmartPluginLaunchMode), launchMode);
                            }
                        }

                        pluginItem = pluginMain;
                    }
                    

                    // The duplicate test below looks at the AppId the item carries before the
                    // config value is applied. For webapp and other entries that is the attribute
                    // value set above; for a loaded .NET plugin it is whatever the plugin reports
                    // for itself.
                    if (pluginItem != null)
                    {
                        //如果列表中已经存在插件，则不需要重复加载，使用先加载的
                        if (!pluginList.Exists(new Predicate<ISmartPlugin>(i => i.AppId == pluginItem.AppId)))
                        {
                            // An entry without appId is dropped even after its plugin object was
                            // created, because AppId is the key both for duplicates and for the
                            // hidden-AppId filter.
                            if (!string.IsNullOrEmpty(appId))
                            {
                                pluginItem.AppId = appId;
                            }
                            else
                            {
                                continue;
                            }

                            if (!string.IsNullOrEmpty(version))
                            {
                                pluginItem.Version = version;
                            }
                            else
                            {
                                // Without a version attribute the plugin supplies its own version.
                                // For SmartPluginMain that is the field set from the same missing
                                // attribute, so it stays empty.
                                pluginItem.Version = pluginItem.GetPluginVersion ();
                            }

                            if (!string.IsNullOrEmpty(pluginName))
                            {
                                pluginItem.PluginName = pluginName;
                            }
                            else
                            {
                                // The name fallback works the same way. A config name is
                                // lowercased, so "Bid Tool" is stored as "bid tool", even for web
                                // apps.
                                pluginItem.PluginName = pluginItem.GetPluginName();
                            }

                            // Add runs only after AppId, Version and PluginName are final, so each
                            // list entry carries the lowercased config AppId.
                            pluginList.Add(pluginItem);
                        }
                    }
                }

                // Filtering runs once the whole list is built. A null or empty result keeps every
                // plugin.
                List<string> filerAppids = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedServiceUnShowAppId();  //获取所选数据库需要过滤掉的appid
                if (filerAppids != null && filerAppids.Count > 0)
                {
                    // Walks backwards so RemoveAt does not shift entries still to be visited. With
                    // [a, b, c] and b hidden, removing index 1 leaves index 0 as the next check,
                    // which is unaffected.
                    for (int i = pluginList.Count - 1; i >= 0; i--)
                    {
                        // List.Contains compares strings ordinally and stored AppIds are
                        // lowercase, so a hidden id must be lowercase to match.
                        if (filerAppids.Contains(pluginList[i].AppId))
                        {
                            pluginList.RemoveAt(i);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure, including a missing file or classType, reaches the caller of
                // Refresh; only per-entry .NET load errors are absorbed above.
                throw ex;
            }
        }

        /// <summary>
        /// Follows the same steps as LoadPluginsConfigFiles but reads NonTenderPlugins.xml through
        /// NonTenderPluginConfigFileName. Dotnet entries are loaded without the cart check, so
        /// CartPlugin keeps whatever value it already had.
        /// </summary>
        private static void LoadNonTenderPluginsConfigFiles()
        {
            try
            {
                XmlDocument myDoc = new XmlDocument();
                myDoc.Load(NonTenderPluginConfigFileName);
                XmlNodeList nodeList = myDoc.SelectNodes("//Plugin");
                pluginList.Clear();
                foreach (XmlNode node in nodeList)
                {
                    string pluginType = node.Attributes["classType"].Value;
                    string pluginTypeType = node.Attributes["type"] == null ? string.Empty : node.Attributes["type"].Value.ToLower();
                    string pluginTypePath = node.Attributes["path"] == null ? string.Empty : node.Attributes["path"].Value.ToLower();
                    string pluginName = (node.Attributes["name"] == null) ? string.Empty : node.Attributes["name"].Value.ToLower();
                    string launchMode = (node.Attributes["launchMode"] == null) ? string.Empty : node.Attributes["launchMode"].Value;
                    string platform = (node.Attributes["platform"] == null) ? "all" : node.Attributes["platform"].Value;
                    string appId = (node.Attributes["appId"] == null) ? string.Empty : node.Attributes["appId"].Value.ToLower();
                    string version = (node.Attributes["version"] == null) ? string.Empty : node.Attributes["version"].Value.ToLower();
                    string isShowButton = node.Attributes["isShowButton"] == null ? string.Empty : node.Attributes["isShowButton"].Value.ToLower();
                    ISmartPlugin pluginItem = null;

                    //.Net 插件 
                    if (pluginTypeType.Equals("dotnet"))
                    {
                        try
                        {
                            // Only entries with a path reach GetPlugin, which joins the lowercased
                            // path attribute to the executable's folder.
                            if (!string.IsNullOrEmpty(pluginTypePath))
                            {
                                //载入插件
                                pluginItem = SmartPluginLoader.GetPlugin(pluginType, pluginTypePath);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed .NET load adds nothing and registers no AppId, so it cannot
                            // block a later entry with the same appId.
                            pluginItem = null;
                            System.Diagnostics.Debug.Write(ex.Message);
                        }
                    }
                    else if (pluginTypeType.Equals("webapp"))
                    {
                        SmartPluginWebApp webapp = new SmartPluginWebApp();
                        webapp.PluginClassType = node.Attributes["classType"].Value;
                        webapp.PluginIntro = node.Attributes["intro"] == null ? string.Empty : node.Attributes["intro"].Value;
                        webapp.FileFullName = node.Attributes["path"] == null ? string.Empty : node.Attributes["path"].Value;
                        webapp.PluginName = (node.Attributes["name"] == null) ? string.Empty : node.Attributes["name"].Value;
                        webapp.PluginArgs = node.Attributes["args"] == null ? string.Empty : node.Attributes["args"].Value;
                        webapp.AppId = (node.Attributes["appId"] == null) ? string.Empty : node.Attributes["appId"].Value;
                        webapp.Version = (node.Attributes["version"] == null) ? string.Empty : node.Attributes["version"].Value;
                        webapp.Type = (node.Attributes["type"] == null) ? string.Empty : node.Attributes["type"].Value;
                        webapp.Path = (node.Attributes["path"] == null) ? string.Empty : node.Attributes["path"].Value;
                        webapp.PluginUrl = (node.Attributes["url"] == null) ? string.Empty : node.Attributes["url"].Value;
                        webapp.ShowNaviBar = (node.Attributes["showNaviBar"] == null) ? string.Empty : node.Attributes["showNaviBar"].Value;
                        webapp.PluginIcon = (node.Attributes["icon"] == null) ? string.Empty : node.Attributes["icon"].Value;
                        webapp.LaunchMode = SmartPluginLaunchMode.LMEmbedControl;
                        if (!string.IsNullOrEmpty(launchMode))
                        {
                            // IsDefined is checked before Enum.Parse, so an unknown name never
                            // throws here; it just keeps the default.
                            if (Enum.IsDefined(typeof(SmartPluginLaunchMode), launchMode))
                            {
                                webapp.LaunchMode = (SmartPluginLaunchMode)Enum.Parse(typeof(SmartPluginLaunchMode), launchMode);
                            }
                        }

                        pluginItem = webapp;
                    }
                    else
                    {
                        //其他文件
                        SmartPluginMain pluginMain = new SmartPluginMain();
                        pluginMain.PluginClassType = node.Attributes["classType"].Value;

                        pluginMain.PluginIntro = (node.Attributes["intro"] == null) ? string.Empty : node.Attributes["intro"].Value.ToLower();
                        pluginMain.FileFullName = (node.Attributes["path"] == null) ? string.Empty : node.Attributes["path"].Value.ToLower();

                        pluginMain.PluginName = (node.Attributes["name"] == null) ? string.Empty : node.Attributes["name"].Value.ToLower();
                        pluginMain.PluginArgs = (node.Attributes["args"] == null) ? string.Empty : node.Attributes["args"].Value.ToLower();
                        pluginMain.AppId = (node.Attributes["appId"] == null) ? string.Empty : node.Attributes["appId"].Value.ToLower();
                        pluginMain.Version = (node.Attributes["version"] == null) ? string.Empty : node.Attributes["version"].Value.ToLower();
                        pluginMain.Path = (node.Attributes["path"] == null) ? string.Empty : node.Attributes["path"].Value.ToLower();
                        pluginMain.Type = (node.Attributes["type"] == null) ? string.Empty : node.Attributes["type"].Value.ToLower();
                        pluginMain.IsShowButton = isShowButton;
                        // isShowButton was lowercased above. IsShowButtonBool ignores case anyway,
                        // so "TRUE" and "true" behave alike.
                        pluginMain.LaunchMode = SmartPluginLaunchMode.LMAloneRun;
                        if (!string.IsNullOrEmpty(launchMode))
                        {
                            if (Enum.IsDefined(typeof(SmartPluginLaunchMode), launchMode))
                            {
                                pluginMain.LaunchMode = (SmartPluginLaunchMode)Enum.Parse(typeof(SmartPluginLaunchMode), launchMode);
                            }
                        }
                        pluginItem = pluginMain;
                    }


                    if (pluginItem != null)
                    {
                        //如果列表中已经存在插件，则不需要重复加载，使用先加载的
                        if (!pluginList.Exists(new Predicate<ISmartPlugin>(i => i.AppId == pluginItem.AppId)))
                        {
                            // Example: an entry with appId "X1" is stored as "x1", and one with no
                            // appId is discarded here after it was built.
                            if (!string.IsNullOrEmpty(appId))
                            {
                                pluginItem.AppId = appId;
                            }
                            else
                            {
                                continue;
                            }

                            if (!string.IsNullOrEmpty(version))
                            {
                                pluginItem.Version = version;
                            }
                            else
                            {
                                pluginItem.Version = pluginItem.GetPluginVersion();
                            }

                            if (!string.IsNullOrEmpty(pluginName))
                            {
                                pluginItem.PluginName = pluginName;
                            }
                            else
                            {
                                pluginItem.PluginName = pluginItem.GetPluginName();
                            }

                            pluginList.Add(pluginItem);
                        }
                    }
                }
                // The hidden AppIds come from the selected service configuration and apply the
                // same way whichever config file was read.
                List<string> filerAppids = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedServiceUnShowAppId();  //获取所选数据库需要过滤掉的appid
                if (filerAppids != null && filerAppids.Count > 0)
                {
                    for (int i = pluginList.Count - 1; i >= 0; i--)
                    {
                        if (filerAppids.Contains(pluginList[i].AppId))
                        {
                            pluginList.RemoveAt(i);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same rules as LoadPluginsConfigFiles, read from Plugins-GalleLor.xml.
        /// </summary>
        private static void LoadGalleLorPluginsConfigFiles()
        {
            try
            {
                XmlDocument myDoc = new XmlDocument();
                // Resolved through GalleLorPluginConfigFileName, so PluginsBaseDirectory applies
                // here as it does for the other two files.
                myDoc.Load(GalleLorPluginConfigFileName);
                XmlNodeList nodeList = myDoc.SelectNodes("//Plugin");
                pluginList.Clear();
                foreach (XmlNode node in nodeList)
                {
                    string pluginType = node.Attributes["classType"].Value;
                    string pluginTypeType = node.Attributes["type"] == null ? string.Empty : node.Attributes["type"].Value.ToLower();
                    string pluginTypePath = node.Attributes["path"] == null ? string.Empty : node.Attributes["path"].Value.ToLower();
                    string pluginName = (node.Attributes["name"] == null) ? string.Empty : node.Attributes["name"].Value.ToLower();
                    string launchMode = (node.Attributes["launchMode"] == null) ? string.Empty : node.Attributes["launchMode"].Value;
                    string platform = (node.Attributes["platform"] == null) ? "all" : node.Attributes["platform"].Value;
                    string appId = (node.Attributes["appId"] == null) ? string.Empty : node.Attributes["appId"].Value.ToLower();
                    string version = (node.Attributes["version"] == null) ? string.Empty : node.Attributes["version"].Value.ToLower();
                    string isShowButton = node.Attributes["isShowButton"] == null ? string.Empty : node.Attributes["isShowButton"].Value.ToLower();
                    ISmartPlugin pluginItem = null;

                    //.Net 插件 
                    if (pluginTypeType.Equals("dotnet"))
                    {
                        try
                        {
                            // As in the non-tender loader there is no cart check, so this file
                            // never sets CartPlugin.
                            if (!string.IsNullOrEmpty(pluginTypePath))
                            {
                                //载入插件
                                pluginItem = SmartPluginLoader.GetPlugin(pluginType, pluginTypePath);
                            }
                        }
                        catch (Exception ex)
                        {
                            pluginItem = null;
                            System.Diagnostics.Debug.Write(ex.Message);
                        }
                    }
                    else if (pluginTypeType.Equals("webapp"))
                    {
                        SmartPluginWebApp webapp = new SmartPluginWebApp();
                        webapp.PluginClassType = node.Attributes["classType"].Value;
                        webapp.PluginIntro = node.Attributes["intro"] == null ? string.Empty : node.Attributes["intro"].Value;
                        webapp.FileFullName = node.Attributes["path"] == null ? string.Empty : node.Attributes["path"].Value;
                        webapp.PluginName = (node.Attributes["name"] == null) ? string.Empty : node.Attributes["name"].Value;
                        webapp.PluginArgs = node.Attributes["args"] == null ? string.Empty : node.Attributes["args"].Value;
                        webapp.AppId = (node.Attributes["appId"] == null) ? string.Empty : node.Attributes["appId"].Value;
                        webapp.Version = (node.Attributes["version"] == null) ? string.Empty : node.Attributes["version"].Value;
                        webapp.Type = (node.Attributes["type"] == null) ? string.Empty : node.Attributes["type"].Value;
                        webapp.Path = (node.Attributes["path"] == null) ? string.Empty : node.Attributes["path"].Value;
                        webapp.PluginUrl = (node.Attributes["url"] == null) ? string.Empty : node.Attributes["url"].Value;
                        webapp.ShowNaviBar = (node.Attributes["showNaviBar"] == null) ? string.Empty : node.Attributes["showNaviBar"].Value;
                        webapp.PluginIcon = (node.Attributes["icon"] == null) ? string.Empty : node.Attributes["icon"].Value;
                        webapp.LaunchMode = SmartPluginLaunchMode.LMEmbedControl;
                        if (!string.IsNullOrEmpty(launchMode))
                        {
                            if (Enum.IsDefined(typeof(SmartPluginLaunchMode), launchMode))
                            {
                                webapp.LaunchMode = (SmartPluginLaunchMode)Enum.Parse(typeof(SmartPluginLaunchMode), launchMode);
                            }
                        }

                        pluginItem = webapp;
                    }
                    else
                    {
                        //其他文件
                        SmartPluginMain pluginMain = new SmartPluginMain();
                        pluginMain.PluginClassType = node.Attributes["classType"].Value;

                        pluginMain.PluginIntro = (node.Attributes["intro"] == null) ? string.Empty : node.Attributes["intro"].Value.ToLower();
                        pluginMain.FileFullName = (node.Attributes["path"] == null) ? string.Empty : node.Attributes["path"].Value.ToLower();

                        pluginMain.PluginName = (node.Attributes["name"] == null) ? string.Empty : node.Attributes["name"].Value.ToLower();
                        pluginMain.PluginArgs = (node.Attributes["args"] == null) ? string.Empty : node.Attributes["args"].Value.ToLower();
                        pluginMain.AppId = (node.Attributes["appId"] == null) ? string.Empty : node.Attributes["appId"].Value.ToLower();
                        pluginMain.Version = (node.Attributes["version"] == null) ? string.Empty : node.Attributes["version"].Value.ToLower();
                        pluginMain.Path = (node.Attributes["path"] == null) ? string.Empty : node.Attributes["path"].Value.ToLower();
                        pluginMain.Type = (node.Attributes["type"] == null) ? string.Empty : node.Attributes["type"].Value.ToLower();
                        pluginMain.IsShowButton = isShowButton;
                        pluginMain.LaunchMode = SmartPluginLaunchMode.LMAloneRun;
                        if (!string.IsNullOrEmpty(launchMode))
                        {
                            if (Enum.IsDefined(typeof(SmartPluginLaunchMode), launchMode))
                            {
                                pluginMain.LaunchMode = (SmartPluginLaunchMode)Enum.Parse(typeof(SmartPluginLaunchMode), launchMode);
                            }
                        }
                        pluginItem = pluginMain;
                    }


                    if (pluginItem != null)
                    {
                        //如果列表中已经存在插件，则不需要重复加载，使用先加载的
                        if (!pluginList.Exists(new Predicate<ISmartPlugin>(i => i.AppId == pluginItem.AppId)))
                        {
                            if (!string.IsNullOrEmpty(appId))
                            {
                                pluginItem.AppId = appId;
                            }
                            else
                            {
                                continue;
                            }

                            if (!string.IsNullOrEmpty(version))
                            {
                                pluginItem.Version = version;
                            }
                            else
                            {
                                pluginItem.Version = pluginItem.GetPluginVersion();
                            }

                            if (!string.IsNullOrEmpty(pluginName))
                            {
                                pluginItem.PluginName = pluginName;
                            }
                            else
                            {
                                pluginItem.PluginName = pluginItem.GetPluginName();
                            }

                            pluginList.Add(pluginItem);
                        }
                    }
                }
                List<string> filerAppids = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedServiceUnShowAppId();  //获取所选数据库需要过滤掉的appid
                if (filerAppids != null && filerAppids.Count > 0)
                {
                    for (int i = pluginList.Count - 1; i >= 0; i--)
                    {
                        if (filerAppids.Contains(pluginList[i].AppId))
                        {
                            pluginList.RemoveAt(i);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 启动插件
        /// </summary>
        /// <param name="plugin"></param>
        private static void StartPlugin(ISmartPlugin plugin)
        {
            // Skips null and embedded plugins, so only plugins with IsEmbed false are launched.
            // Exceptions from Launch are rethrown to the caller.
            try
            {
                if (plugin == null || plugin.IsEmbed)
                {
                    return;
                }
                plugin.Launch();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Resolves the name with Type.GetType, which needs an assembly-qualified name unless the
        /// type lives in this assembly or the core library. A failure shows a message box and then
        /// throws.
        /// </summary>
        public static ISmartPlugin GetPlugin(string pluginTypeName)
        {

            return SmartPluginLoader.GetPluginObject(pluginTypeName, pluginInterfaceName) as ISmartPlugin;
        }

        /// <summary>
        /// 通过类型名称获取插件的实现
        /// </summary>
        /// <param name="pluginTypeName"></param>
        /// <param name="pluginInterfaceName"></param>
        private static object GetPluginObject(string pluginTypeName, string pluginInterfaceName)
        {
            try
            {
                // Type.GetType returns null instead of throwing for an unknown name, so this null
                // check supplies the error that the catch below reports.
                Type pluginType = Type.GetType(pluginTypeName);
                if (pluginType == null)
                {
                    throw new Exception(string.Format("通过类型名称获取插件类型失败！({0})", pluginTypeName));
                }
                return SmartPluginLoader.GetPluginByType(pluginType, pluginInterfaceName);
            }
            catch (Exception ex)
            {
                // Every failure, including a missing type or one that lacks the interface, shows a
                // modal message box with the type name, message and stack trace before rethrowing.
                // A caller on the UI thread therefore waits until the box is dismissed.
                string msg = string.Format("插件加载失败,{0}错误描述：{1} 详细信息：{2}", pluginTypeName, ex.Message, ex.StackTrace);
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                throw ex;
            }
        }


        /// <summary>
        /// Uses the same resolution and error display as GetPlugin(string), but checks for the
        /// membership interface name. The as cast yields null rather than throwing if the created
        /// object is not an IMemberShip.
        /// </summary>
        public static IMemberShip GetMembership(string membershipPluginTypeName)
        {
            return SmartPluginLoader.GetPluginObject(membershipPluginTypeName, membershipInterfaceName) as IMemberShip;
        }

        /// <summary>
        /// The interface check comes before construction, so a type without the interface is never
        /// instantiated. Activator.CreateInstance needs a public parameterless constructor and
        /// throws otherwise.
        /// </summary>
        private static object GetPluginByType(System.Type pluginType, string pluginInterfaceName)
        {
            //先检查插件是否实现了插件接口
            bool ok = CheckTypeHasInterfaceName(pluginType, pluginInterfaceName);
            if (!ok)
            {
                throw new Exception(string.Format("指定的类型未实现插件接口（{0}）", pluginType.Name));
            }

            //通过反射创建插件实例
            object plugin = Activator.CreateInstance(pluginType);
            return plugin;
        }

        /// <summary>
        /// 通过类型名称和装配的文件名称获取插件
        /// </summary>
        /// <param name="pluginTypeName"></param>
        /// <param name="assemblyFileName"></param>
        public static ISmartPlugin GetPlugin(string pluginTypeName, string assemblyFileName)
        {
            try
            {
                // The assembly path is the executable's folder plus assemblyFileName; for example,
                // folder D:\Tool and "plugins\a.dll" give D:\Tool\plugins\a.dll.
                // PluginsBaseDirectory plays no part here, and Assembly.LoadFile needs this
                // absolute path.
                string assemblyFileFullName = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar + assemblyFileName;
                
                Assembly addonAssembly = Assembly.LoadFile(assemblyFileFullName);
                // Assembly.GetType needs the namespace-qualified type name and returns null when
                // the type is absent, which the next check turns into an exception.
                Type pluginType = addonAssembly.GetType(pluginTypeName);
                if (pluginType == null)
                {
                    throw new Exception(string.Format("通过类型名称获取插件类型失败！({0})", pluginTypeName));
                }
                ISmartPlugin plugin = SmartPluginLoader.GetPluginByType(pluginType, pluginInterfaceName) as ISmartPlugin;
                // Path is set to the relative name given, not the combined absolute path. The
                // loaders pass the lowercased path attribute here.
                plugin.Path = assemblyFileName;

                return plugin;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 检查类型是否实现了指定的接口
        /// </summary>
        /// <param name="pluginType"></param>
        /// <param name="interfaceName"></param>
        private static bool CheckTypeHasInterfaceName(Type pluginType, string interfaceName)
        {
            // A null type fails the check instead of throwing.
            if (pluginType == null)
                return false;

            bool rtn = false;
            Type[] interfaceTypes = pluginType.GetInterfaces();
            foreach (Type t in interfaceTypes)
            {
                // GetInterfaces also lists interfaces inherited from base types. Matching is by
                // the FullName string with ordinal, case-sensitive Equals, not by Type identity,
                // so any interface with that exact name passes.
                if (t.FullName.Equals(interfaceName))
                {
                    rtn = true;
                    break;
                }
            }

            return rtn;
        }
        /// <summary>
        /// 判断插件是否是一个子版本
        /// </summary>
        /// <param name="plugin"></param>
        /// <param name="InterfaceName"></param>
        public static bool IsValidSubPlugin(ISmartPlugin plugin, string InterfaceName)
        {
            // Checks the runtime type of the instance, not the declared ISmartPlugin.
            // InterfaceName must be the full name, such as "WELRITEC.AppFrame.ISmartPlugin". A
            // null plugin gives false.
            if (plugin == null)
                return false;

            bool rtn = false;
            Type[] interfaceTypes = plugin.GetType().GetInterfaces();
            foreach (Type t in interfaceTypes)
            {
                if (t.FullName.Equals(InterfaceName))
                {
                    rtn = true;
                    break;
                }
            }

            return rtn;
        }

        #endregion
        #endregion

    }
}
