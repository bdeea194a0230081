/*
 * Names of the XML files the application keeps its lists in, together with their root element
 * names, held as constants, static fields or read-only properties.
 */
namespace WELRITEC.Res.xmlRes
{
    public class ProjectXmlInfo
    {

        /// <summary>
        /// Const values are copied into calling assemblies at compile time, whereas the plain
        /// static fields here, such as UserListXml, can be reassigned at run time.
        /// </summary>
        public const string RecentXmlRootName = "tenderProjectList";

        public static string UserListXml = "userLoginList.xml";
        public static string UserListXmlRootName => "loginUserList";//节点名称
 
 
        public const string UserCreateXml = "UserCreate.xml";
        public static string UserCreateXmlRootName => "userCreateList";//节点名称

        public static string TenderMethodsXml => "tenderMethods.xml";
        public static string TenderMethodsXmlRootName => "projectDetailInfoNaviList";//节点名称

        public static string MainNaviXml => "MainFormNavi.xml";
        public static string MainNaviXmlRootName => "mainNaviList";//节点名称  

        public static string NonTenderMainNaviXml => "NonTenderMainFormNavi.xml";
        //不展示导航
        public static string NoShowNaviXmlRootName => "mainNaviList";//节点名称

        public static string NoShowMainNaviXml => "NoneShowNavi.xml";  

        public static string adXml = "formShowAD.xml";

        public static string RecentXml = "MyProject.xml";
        public static string NonTenderRecentXml = "MyNonTenderProject.xml";
    }
}
