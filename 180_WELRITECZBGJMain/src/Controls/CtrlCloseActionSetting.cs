/*
 * Options page for the auto-login switch and the action taken when the main window closes.
 * LoadSettings reads the flag from the shared membership account and the close action from system
 * configuration, then sets the checkbox and one radio button. SaveSettings writes both back and
 * also saves a history login entry for accounts that are not anonymous or guest. Loading runs in
 * the constructor and again through LoadOptionOper and ResetOptionOper, so any unsaved change on
 * the page is discarded.
 */
using System;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.AppFrame;

namespace WELRITEC.ZBGJMain.Controls
{
    public partial class CtrlCloseActionSetting : UserControl, ISmartPluginOptOperater
    {
        /// <summary>
        /// Starts as None (0), and a stored value that is not a defined name leaves it unchanged,
        /// so an unreadable setting selects the remind option on first load.
        /// </summary>
        CloseAction closeAction;

        public CtrlCloseActionSetting()
        {
            InitializeComponent();
            this.Text = "常规设置";
            LoadSettings();
        }

        private void LoadSettings()
        {
            // Guest accounts see the checkbox but cannot change it.
            chkAutoLogin.Enabled = !WELRITEC.ZBGJMain.Common.Consts.MembershipApp.MembershipAccountInfo.IsGuest;
            // Only the string "true", in any case, counts as on; null or any other text leaves the
            // box unchecked.
            if (WELRITEC.ZBGJMain.Common.Consts.MembershipApp.MembershipAccountInfo.IsAutoLogin != null && WELRITEC.ZBGJMain.Common.Consts.MembershipApp.MembershipAccountInfo.IsAutoLogin.Equals("true", StringComparison.CurrentCultureIgnoreCase))
            {
                chkAutoLogin.Checked = true;
            }
            else
            {
                chkAutoLogin.Checked = false;
            }
            string setting = SettingConfig.SystemConfigManager().GetAppSettingsCloseAction();
            // IsDefined with a string compares member names case-sensitively, so only exact names
            // such as "Minimize" get as far as Parse; a null setting makes IsDefined throw.
            if (Enum.IsDefined(typeof(CloseAction), setting))
            {
                this.closeAction = (CloseAction)Enum.Parse(typeof(CloseAction), setting, true);
            }
            switch (closeAction)
            {
                case CloseAction.None:
                    rbtRemind.Checked = true;
                    break;
                case CloseAction.Minimize:
                    rbtMin.Checked = true;
                    break;
                case CloseAction.Exit:
                    rbtExit.Checked = true;
                    break;
                default:
                    break;
            }
        }

        private void SaveSettings()
        {
            // Stored as the strings "true" or "false", which is what LoadSettings compares
            // against.
            if (chkAutoLogin.Checked)
            {
                WELRITEC.ZBGJMain.Common.Consts.MembershipApp.MembershipAccountInfo.IsAutoLogin = "true";
            }
            else
            {
                WELRITEC.ZBGJMain.Common.Consts.MembershipApp.MembershipAccountInfo.IsAutoLogin = "false";
            }
            // The StartsWith check is case-sensitive, so an account such as "Guest1" passes the
            // check and gets a history entry.
            if (WELRITEC.ZBGJMain.Common.Consts.MembershipApp.MembershipAccountInfo.LoginAccount != "Anonymous" && !WELRITEC.ZBGJMain.Common.Consts.MembershipApp.MembershipAccountInfo.LoginAccount.StartsWith("guest"))
            {
                // When the box is unchecked the remember flag is false, whatever
                // IsRememberPassword holds.
                bool isloginremember = false;

                if (chkAutoLogin.Checked)
                    isloginremember = true;

                // When checked, the remember flag stays true whatever IsRememberPassword holds;
                // a null or non-bool value there does not clear it.
                if (chkAutoLogin.Checked)
                {
                    bool storedRemember;
                    bool.TryParse(WELRITEC.ZBGJMain.Common.Consts.MembershipApp.MembershipAccountInfo.IsRememberPassword, out storedRemember);
                    isloginremember = isloginremember || storedRemember;
                }

                WELRITEC.Membership.Membership.MembershipProvider.SaveHistoryLoginUser(WELRITEC.ZBGJMain.Common.Consts.MembershipApp.MembershipAccountInfo, isloginremember, chkAutoLogin.Checked);
            }
            // The radio buttons share one panel, so at most one is checked; if none is, the stored
            // close action is left as it was.
            if (rbtRemind.Checked)
            {
                WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().SetAppSettingsCloseAction(CloseAction.None.ToString());
            }
            else if (rbtMin.Checked)
            {
                WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().SetAppSettingsCloseAction(CloseAction.Minimize.ToString());
            }
            else if (rbtExit.Checked)
            {
                WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().SetAppSettingsCloseAction(CloseAction.Exit.ToString());
            }
        }

        #region ISmartPluginOptOperater 成员

        public void LoadOptionOper()
        {
            LoadSettings();
        }

        public void SaveOptionOper()
        {
            SaveSettings();
        }

        /// <summary>
        /// 撤销本页设置
        /// </summary>
        public void ResetOptionOper()
        {
            LoadSettings();
        }

        /// <summary>
        /// cancel时的操作
        /// </summary>
        public void CancleOption()
        {
        }

        #endregion
    }
}

namespace WELRITEC.ZBGJMain
{
    /// <summary>
    /// SaveSettings stores these member names through ToString and LoadSettings matches them by
    /// name, so renaming a member makes settings saved earlier fall back to None.
    /// </summary>
    public enum CloseAction
    {
        None = 0,
        Minimize = 1,
        Exit = 2
    }
}
