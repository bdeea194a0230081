/*
 * Stores one login record (user ID, phone number, verification time) in an Authentication.xml file
 * under the application startup root, and decides from it whether verification has lapsed.
 * SaveUserInfosToXml calls CreateXMLDoc first when the file is missing, so its node lookups always
 * find an empty skeleton to fill. GetUserInfoList reads the record back, and returns an object
 * with all-null properties when the file is absent. IsOverTime builds on GetUserInfoList and the
 * shared server time, and DelUserInfoFile removes the file so later reads come back empty.
 */
using System;
using System.Xml;
using System.IO;
using WELRITEC.BaseLibrary;
using WELRITEC.GlobalTimer;

namespace WELRITEC.BiddingInfoV2
{
    public class Authentication
    {
        /// <summary>
        /// Computed once when the type is first used, so every method reads and writes the same
        /// file for the life of the process.
        /// </summary>
        static string xmlFilePath = Application.GetApplicationStartupRootPath() + @"\Authentication.xml";

        /// <summary>
        /// 读取用户登录信息
        /// </summary>
        /// <returns></returns>
        public static userInfo GetUserInfoList()
        {
            userInfo userInfo = new userInfo();
            // With no file, the caller gets a userInfo whose three properties are null rather than
            // an exception.
            if (File.Exists(xmlFilePath))
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(xmlFilePath);

                XmlNodeList xnl;
                xnl = xmldoc.SelectNodes("UserInformations/UserInfo");
                // Only the first UserInfo element is read; any later ones in the file are ignored.
                userInfo.UserID = xnl[0]["UserID"].InnerText;
                userInfo.PhoneNumber = xnl[0]["PhoneNumber"].InnerText;
                userInfo.VerificationTime= xnl[0]["VerificationTime"].InnerText;
            }
            return userInfo;
        }

        /// <summary>
        /// 保存用户登录信息
        /// </summary>
        /// <param name="userInfo"></param>
        public static void SaveUserInfosToXml(userInfo userInfo)
        {
            // Creating the skeleton first guarantees the three SelectSingleNode lookups below find
            // their elements, and the existing values are then overwritten in place.
            if (!File.Exists(xmlFilePath))
            {
                CreateXMLDoc(xmlFilePath);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(xmlFilePath);
            XmlNode userID = xmldoc.SelectSingleNode("UserInformations/UserInfo/UserID");
            userID.InnerText = userInfo.UserID;
            XmlNode phoneNumber = xmldoc.SelectSingleNode("UserInformations/UserInfo/PhoneNumber");
            phoneNumber.InnerText = userInfo.PhoneNumber;
            XmlNode verificationTime = xmldoc.SelectSingleNode("UserInformations/UserInfo/VerificationTime");
            verificationTime.InnerText = userInfo.VerificationTime;
            xmldoc.Save(xmlFilePath);
        }

        /// <summary>
        /// 创建用户配置文件
        /// </summary>
        /// <param name="xmlFilePath"></param>
        public static void CreateXMLDoc(string xmlFilePath)
        {
            // Overwrites whatever is at the given path with a fresh document whose three elements
            // are empty, so any previously saved record is lost.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.AppendChild(xmldoc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlElement rootEle = xmldoc.CreateElement("UserInformations");
            XmlElement userInfo = xmldoc.CreateElement("UserInfo");
            XmlElement userID = xmldoc.CreateElement("UserID");
            userID.InnerText = "";
            userInfo.AppendChild(userID);
            XmlElement phoneNumber = xmldoc.CreateElement("PhoneNumber");
            phoneNumber.InnerText = "";
            userInfo.AppendChild(phoneNumber);

            XmlElement verificationTime = xmldoc.CreateElement("VerificationTime");
            verificationTime.InnerText = "";
            userInfo.AppendChild(verificationTime);

            rootEle.AppendChild(userInfo);
            xmldoc.AppendChild(rootEle);
            xmldoc.Save(xmlFilePath);
        }

        /// <summary>
        /// 清除用户登录信息
        /// </summary>
        public static void DelUserInfoFile()
        {
            // Deletion errors are swallowed; if the file survives, the next GetUserInfoList still
            // returns the old record.
            if (File.Exists(xmlFilePath))
            {
                try
                {
                    File.Delete(xmlFilePath);
                }
                catch { }
            }
        }


        public static bool IsOverTime()
        {
            // A missing file or an empty or null time falls through to the else branch and counts
            // as over time.
            if (GetUserInfoList().VerificationTime != "" && GetUserInfoList().VerificationTime != null)
            {
                DateTime serviceTime = GlobalTimer.GlobalTimer._ServerTime;
                DateTime vTime = Convert.ToDateTime(GetUserInfoList().VerificationTime);
                // The span runs from server time to the stored time, and Convert.ToInt32 rounds to
                // the nearest whole day (halves to even): 7.4 days gives 7 and returns false,
                // while 7.6 days gives 8 and returns true.
                int day = Convert.ToInt32((vTime - serviceTime).TotalDays);
                if (day > 7)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
                return true;
            
        }
    }


    /// <summary>
    /// 用户登录信息类
    /// </summary>
    public class userInfo
    {
        /// <summary>
        /// Plain holder filled by GetUserInfoList and written by SaveUserInfosToXml; all three
        /// values are kept as raw strings, and the time is parsed only in IsOverTime.
        /// </summary>
        private string userID;

        public string UserID
        {
            get { return userID; }
            set { userID= value; }
        }
        private string phoneNumber;

        public string PhoneNumber
        {
             get { return phoneNumber; }
            set { phoneNumber = value; }
        }
        private string verificationTime;
        public string VerificationTime
        {
            get { return verificationTime; }
            set { verificationTime = value; }
        }
    }
}
