/*
 * Starts decryption through a phone app that scans a code. The user's identity is confirmed first.
 * When the membership provider has no login account, it is filled from Consts.UserInfo and the
 * stored authentication details. A code-scanning form is then shown modally behind a mask. The
 * method returns true only when that form closes with OK, after telling the user to continue in
 * the app.
 */
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.BatchPacksBidOpeningV3.Common;
using WELRITEC.BatchPacksBidOpeningV3.View;
using WELRITEC.FrmMessageBox;
using WELRITEC.Membership;
using WELRITEC.Membership.AuthenticationMethod;
using WELRITEC.BaseModel.User;
using WELRITEC.BaseLibrary;

namespace WELRITEC.BatchPacksBidOpeningV3.Controllers
{
    public class SweepCodeDecryptController
    {

        /// <summary>
        /// 开始扫码解密
        /// </summary>
        /// <param name="stageType">01|03|04</param>
        /// <param name="stageIdsAndBidTypes">  stageIdsAndBidTypes:01@01,03@01,04@01分割符使用英文下的逗号分割</param>
        /// <param name="tenderNo">招标编号</param>
        /// <param name="tenderNoNumber">招标编号届次</param>
        /// <param name="openStageType">开标阶段:02资格审查开标、03资格审查公示开标、01开标、11经济标开标</param>
        public static bool StartSweepCodeDecrypt(Control ctrl,
            string openStageType,string tenderNo, string tenderNoNumber,
            string stageType,
            string stageIdsAndBidTypes)
        {
            // Returns false before any form is shown when identity is not confirmed.
            if (!Authentication(ctrl))
            {
                LogHelper.WriteLog("验证身份失败");
                return false;
            }

            // 添加操纵手机的控件
            if (WELRITEC.Membership.Membership.MembershipProvider.LoginAccount == null)
            {
                // Consts.UserInfo becomes the login account. The transaction codes and user type
                // from the stored authentication are copied onto it only when that information
                // exists.
                WELRITEC.Membership.Membership.MembershipProvider.LoginAccount = Consts.UserInfo;
                WELRITEC.Membership.Membership._userInfo = WELRITEC.Membership.Membership.MembershipProvider.LoginAccount;
                global::WELRITEC.BaseModel.User.AuthenticationInfo authenticationInfo = WELRITEC.Membership.AuthenticationHelper.GetAuthenticationInfoInfo();
                if (authenticationInfo != null)
                {
                    WELRITEC.Membership.Membership.MembershipProvider.LoginAccount.UnifiedTransactionCode = authenticationInfo.UnifiedTransactionCode;
                    WELRITEC.Membership.Membership.MembershipProvider.LoginAccount.PersonalTransactionCode = authenticationInfo.PersonalTransactionCode;
                    WELRITEC.Membership.Membership.MembershipProvider.LoginAccount.LoginUserType = authenticationInfo.UserType;
                }
            }
            FrmZZAppSweepCode frmZZSweepCode = new FrmZZAppSweepCode(stageType, stageIdsAndBidTypes, tenderNo, tenderNoNumber, openStageType);
            FrmMask mask = new FrmMask(frmZZSweepCode);
            mask.ShowDialog();
            // The result is read from the scan form itself, not from the mask, after the mask
            // closes. Both are disposed before the result is acted on.
            DialogResult sweepResult = frmZZSweepCode.DialogResult;
            mask.Dispose();
            frmZZSweepCode.Dispose();
            if (sweepResult == DialogResult.OK)
            {
                FrmMessage.ShowModal("请在手机App端选择证书，录入Pin码。");
                return true;
            }
            else return false;
        }

        /// <summary>
        /// 验证身份
        /// </summary>
        private static bool Authentication(Control ctrl)
        {
            bool isSuccess = false;
            AuthenticationInfo authenticationInfo = AuthenticationHelper.GetAuthenticationInfoInfo();
            // An existing authenticated record is reused without prompting. A dialog is shown only
            // when there is none or it is not authenticated.
            if (authenticationInfo == null || !authenticationInfo.IsAuthenticated)//未验证身份则需要验证
            {
                UserInfo userInfo = Consts.UserInfo;
                //进行身份验证
                FrmSelectAuthenticationMethodV3 formAuthentication = new FrmSelectAuthenticationMethodV3(true, true,
                    userInfo, "开标需要验证您的身份");
                DialogResult result = formAuthentication.ShowDialog(ctrl);
                formAuthentication.Dispose();
                if (result == DialogResult.OK)
                {
                    //验证成功 
                    Consts.UserInfo.AccessToken = WELRITEC.Membership.Membership.MembershipProvider.LoginAccount.AccessToken;
                    ApplicationConsts.SendMessage("", WELRITEC.Membership.Membership.MembershipProvider.LoginAccount.AccessToken, "", "notice_AuthenticationSuccess");
                    isSuccess = true;

                }
                else if (result == DialogResult.No)
                {
                    isSuccess = false;
                }
                else
                {
                    isSuccess = false;
                    LogHelper.WriteLog("验证身份失败");
                    FrmMessage.ShowModal("验证身份失败！");
                }
            }
            else
            {
                isSuccess = true;
            }
            return isSuccess;
        }
    }
}
