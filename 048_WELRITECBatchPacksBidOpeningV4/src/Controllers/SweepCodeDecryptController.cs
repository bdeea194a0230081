/*
 * Runs the scan-code decryption step. It checks the user's identity unless the
 * who-scans-who-encrypts setting is on, makes sure the membership login account is set from
 * Consts.UserInfo, then shows FrmZZAppSweepCode modally behind an FrmMask. It returns true only
 * when that form closes with OK.
 */
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.Membership;
using WELRITEC.Membership.AuthenticationMethod;
using WELRITEC.BaseLibrary;
using WELRITEC.FrmMessageBox;
using WELRITEC.BaseModel.User;
using WELRITEC.BatchPacksBidOpeningV4.Common;
using WELRITEC.BatchPacksBidOpeningV4.View;

namespace WELRITEC.BatchPacksBidOpeningV4.Controllers
{
    public class SweepCodeDecryptController
    {
        public static bool StartSweepCodeDecrypt(Control ctrl, string openStageType, string tenderNo, string tenderNoNumber, string stageType, string stageIdsAndBidTypes, string encOrgCode, string currentUserType, string idNumberMd5 = "", string LoginUserType = "", string IdCardMD5 = "")
        {
            // With isWhoScanWhoEnc on, the identity check is skipped entirely. isEZETEnc is only
            // passed on to the scan form.
            bool isWhoScanWhoEnc = SettingConfig.SystemConfigManager().GetIsWhoScanWhoEnc();
            bool isEZETEnc = SettingConfig.SystemConfigManager().GetIsEZETEnc();
            if (!isWhoScanWhoEnc && !Authentication(ctrl))
            {
                LogHelper.WriteLog("验证身份失败");
                return false;
            }

            // Runs only when membership has no login account yet. It assigns the Consts.UserInfo
            // object and copies transaction codes and user type from the current authentication
            // info when there is one.
            if (WELRITEC.Membership.Membership.MembershipProvider.LoginAccount == null)
            {
                WELRITEC.Membership.Membership.MembershipProvider.LoginAccount = Consts.UserInfo;
                WELRITEC.Membership.Membership._userInfo = WELRITEC.Membership.Membership.MembershipProvider.LoginAccount;
                var auth = AuthenticationHelper.GetAuthenticationInfoInfo();
                if (auth != null)
                {
                    WELRITEC.Membership.Membership.MembershipProvider.LoginAccount.UnifiedTransactionCode = auth.UnifiedTransactionCode;
                    WELRITEC.Membership.Membership.MembershipProvider.LoginAccount.PersonalTransactionCode = auth.PersonalTransactionCode;
                    WELRITEC.Membership.Membership.MembershipProvider.LoginAccount.LoginUserType = auth.UserType;//区分登录用户类型
                }
            }

            FrmZZAppSweepCode frm = new FrmZZAppSweepCode(stageType, stageIdsAndBidTypes, tenderNo, tenderNoNumber, openStageType, isWhoScanWhoEnc, isEZETEnc, encOrgCode,currentUserType, idNumberMd5, LoginUserType, IdCardMD5);
            FrmMask mask = new FrmMask(frm);
            mask.ShowDialog();
            // The result is read before both forms are disposed. Any result other than OK,
            // including a plain close, counts as failure.
            DialogResult sweepResult = frm.DialogResult;
            mask.Dispose();
            frm.Dispose();

            if (sweepResult != DialogResult.OK)
            {
                return false;
            }

            return true;
        }

        private static bool Authentication(Control ctrl)
        {
            bool result = false;
            // An authenticated session returns true at once, with no dialog.
            AuthenticationInfo authInfo = AuthenticationHelper.GetAuthenticationInfoInfo();
            if ((authInfo == null)
                || (!authInfo.IsAuthenticated))
            {
                UserInfo userInfo = Consts.UserInfo;
                FrmSelectAuthenticationMethodV3 frm = new FrmSelectAuthenticationMethodV3(false, true, userInfo, "开标需要验证您的身份");
                var dr = frm.ShowDialog(ctrl);
                frm.Dispose();
                if (dr == DialogResult.OK)
                {
                    // On success the new access token is copied into Consts.UserInfo and broadcast
                    // as notice_AuthenticationSuccess.
                    WELRITEC.BatchPacksBidOpeningV4.Common.Consts.UserInfo.AccessToken = WELRITEC.Membership.Membership.MembershipProvider.LoginAccount.AccessToken;
                    ApplicationConsts.SendMessage("", WELRITEC.Membership.Membership.MembershipProvider.LoginAccount.AccessToken, "", "notice_AuthenticationSuccess");
                    result = true;
                }
                else
                {
                    result = false;
                    // A No result fails silently. Any other non-OK result is logged and the user
                    // is shown a failure message.
                    if (dr != DialogResult.No)
                    {
                        LogHelper.WriteLog("验证身份失败");
                        FrmMessage.ShowModal("验证身份失败！");
                    }
                }
            }
            else
            {
                result = true;
            }

            return result;
        }
    }
}
