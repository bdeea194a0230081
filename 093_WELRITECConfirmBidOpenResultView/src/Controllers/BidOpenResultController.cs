using Comm.Library.Log;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.BidOpeningServiceV3;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.ConfirmBidOpenResult.Common;
using WELRITEC.ServiceProxy;

namespace WELRITEC.ConfirmBidOpenResult.Controllers
{
    /// <summary>
    /// 开标结果确认：取确认信息、申请与提交签章后的确认文件（202 的开标服务，以当前账号），
    /// 以及远程开标中的"无异议"确认。失败时原因写入 messageInfo.MessageDesc。
    /// </summary>
    public class BidOpenResultController
    {
        private static readonly object _obj = new object();
        private static BidOpenResultController instance = null;

        public static BidOpenResultController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new BidOpenResultController();
                    }
                }
                return instance;
            }
        }

        private BidOpenResultController()
        {
        }

        private static IBidOpeningService Service
        {
            get { return BidOpeningServiceFactory.GetBidOpeningService(); }
        }

        /// <summary>
        /// 确认截止时间与开标结果文件的下载地址
        /// </summary>
        public bool GetBidOpenResultInfo(string tenderNoNumber, string stageId, string stageType, string openStageType, string fileFrom,
            ref string confirmEndTime, ref string downUrl, ref string lInfo, ref MessageInfo messageInfo)
        {
            bool success = Service.GetBidOpenResultInfo(Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken,
                tenderNoNumber, stageId, stageType, openStageType, fileFrom, ref confirmEndTime, ref downUrl, ref lInfo);
            if (!success)
                messageInfo.MessageDesc = lInfo;
            return success;
        }

        /// <summary>
        /// 申请提交确认文件：返回文件的业务关联ID，失败为空
        /// </summary>
        public string ApplyBidOpenResult(string tenderNoNumber, string stageId, string openStageType, string stageType, ref string error, ref MessageInfo messageInfo)
        {
            string fileRelationId = "";
            if (!Service.ApplyBidOpenResult(Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken,
                tenderNoNumber, stageId, stageType, ref fileRelationId, ref error))
            {
                messageInfo.MessageDesc = error;
                return "";
            }
            return fileRelationId;
        }

        /// <summary>
        /// 提交已上传的确认文件
        /// </summary>
        public bool SubmitBidOpenResult(string tenderNoNumber, string stageId, string stageType, string fileRelationId, ref string error, ref MessageInfo messageInfo)
        {
            bool success = Service.SubmitBidOpenResult(Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken,
                tenderNoNumber, stageId, stageType, fileRelationId, ref error);
            if (!success)
                messageInfo.MessageDesc = error;
            return success;
        }

        /// <summary>
        /// 无异议确认：返回平台生成的确认文件的下载地址，失败为空
        /// </summary>
        public string SubmitNoObjectionResult(string tenderNoNumber, string stageId, string stageType, string fileFrom, string openStageType, ref MessageInfo messageInfo)
        {
            string info = "";
            string downUrl = "";
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetSubmitNoObjectionServiceUrl(), "submitNoObjection");
            string param = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageId={3}&stageType={4}&fileFrom={5}&openStageType={6}",
                Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, tenderNoNumber, stageId, stageType, fileFrom, openStageType);
            if (!ServiceProxyFactory.Create().GetResult(url, param, ref info, ref downUrl, ref messageInfo))
            {
                LogHelper.WriteLog("开标结果无异议确认失败：" + info);
                return "";
            }
            return downUrl;
        }
    }
}
