/*
 * Reports a tool activity event to a remote tool service. GetTimeV2 gathers an MD5 of the
 * machine's board and disk id, the configured platform type, a fixed project name, the local
 * version read from version.client, and the OS version string. It passes them with the user name
 * and one of the ActiveType codes.
 */
namespace WELRITEC.BidLibrary.Common
{
    using Comm.Library.Log;
    using WELRITEC.BaseLibrary;
    using WELRITEC.ToolService;
    using Comm.Library.SystemUtils;
    using License;
    using System;
    using System.IO;
    using System.Xml;

    public class BidLibraryController
    {
        /// <summary>
        /// Created once when the class is first used and shared by every GetTimeV2 call.
        /// </summary>
        private static IToolService _toolService = ToolServiceFactory.GetToolService();

        /// <summary>
        /// 验证！
        /// </summary>
        public static void GetTimeV2(string userName, string activityType)
        {
            string machineCode = SystemInfo.GetBaseBoardDiskId();

            // Without a machine id nothing is sent, and the method returns silently.
            if (string.IsNullOrEmpty(machineCode)) return;

            // Only the MD5 of the id is passed on, not the raw id.
            machineCode = LicenseHelper.StrToMD5(machineCode);

            string toolKind = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsPlatformType();
            string projectName = "TBGJwin";
            string localVer = GetLocalVersion();
            string tJson = Environment.OSVersion.VersionString;

            string strTime = "";

            _toolService.GetTimeV2(
                machineCode,
                userName,
                toolKind,
                projectName,
                localVer,
                tJson,
                activityType,
                ref strTime);
        }


        /// <summary>
        /// 获取本地版本号！
        /// </summary>
        private static string GetLocalVersion()
        {
            string result = string.Empty;
            XmlDocument doc = new XmlDocument();
            // A null resolver keeps Load from fetching any external DTD or entity the file refers
            // to.
            doc.XmlResolver = null;
            try
            {
                string path = Path.Combine(ApplicationConsts.GetApplicationStartupRootPath(), "version.client");
                doc.Load(path);
                if (!string.IsNullOrEmpty(doc.InnerXml))
                {
                    // A missing Version/Local node makes node.InnerXml throw. The catch below
                    // turns that, like a missing or malformed file, into an empty version string.
                    XmlNode node = doc.SelectSingleNode("//Version/Local");
                    result = node.InnerXml;
                    XmlNode nodeName = doc.SelectSingleNode("//Version/Application/Name");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                result = string.Empty;
            }
            return result;
        }

        public class ActiveType
        {
            /// <summary>
            /// Codes starting 03 cover actions in the project information library; codes starting
            /// 04 cover references made while producing a bid.
            /// </summary>
            public const string BSK_IMPORT = "0301";//工程信息库导入!
            public const string BSK_EXPORT = "0302";//工程信息库导出
            public const string BSK_ADD = "0303";//工程信息库新增！
            public const string BSK_EIDT = "0304";//工程信息库编辑

            public const string MAKER_REFERENCED_OTHER = "0401";//从其他标书制作引用
            public const string MAKER_REFERENCED = "0402";//从工程信息库引用
            public const string MAKER_ADD = "0403";//在工程信息库添加
        }
    }
}
