/*
 * A singleton holds one service proxy and fetches the winning-bid bulletin list for a tender
 * section. It also maps a bulletin attachment to its local file. The list call needs a logged-in
 * member from Consts. The file lookup returns a path only when the file is already on disk under
 * the bulletin's folder.
 */
using System.Collections.Generic;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using System;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using Comm.Library.Log;
using System.IO;
using WELRITEC.WinBidResultPublic.Common;
using WELRITEC.WinBidResultService.Model;
using WELRITEC.ServiceProxy;

namespace WELRITEC.WinBidResultPublic.Controller
{
    /// <summary>
    /// 中标结果公示中间功能层
    /// </summary>
    internal class WinBidResultPublicController
    {
        #region 

        private static readonly Object _obj = new Object();
        private static WinBidResultPublicController instance = null;
        /// <summary>
        /// 获取“中标结果公示”单例对象
        /// </summary>
        /// <returns>“中标结果公示”单例对象</returns>
        public static WinBidResultPublicController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        // The check is repeated under the lock so that only one instance is created.
                        if (instance == null)
                        {
                            instance = new WinBidResultPublicController();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion

        /// <summary>
        /// Set once in the private constructor, so every caller that goes through Instance shares
        /// this proxy.
        /// </summary>
        private readonly ICommonServiceNormal commonService = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        private WinBidResultPublicController()
        {
            commonService = ServiceProxyFactory.Create();
        }

        /// <summary>
        /// 获取中标候选人公示
        /// </summary>
        /// <param name="tenderNoNumber">标段编号</param>
        /// <param name="messageInfo">提示信息</param>
        /// <returns>中标候选人公示</returns>
        internal List<BulletinInfo> GetBulletinList(string tenderNoNumber, ref MessageInfo messageInfo)
        {
            // With no member, the method returns null without calling the service. That is the
            // same result as a failed call, so the return value alone cannot tell the two apart.
            if (Consts.MeberShip != null)
            {
                string errMsg = string.Empty;
                // Joins the configured service base URL with the getWinResultList method path.
                string strServiceAddress = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetWinBidResultServiceUrl(), "getWinResultList");
                // Each value starts with '&', for example tenderNoNumber "T01" gives
                // "&userName=...&accessToken=...&tenderNoNumber=T01". The parameters are added
                // as-is to the proxy call.
                string strParameters = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, tenderNoNumber);
                List<BulletinInfo> retList = commonService.GetResultNoPage<List<BulletinInfo>>(strServiceAddress, strParameters, ref errMsg, ref messageInfo);
                if (retList != null)
                {
                    return retList;
                }
                else
                {
                    // A null result is logged with the error text the proxy put in errMsg. The
                    // method then falls through to return null, and messageInfo keeps whatever the
                    // proxy set.
                    LogHelper.WriteLog("获取中标候选人公示列表失败:" + errMsg);
                }                
            }
            return null;
        }
        /// <summary>
        /// 获取中标候选人公示文件的路径
        /// </summary>
        /// <param name="filePath">中标候选人公示文件名</param>
        /// <param name="bulletinId">中标候选人Id</param>
        /// <param name="downloadUrl">下载路径</param>
        /// <returns>文件的路径</returns>
        internal string GetBulletinFileById(string filePath, string bulletinId, string downloadUrl)
        {
            // The bulletin id becomes a subfolder of the attachment root. For example, id "B7"
            // gives root + "B7\\".
            string rootPath = ApplicationConsts.GetBiddingAttachmentFile() + bulletinId + "\\";
            //检查此文件相应的目录是否存在
            if (!Directory.Exists(rootPath))
            {
                // Runs before the file check, so the folder exists after the call even when no
                // file is found.
                Directory.CreateDirectory(rootPath);
            }
            //文件保存的路径
            var path = Path.Combine(rootPath, filePath);
            //当文件存在时，不需要下载，直接返回文件的路径
            if (System.IO.File.Exists(path))
            {
                return path;
            }
            // An empty string, not null, means the file is not stored locally.
            return "";
        }
    }
}
