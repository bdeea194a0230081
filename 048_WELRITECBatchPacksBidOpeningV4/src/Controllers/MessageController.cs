using System;
using Comm.Library.Log;
using Comm.Net.Base;
using Comm.Net.HttpWebRequestV2;
using WELRITEC.BaseLibrary;
using WELRITEC.BatchPacksBidOpeningV4.Common;
using WELRITEC.CommonMessage;
using WELRITEC.JsonHelper;

namespace WELRITEC.BatchPacksBidOpeningV4.Controllers
{
    /// <summary>
    /// The opening room's message box: sends the bidder's message to the room of the packs being
    /// opened, on the same notice service that getBidOpeningNoticeList reads. Declared by no part;
    /// written from FrmMain.btnSend_Click.
    /// </summary>
    public class MessageController
    {
        private static readonly MessageController instance = new MessageController();

        public static MessageController Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Sends content to each of the comma-separated stageIds; messageInfo holds the server's
        /// answer code and text.
        /// </summary>
        public bool SendBidOpeningMessage(string stageIds, string content, ref MessageInfo messageInfo)
        {
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidOpeningNoticeServiceUrl(), "sendBidOpeningMessage");
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&tenderNoNumber={3}&stageType={4}&stageIds={5}&openStageType={6}&noticeContents={7}",
                Consts.UserInfo.LoginAccount, Consts.UserInfo.AccessToken, Consts.TenderNo, Consts.TenderNoNumber, Consts.StageType, stageIds,
                Consts.BidOpeningStageType, Uri.EscapeDataString(content));
            string result, sMsg;
            if (!HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                LogHelper.WriteLog("发送开标消息失败：" + sMsg);
                return false;
            }
            JsonResultPack pack = JsonResultPack.GetInstance(result);
            messageInfo.ReturnCode = pack.Ret;
            messageInfo.MessageDesc = pack.Msg;
            return pack.RetIsOk();
        }
    }
}
