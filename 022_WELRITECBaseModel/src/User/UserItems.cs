/*
 * Pairs a UserInfo with an OrgInfo in one serializable object, exposing each through a plain
 * get/set property over a private field.
 */
using System;

namespace WELRITEC.BaseModel.User
{
    /// <summary>
    /// 用户和别的东西列表
    /// </summary>
    [Serializable]
    public class UserItems
    {
        /// <summary>
        /// Both fields stay null until assigned, and the setters store any value, null included,
        /// without checks.
        /// </summary>
        UserInfo _userInfo;
        OrgInfo _orgInfo;
        
        /// <summary>
        /// 用户信息
        /// </summary>
        public UserInfo UserInfo
        {
            get { return _userInfo; }
            set { _userInfo = value; }
        }

        /// <summary>
        ///  机构信息
        /// </summary>
        public OrgInfo OrgInfo
        {
            get { return _orgInfo; }
            set { _orgInfo = value; }
        }
    }
}
