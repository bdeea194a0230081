using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using WELRITEC.BaseLibrary;
using Comm.Library.Log;

namespace WELRITEC.ApplyV2.Model
{
    /// <summary>
    /// 报名联系人（本地保存的历次报名联系人，最近一次在最前）
    /// </summary>
    public class ApplyUser
    {
        public string UserName { get; set; }
        public string UserPhoneNumber { get; set; }
        public string Telephone { get; set; }
        public string Email { get; set; }
        public string IDNumber { get; set; }
        public string Address { get; set; }
        public string ZipCode { get; set; }

        private static string GetFilePath()
        {
            string dataPath = ApplicationConsts.GetSystemConfig().GetWorkPath();
            if (!Directory.Exists(dataPath))
                Directory.CreateDirectory(dataPath);
            return Path.Combine(dataPath, "ApplyUser.xml");
        }

        /// <summary>
        /// 获取保存的报名联系人
        /// </summary>
        public static List<ApplyUser> GetApplyUserList()
        {
            string path = GetFilePath();
            if (!File.Exists(path))
                return new List<ApplyUser>();
            try
            {
                using (FileStream fs = File.OpenRead(path))
                    return (List<ApplyUser>)new XmlSerializer(typeof(List<ApplyUser>)).Deserialize(fs);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取报名联系人失败：" + ex.Message);
                return new List<ApplyUser>();
            }
        }

        /// <summary>
        /// 获取上一次报名的联系人
        /// </summary>
        public static ApplyUser GetLastApplyUser()
        {
            List<ApplyUser> list = GetApplyUserList();
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// 保存报名联系人（同名的替换，放在最前）
        /// </summary>
        public static void SaveApplyUser(ApplyUser user)
        {
            List<ApplyUser> list = GetApplyUserList();
            list.RemoveAll(u => u.UserName == user.UserName);
            list.Insert(0, user);
            using (FileStream fs = File.Create(GetFilePath()))
                new XmlSerializer(typeof(List<ApplyUser>)).Serialize(fs, list);
        }
    }
}
