/*
 * Keeps the WeChat login state for the whole process in static members: the signed-in user, its
 * OAuth token and the QR download results. WXlogin.LoginBpc opens the QR dialog modally and then
 * returns whatever user the static property holds. ISWXLogin counts the session as logged in only
 * when that user has a non-empty unionid. ClearAccount and ClearQRResult undo that state, and the
 * remaining classes are plain shapes for tokens, service responses and fixed URL fragments.
 */
using System;
using TalreRex.Forms;
using Pridevio.Utils;
using TalreRex.BLL;
using Pridevio.Entities;

namespace TalreRex.Utils.WxUtil
{
    internal class OAuth
    {
        private static OAuth_User uer;
        private static OAuth_Token oth;

        internal const string Appid = "YOUR_WECHAT_APPID";
        internal const string Redid = "YOUR_WECHAT_SECRET";

        /// <summary>
        /// 用户信息
        /// </summary>
        public static OAuth_User L_AuthUser 
        {
            get
            {
                return uer;
            }
            set
            {
                uer = value;
            } 
        }

        public static OAuth_Token L_AuthToken 
        {
            get
            {
                return oth;
            }
            set
            {
                oth = value;
            }
        }

        /// <summary>
        /// Blanks the fields before dropping the references, so any other code still holding the
        /// same user or token object sees empty values too.
        /// </summary>
        public static void ClearAccount()
        {
            if (L_AuthUser != null)
            {
                L_AuthUser.headimgurl = string.Empty;
                L_AuthUser.nickname = string.Empty;
                L_AuthUser.unionid = string.Empty;
                L_AuthUser = null;
            }
            if (L_AuthToken != null)
            {
                L_AuthToken.access_token = string.Empty;
                L_AuthToken.openid = string.Empty;
                L_AuthToken = null;
            }
        }
    }

    internal class WXlogin
    {
        internal static OAuth_User LoginBpc(Login_APP app)
        {
            // ShowDialog blocks until the form closes, so the returned user is whatever was set
            // during the dialog, or null if nothing was.
            QR_Brow frm = new QR_Brow(app);
            frm.ShowDialog();
            return OAuth.L_AuthUser;
        }

        internal static bool ISWXLogin()
        {
            // Requires a user whose unionid is neither null nor empty; a user with an empty
            // unionid counts as logged out.
            OAuth_User ur = OAuth.L_AuthUser;
            if (ur != null && ur.unionid != null && ur.unionid != string.Empty)
            {
                return true;
            }
            return false;
        }
    }

    internal class UrlEntity
    {
        internal const string Url_Login_WX = "/wx/";
        internal const string Url_Api_WX = "uploadPic";
        internal const string Url_Login_Client = "/client/";
        internal const string Url_Api_Client = "login";
        /// <summary>
        /// Ends with ?, so callers can append the query string directly.
        /// </summary>
        internal const string wechatAppUrl = "pages/pdfview2/index?";
    }

    public class WXAppToken
    {
        //微信小程序token
        public string access_token
        {
            get;
            set;
        }

        //微信小程序token有效期
        public string expires_in
        {
            get;
            set;
        }
    }

    public static class QRResult
    {
        //文件下载用的内容
        public static DWLResult dwlr
        {
            get;
            set;
        }
        //个人标识
        public static String userGuid
        {
            get;
            set;
        }
        //微信+优泰系统登录时返回的唯一的识别码
        public static String accessToken
        {
            get;
            set;
        }

        /// <summary>
        /// The strings go back to empty rather than null, while dwlr becomes null.
        /// </summary>
        public static void ClearQRResult()
        {
            dwlr = null;
            userGuid = string.Empty;
            accessToken = string.Empty;
        }
    }

    public class DWLResult
    {
        ///文件本体内容
        public string userfile
        {
            get;
            set;
        }
        /// 文件名称扩展名
        public string fileName
        {
            get;
            set;
        }
        /// 返回代
        public string code
        {
            get;
            set;
        }
        /// 预览图内容
        public string filePrac
        {
            get;
            set;
        }
        //文件名带扩展名
        public string deName
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 下载返回数据,用来做解析
    /// </summary>
    public class BBCResult
    {
        public string code
        {
            get;
            set;
        }
        public string msg
        {
            get;
            set;
        }
        /// <summary>
        /// Typed as object so the payload shape can vary by response; callers must convert it
        /// themselves.
        /// </summary>
        public Object data
        {
            get;
            set;
        }
    }

    public class BBCData
    {
        public string userGuid
        {
            get;
            set;
        }
    }
}
