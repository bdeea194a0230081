/*
 * Carries the account data returned by a successful video conference registration.
 * UserRegistration parses the server's Message value into this type, with each JsonProperty name
 * matching a JSON key and each property a plain string.
 */
using Newtonsoft.Json;

namespace WELRITEC.VideoConference.Model
{
    public class MessageRegistration
    {
        private string username;
        // 用户名
        [JsonProperty("username")]
        public string Username
        {
            get { return username; }
            set { username = value; }
        }
        private string userNumber;
        // 用户编号
        [JsonProperty("userNumber")]
        public string UserNumber
        {
            get { return userNumber; }
            set { userNumber = value; }
        }

        private string userPassPwd;
        //登陆密码
        [JsonProperty("userPassPwd")]
        public string UserPassPwd
        {
            get { return userPassPwd; }
            set { userPassPwd = value; }
        }

    }
}
