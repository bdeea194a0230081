/*
 * Resolves the query-string names of web service methods, using an XML file in the application's
 * resource config folder when it exists and built-in defaults otherwise. The constructor loads the
 * file once and sets isFind. Each getter then checks isFind, runs a fixed XPath query under
 * /webMethodNames, and returns the matched node's text or its own "?name" default. GetInstance
 * builds one shared object on its first call, while calling new loads the file again.
 */
using System.IO;
using System.Xml;
using Comm.Library;


namespace WELRITEC.BaseLibrary
{
    public class WebMethodConfig
    {
        /// <summary>
        /// Only the file name; LoadPath joins it to the resource config directory.
        /// </summary>
        private const string configName = "WebMethodNames.Config";
        /// <summary>
        /// True only if the file existed when the constructor ran. Every getter returns its default
        /// while it is false, so the null xmlDoc is never queried.
        /// </summary>
        public bool isFind = false;
        private static WebMethodConfig webMethodInstance = null;
        /// <summary>
        /// Stays null when the file is missing; filled once by the constructor and never reloaded.
        /// </summary>
        private XmlDocument xmlDoc = null;

        public WebMethodConfig()
        {
            // A missing file is not an error: the object keeps defaults. A file that exists but is
            // not well-formed XML makes Load throw, so construction fails instead.
            if (File.Exists(LoadPath))
            {
                xmlDoc = new XmlDocument();
                xmlDoc.Load(LoadPath);
                isFind = true;
            }
        }
        /// <summary>
        /// Later edits to the file are not seen through this instance, because the document is read
        /// only when it is first created.
        /// </summary>
        public static WebMethodConfig GetInstance()
        {
            if (webMethodInstance == null) webMethodInstance = new WebMethodConfig();
            return webMethodInstance;
        }
        //config路径
        public string LoadPath
        {
            get {
                // Recomputed on every access rather than cached.
                return Path.Combine(Application.GetApplicationResConfigPath(), configName); 
            }
        }
        /// <summary>
        /// 获取登录配置
        /// </summary>
        public string GetLoginConfig()
        {
            // Example: with no file this returns "?login". With
            // <webMethodNames><userMethods><loginMethod>?signIn</loginMethod></userMethods></webMethodNames>,
            // it returns "?signIn".
            string result = "?login";
            //如果配置文件不存在
            if (!isFind) return result;

            XmlNode webtypeNode = xmlDoc.SelectSingleNode("/webMethodNames/userMethods/loginMethod");
            // An element that is present but empty yields "", not the default, so callers get an
            // empty method name.
            if (webtypeNode != null)
                result = webtypeNode.InnerText;
            return result;
        }
        /// <summary>
        /// 获取工程报价
        /// </summary>
        public string GetGoodsPriceDetailsConfig()
        {
            // All remaining lookups read from the projectMethods section, not userMethods.
            string result = "?getGoodsPriceDetails";
            //如果配置文件不存在
            if (!isFind) return result;

            XmlNode webtypeNode = xmlDoc.SelectSingleNode("/webMethodNames/projectMethods/getGoodsPriceDetails");
            if (webtypeNode != null)
                result = webtypeNode.InnerText;
            return result;
        }
        /// <summary>
        /// 获取我的工程列表
        /// </summary>
        public string GetMyProjectListConfig()
        {
            string result = "?getMyProjectList";
            //如果配置文件不存在
            if (!isFind) return result;

            XmlNode webtypeNode = xmlDoc.SelectSingleNode("/webMethodNames/projectMethods/getMyProjectList");
            if (webtypeNode != null)
                result = webtypeNode.InnerText;
            return result;
        }
        /// <summary>
        /// 根据工程编号（项目唯一编码）获取工程项目信息
        /// </summary>
        public string GetProjectInfoByCodeConfig()
        {
            string result = "?getProjectInfoByCode";
            //如果配置文件不存在
            if (!isFind) return result;

            XmlNode webtypeNode = xmlDoc.SelectSingleNode("/webMethodNames/projectMethods/getProjectInfoByCode");
            if (webtypeNode != null)
                result = webtypeNode.InnerText;
            return result;
        }
        /// <summary>
        /// 获取报名提交接口
        /// </summary>
        public string GetbidApplyConfig()
        {
            // The default and the element name both start with a lowercase "b", unlike the method
            // name.
            string result = "?bidApply";
            //如果配置文件不存在
            if (!isFind) return result;

            XmlNode webtypeNode = xmlDoc.SelectSingleNode("/webMethodNames/projectMethods/bidApply");
            if (webtypeNode != null)
                result = webtypeNode.InnerText;
            return result;
        }
        /// <summary>
        /// 标书下载确认接口
        /// </summary>
        public string ConfirmBidCompleteConfig()
        {
            // Falls back to "?confirmBidComplete" when the file or the element is missing.
            string result = "?confirmBidComplete";
            //如果配置文件不存在
            if (!isFind) return result;

            XmlNode webtypeNode = xmlDoc.SelectSingleNode("/webMethodNames/projectMethods/confirmBidComplete");
            if (webtypeNode != null)
                result = webtypeNode.InnerText;
            return result;
        }
        /// <summary>
        /// 获取标书下载列表
        /// </summary>
        public string GetBiddingFileApplyConfig()
        {
            string result = "?getBiddingFileApply";
            //如果配置文件不存在
            if (!isFind) return result;

            XmlNode webtypeNode = xmlDoc.SelectSingleNode("/webMethodNames/projectMethods/getBiddingFileApply");
            if (webtypeNode != null)
                result = webtypeNode.InnerText;
            return result;
        }
        /// <summary>
        /// 获取最新的开标记录信息
        /// </summary>
        public string GetNewBidRecordInfoConfig()
        {
            string result = "?getNewBidRecordInfo";
            //如果配置文件不存在
            if (!isFind) return result;

            XmlNode webtypeNode = xmlDoc.SelectSingleNode("/webMethodNames/projectMethods/getNewBidRecordInfo");
            if (webtypeNode != null)
                result = webtypeNode.InnerText;
            return result;
        }
        /// <summary>
        /// 获取开标记录列表
        /// </summary>
        public string GetBidRecordInfoListConfig()
        {
            string result = "?getBidRecordInfoList";
            //如果配置文件不存在
            if (!isFind) return result;

            // Returns the text of the first matching element if the file repeats it.
            XmlNode webtypeNode = xmlDoc.SelectSingleNode("/webMethodNames/projectMethods/getBidRecordInfoList");
            if (webtypeNode != null)
                result = webtypeNode.InnerText;
            return result;
        }
    }
}
