/*
 * Singleton that asks the host application, through a broadcast run message, to launch a tool for
 * one pack once that pack's decryption status is "01". Any other status shows a modal notice and
 * sends nothing. The launch parameters combine the current user's login account, access token and
 * password from Consts with the pack path and the bid opening stage type.
 */
using WELRITEC.AppFrame;
using WELRITEC.BatchPacksBidOpeningV3.Common;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.BatchPacksBidOpeningV3.Controllers
{
    /// <summary>
    /// 完成阶段的连接/按钮状态操作和数据处理类
    /// </summary>
    public class FinishController
    {
        private static FinishController _instance;

        FinishController()
        {
        }

        public static FinishController Instance()
        {
            if (_instance == null)
                _instance = new FinishController();
            return _instance;
        }

        public void DoConfirmAction(
            PackBidOpeningStatusController _packStatusController)
        {
            // Checked first so that no broadcast is sent for a pack whose status is not "01".
            if (_packStatusController.StatusInfo.DecryptionStatus != "01")
            {
                FrmMessage.ShowModal("该" + Consts.PackNameCall + "还未解密！");
                return;
            }

            string run_params = "gxtbm://userName=" + Consts.UserInfo.LoginAccount
                                  + "&accessToken=" + Consts.UserInfo.AccessToken
                                  + "&projectPath=" + _packStatusController.PackPath
                                  + "&password=" + Consts.UserInfo.LoginAccountPassword
                                  + "&bidOpeningStageType=" + Consts.BidOpeningStageType;

            // Action is "run" and Extras carries the parameter string built above; SendBroadcast
            // hands the message to the host.
            BroadcastMsg msg = new BroadcastMsg();
            msg.Action = "run";
            msg.SenderName = "welritec_xmgl";
            msg.Data = "welritec_kbtool|开标工具";
            msg.Extras = run_params;

            Consts.HostApp.SendBroadcast(msg);
        }
    }
}
