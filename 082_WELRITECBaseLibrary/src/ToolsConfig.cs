/*
 * Keeps one XML document, read from the tools configuration file, and shares it with callers.
 * ToolsConfigManager builds the single instance on first call and loads the file; a failed load is
 * only logged, and the instance is still returned.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using WELRITEC.BaseLibrary;
using Comm.Library;


namespace WELRITEC.BaseLibrary
{
    public class ToolsConfig
    {
        private static ToolsConfig toolConfigInstance;
        private XmlDocument xmlDocument = null;

        private ToolsConfig()
        {
            xmlDocument = new XmlDocument();
            // With no resolver, external resources such as DTDs or entities named in the file are
            // not fetched while loading.
            xmlDocument.XmlResolver = null;
            XmlDeclaration xmldecl;
            xmldecl = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", "yes");
            xmlDocument.AppendChild(xmldecl);
        }

        public static ToolsConfig ToolsConfigManager()
        {
            // Only the first call loads the file, so later edits to it are not picked up.
            if (toolConfigInstance == null)
            {
                toolConfigInstance = new ToolsConfig();
                try
                {
                    //加载工具配置文件
                    toolConfigInstance.LoadConfigFile();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                }
            }
            return toolConfigInstance;
        }

        /// <summary>
        /// Returns the shared document itself, so a change made by one caller is seen by every
        /// other.
        /// </summary>
        public XmlDocument GetToolsDoc()
        {
            return this.xmlDocument;
        }


        private void LoadConfigFile()
        {
            this.xmlDocument.Load(Application.GetToolsConfigFile());
        }

    }
}
