using System.Collections.Generic;
using System.IO;
using CA.Interface.Model;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.User;
using xmlRes = WELRITEC.Res.xmlRes;

namespace WELRITEC.Membership.Controller
{
    /// <summary>
    /// 招标管家登录窗口（FrmLoginToGALVOBEX）的公共操作：切换登录平台、比较证书列表、删除登录过的账户
    /// </summary>
    public class FrmMainControl
    {
        private static FrmMainControl _instance = null;

        public static FrmMainControl Manager
        {
            get
            {
                if (_instance == null)
                    _instance = new FrmMainControl();
                return _instance;
            }
        }

        /// <summary>
        /// 切换登录平台：选中服务、保存其地址与平台类型并重新读取设置，返回切换后的平台名称
        /// </summary>
        public string ChangedPlatform(string serverName)
        {
            ServicesConfig.ServicesConfigManager().SetServiceByName(serverName);
            SettingConfig.SystemConfigManager().SaveServiceAddress(ServicesConfig.ServicesConfigManager().GetSelectedServiceUrl());
            SettingConfig.ReCreateSystemConfigManager();
            string platformType = ServicesConfig.ServicesConfigManager().GetSelectedPlatformType();
            if (!string.IsNullOrEmpty(platformType))
            {
                SettingConfig.SystemConfigManager().SetPlatformType(platformType);
                SettingConfig.ReCreateSystemConfigManager();
            }
            return serverName;
        }

        /// <summary>
        /// 两个证书列表是否相同（个数相同，且前者每张证书都在后者中）；任一为空即不同
        /// </summary>
        public bool IsSave(List<CertInfo> list1, List<CertInfo> list2)
        {
            if (list1 == null || list2 == null || list1.Count != list2.Count)
                return false;
            return list1.TrueForAll(c1 => list2.Exists(c2 => c2.CertID == c1.CertID));
        }

        /// <summary>
        /// 从登录过的账户列表中删除账户；列表文件不存在时失败
        /// </summary>
        public bool DeleteUserInformation(string name)
        {
            string fileName = SettingConfig.SystemConfigManager().GetWorkPath() + Path.DirectorySeparatorChar + xmlRes.ProjectXmlInfo.UserListXml;
            if (!File.Exists(fileName))
                return false;
            List<UserInfo> userList = Membership.MembershipProvider.GetHistoryLoginUserList();
            userList.RemoveAll(u => u.LoginAccount == name);
            XmlSerializerHelper.SerializerToFile(userList, xmlRes.ProjectXmlInfo.UserListXmlRootName, fileName);
            return true;
        }
    }
}
