/*
 * Saves and reloads the logged-in user's Membership through currentLoginUserInfo.xml in the
 * configured work path. SaveLoginInfo writes the given object with JsonHelper.JsonResolveTool.
 * GetLoginInfo reads the same file back through that helper as a Membership, so both sides must
 * agree on that format. Both methods build the path the same way, and both log failures instead of
 * throwing. The single instance stores typeof(Membership) in its public type field.
 */
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.Membership;
using WELRITEC.BaseLibrary;
using System;
using System.IO;

namespace WELRITEC.MainV3.Controller
{
    public class LoginInfoController
    {




        #region Singleton
        //在第一次引用CSingleton类的任何成员时创建instance 喊懒汉 
        //instance属性是一个静态加锁只读属性
        private static readonly object _obj = new object();
       
        public static LoginInfoController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new LoginInfoController();
                    }
                }
                return instance;
            }
        }

        private static LoginInfoController instance = null;
        #endregion
       
        
        /// <summary>
        /// Assigned typeof(Membership) in the constructor; no method here reads it.
        /// </summary>
        public Type type = null;
        #region
        private LoginInfoController()
        {
             type = typeof(WELRITEC.Membership.Membership);
        }

        
        #endregion
       



        /// <summary>
        /// 获取用户登录信息
        /// </summary>
        /// <returns></returns>
        internal WELRITEC.Membership.Membership GetLoginInfo()
        {
            try
            {
               
                string workPath = SettingConfig.SystemConfigManager().GetWorkPath();
                // The @ prefixes are verbatim identifiers and change nothing; a work path of
                // D:\Work gives D:\Work\currentLoginUserInfo.xml.
                var currentLoginUserInfoPath = @workPath + @Path.DirectorySeparatorChar + "currentLoginUserInfo.xml";
                // A missing file returns null, the same result a failed read gives after logging.
                if (File.Exists(currentLoginUserInfoPath))
                {
                    var memberShip = JsonHelper.JsonResolveTool.DeserializeFromFile<WELRITEC.Membership.Membership>(currentLoginUserInfoPath);
                    return memberShip;
                }
            }
            catch (Exception ex) {
                LogHelper.WriteLog("获取登录信息失败", ex);
            }
            return null;
        }
        /// <summary>
        /// 保存用户登录信息，方便采购工具进入项目
        /// </summary>
        /// <param name="memberShip"></param>
        public void SaveLoginInfo(object memberShip)
        {
            // Any object is accepted, but GetLoginInfo can only read it back as a Membership.
            // Errors are logged and swallowed, so the caller cannot tell whether the file was
            // written.
            try
            {
                string workPath = SettingConfig.SystemConfigManager().GetWorkPath();
                var currentLoginUserInfoPath = @workPath + @Path.DirectorySeparatorChar + "currentLoginUserInfo.xml";
                JsonHelper.JsonResolveTool.SerializeToFile(memberShip, currentLoginUserInfoPath, true);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存登录信息供采购工具使用失败", ex);
            }
        }
    }
}
