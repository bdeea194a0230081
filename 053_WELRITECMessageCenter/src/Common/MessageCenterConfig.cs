using System;
using System.Collections.Generic;
using System.Xml;
using Comm.Library;
using WELRITEC.BaseLibrary;

namespace WELRITEC.MessageCenter.Common
{
    /// <summary>
    /// 消息中心配置类
    /// </summary>
    public class MessageCenterConfig
    {
        /// <summary>
        /// 消息类型（Key-消息类型Id，Value-消息类型名称）
        /// </summary>
        public Dictionary<string, string> MessageTypes
        {
            // Rebuilt from the XML on every access, so each read returns a new dictionary that
            // reflects the last load.
            get
            {
                return GetMessageType();
            }
        }
        /// <summary>
        /// 分页
        /// </summary>
        public int PageSize
        {
            get
            {
                return GetPageSize();
            }
        }
        /// <summary>
        /// 按照当前条件上次发出请求时的时间
        /// </summary>
        public DateTime LastRequestTime
        {
            get
            {
                return GetLastRequestTime();
            }
        }
        /// <summary>
        /// 获取消息间隔
        /// </summary>
        public int PushInterval
        {
            get
            {
                return GetPushInterval();
            }
        }

        XmlDocument xmlDocument = null;
        /// <summary>
        /// Resolved once, when the single instance is built. Load and save both use this path.
        /// </summary>
        string configPath = WELRITEC.BaseLibrary.Application.GetMessageCenterConfigFile();
        /// <summary>
        /// 单例模式对象
        /// </summary>
        static MessageCenterConfig messageCenterConfigInstance = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        private MessageCenterConfig()
        {
            // XmlDocument.Load replaces the whole document. This declaration therefore survives
            // only when loading fails, and is what a later save would write out in that case.
            xmlDocument = new System.Xml.XmlDocument();
            System.Xml.XmlDeclaration xmldecl = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", "yes");
            xmlDocument.AppendChild(xmldecl);
        }
        /// <summary>
        /// 获取单例模式类对象
        /// </summary>
        /// <returns></returns>
        public static MessageCenterConfig MessageCenterConfigManager()
        {
            // On first call the instance is created and the file is loaded. A load failure is
            // logged and swallowed, and the instance is still returned. Its document then has no
            // messageCenter element, so the getters return their defaults: an empty dictionary,
            // 10, DateTime.MinValue and 5 minutes.
            if (messageCenterConfigInstance == null)
            {
                messageCenterConfigInstance = new MessageCenterConfig();
                try
                {
                    messageCenterConfigInstance.LoadConfigFile();
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                }
            }
            return messageCenterConfigInstance;
        }

        /// <summary>
        /// 加载配置文件
        /// </summary>
        private void LoadConfigFile()
        {
            xmlDocument.Load(configPath);
        }
        /// <summary>
        /// 保存配置文件
        /// </summary>
        public void SaveConfigFile()
        {
            xmlDocument.Save(configPath);
        }
        /// <summary>
        /// 重新加载配置文件
        /// </summary>
        public void ReloadConfigFile()
        {
            LoadConfigFile();
        }

        /// <summary>
        /// 获取消息类型
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetMessageType()
        {
            Dictionary<string, string> messageTypes = new Dictionary<string, string>();
            string messageTypeId = string.Empty;
            string messageTypeName = string.Empty;
            XmlNode messageTypesNode = xmlDocument.SelectSingleNode("/messageCenter/messageTypes");
            if (messageTypesNode != null)
            {
                foreach (XmlNode messageTypeNode in messageTypesNode.ChildNodes)
                {
                    // Every child of messageTypes must carry an id attribute. A missing id throws,
                    // and a repeated id makes Add throw.
                    messageTypeId = messageTypeNode.Attributes["id"].Value;
                    messageTypeName = messageTypeNode.InnerText;
                    messageTypes.Add(messageTypeId, messageTypeName);
                }
            }
            return messageTypes;
        }
        /// <summary>
        /// 获取页面大小
        /// </summary>
        /// <returns></returns>
        private int GetPageSize()
        {
            int pageSize = 10;
            XmlNode pageSizeNode = xmlDocument.SelectSingleNode("/messageCenter/pageSize");
            if (pageSizeNode != null && !string.IsNullOrEmpty(pageSizeNode.InnerText))
                int.TryParse(pageSizeNode.InnerText, out pageSize);
            if (pageSize < 1 )
                pageSize = 10;
            return pageSize;
        }
        /// <summary>
        /// 获取上次请求时间
        /// </summary>
        /// <returns></returns>
        private DateTime GetLastRequestTime()
        {

            DateTime lastRequestTime = new DateTime();
            lastRequestTime = DateTime.MinValue;
            XmlNode lastRequestTimeNode = xmlDocument.SelectSingleNode("/messageCenter/lastRequestTime");
            if (lastRequestTimeNode != null)
                DateTime.TryParse(lastRequestTimeNode.InnerText, out lastRequestTime);
            return lastRequestTime;
        }
        /// <summary>
        /// 获取消息推送时间间隔
        /// </summary>
        /// <returns></returns>
        private int GetPushInterval()
        {
            int pusherInterval = 5;
            XmlNode pushIntervalNode = xmlDocument.SelectSingleNode("/messageCenter/pushInterval");
            if (pushIntervalNode != null && !int.TryParse(pushIntervalNode.InnerText, out pusherInterval))
                pusherInterval = 5;
            if (pusherInterval < 1)
                pusherInterval = 1;
            // The setting is in minutes and the result is in milliseconds: 5 gives 300000.
            // Settings above 35791 exceed the int range in this product.
            return pusherInterval * 1000 * 60;
        }
        /// <summary>
        /// 设置上次请求时间
        /// </summary>
        /// <param name="lastRequestTime"></param>
        /// <returns></returns>
        public bool SetLastRequestTime(DateTime lastRequestTime)
        {
            bool result = false;
            try
            {
                System.Xml.XmlNode lastRequestTimeNode = xmlDocument.SelectSingleNode("/messageCenter/lastRequestTime");
                // Written with the current culture's format. GetLastRequestTime reads it back only
                // if the culture is unchanged, and fractions of a second are lost. A missing node
                // throws here, which ends in a false return.
                lastRequestTimeNode.InnerText = lastRequestTime.ToString();
                // Saves the whole in-memory document, including any other unsaved edits.
                messageCenterConfigInstance.SaveConfigFile();
                result = true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("异常", e);
                result = false;
            }
            return result;
        }
    }
}
