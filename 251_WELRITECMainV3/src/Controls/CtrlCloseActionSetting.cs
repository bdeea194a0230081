/*
 * Settings page for three options: whether the platform-selection page shows at startup, whether
 * the current account logs in automatically, and what closing the main program does. LoadSettings
 * fills the controls from SettingConfig and the membership account, and it runs on construction,
 * load and reset. SaveSettings writes auto-login and the close action back when the host calls
 * SaveOptionOper. The platform checkbox does not wait for save, which is why
 * showSelectPlatformLoaded and CancleOption exist.
 */
namespace WELRITEC.MainV3.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using WELRITEC.AppFrame;
    using WELRITEC.BaseLibrary;
    using WELRITEC.MainV3.Common;
    using WELRITEC.Membership;

    public class CtrlCloseActionSetting : UserControl, ISmartPluginOptOperater
    {
        /// <summary>
        /// Keeps its previous value when the configured name is not a defined CloseAction, so a bad
        /// setting leaves the last parsed action in place.
        /// </summary>
        private CloseAction closeAction;
        /// <summary>
        /// Snapshot of the platform setting as last loaded or saved, compared with the checkbox in
        /// CancleOption.
        /// </summary>
        private bool showSelectPlatformLoaded;
        private CheckBox cbAutoLogin;
        private CheckBox cbShowSelectPlatform;
        private IContainer components = null;
        private Label lblCloseModel;
        private Panel panel2;
        private Panel panelSelectP;
        private Panel pnlHostUrl;
        private Panel pnlTop;
        private RadioButton rbtExit;
        private RadioButton rbtMin;
        private RadioButton rbtRemind;

        public CtrlCloseActionSetting()
        {
            this.InitializeComponent();
            this.InitializeUIResContext();
            // Runs after InitializeComponent because it sets controls; checking the platform box
            // here fires the handler wired there.
            this.LoadSettings();
        }

        private void InitializeUIResContext()
        {
            string str = "常规设置";
            WELRITEC.MainV3.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmOptions_NormalTitle", ref str);
            this.Text = str;
            WELRITEC.MainV3.Common.Consts.GetLangHelperInstance().GetControls("FrmOptions", this.pnlTop);
        }

        /// <summary>
        /// Written straight to config on every toggle; CancleOption writes back the value last loaded
        /// or saved. Checking the box in LoadSettings also fires this and writes "true" again.
        /// </summary>
        private void cbShowSelectPlatform_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbShowSelectPlatform.Checked)
            {
                SettingConfig.SystemConfigManager().SetAppSettingsShowSelectPlatformAction("true");
            }
            else
            {
                SettingConfig.SystemConfigManager().SetAppSettingsShowSelectPlatformAction("false");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlHostUrl = new Panel();
            this.pnlTop = new Panel();
            this.cbShowSelectPlatform = new CheckBox();
            this.cbAutoLogin = new CheckBox();
            this.lblCloseModel = new Label();
            this.rbtExit = new RadioButton();
            this.rbtRemind = new RadioButton();
            this.rbtMin = new RadioButton();
            this.panelSelectP = new Panel();
            this.panel2 = new Panel();
            this.pnlHostUrl.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.panelSelectP.SuspendLayout();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            this.pnlHostUrl.BackColor = Color.White;
            this.pnlHostUrl.Controls.Add(this.pnlTop);
            this.pnlHostUrl.Dock = DockStyle.Fill;
            this.pnlHostUrl.Location = new Point(0, 0);
            this.pnlHostUrl.Margin = new Padding(3, 4, 3, 4);
            this.pnlHostUrl.Name = "pnlHostUrl";
            this.pnlHostUrl.Size = new Size(0x1d8, 360);
            this.pnlHostUrl.TabIndex = 0;
            this.pnlTop.Controls.Add(this.panel2);
            this.pnlTop.Controls.Add(this.panelSelectP);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Margin = new Padding(3, 4, 3, 4);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(0x1d8, 0x11c);
            this.pnlTop.TabIndex = 20;
            this.cbShowSelectPlatform.AutoSize = true;
            this.cbShowSelectPlatform.Location = new Point(0x21, 0x18);
            this.cbShowSelectPlatform.Margin = new Padding(3, 4, 3, 4);
            this.cbShowSelectPlatform.Name = "cbShowSelectPlatform";
            this.cbShowSelectPlatform.Size = new Size(0xb8, 0x17);
            this.cbShowSelectPlatform.TabIndex = 0x15;
            this.cbShowSelectPlatform.Text = "启动程序显示选择平台页面";
            this.cbShowSelectPlatform.UseVisualStyleBackColor = true;
            this.cbShowSelectPlatform.CheckedChanged += new EventHandler(this.cbShowSelectPlatform_CheckedChanged);
            this.cbAutoLogin.AutoSize = true;
            this.cbAutoLogin.Location = new Point(0x21, 0x15);
            this.cbAutoLogin.Margin = new Padding(3, 4, 3, 4);
            this.cbAutoLogin.Name = "cbAutoLogin";
            this.cbAutoLogin.Size = new Size(80, 0x17);
            this.cbAutoLogin.TabIndex = 20;
            this.cbAutoLogin.Text = "自动登录";
            this.cbAutoLogin.UseVisualStyleBackColor = true;
            this.lblCloseModel.AutoSize = true;
            this.lblCloseModel.Font = new Font("微软雅黑", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lblCloseModel.Location = new Point(0x22, 0x3d);
            this.lblCloseModel.Name = "lblCloseModel";
            this.lblCloseModel.Size = new Size(0x5b, 0x13);
            this.lblCloseModel.TabIndex = 0x10;
            this.lblCloseModel.Text = "关闭主程序时:";
            this.rbtExit.AutoSize = true;
            this.rbtExit.Location = new Point(0x35, 0x9f);
            this.rbtExit.Margin = new Padding(3, 4, 3, 4);
            this.rbtExit.Name = "rbtExit";
            this.rbtExit.Size = new Size(120, 0x17);
            this.rbtExit.TabIndex = 0x13;
            this.rbtExit.TabStop = true;
            this.rbtExit.Text = "直接退出程序(&E)";
            this.rbtExit.UseVisualStyleBackColor = true;
            this.rbtRemind.AutoSize = true;
            this.rbtRemind.Location = new Point(0x35, 0x5b);
            this.rbtRemind.Margin = new Padding(3, 4, 3, 4);
            this.rbtRemind.Name = "rbtRemind";
            this.rbtRemind.Size = new Size(0x5c, 0x17);
            this.rbtRemind.TabIndex = 0x11;
            this.rbtRemind.TabStop = true;
            this.rbtRemind.Text = "出现提示框";
            this.rbtRemind.UseVisualStyleBackColor = true;
            this.rbtMin.AutoSize = true;
            this.rbtMin.Location = new Point(0x35, 0x7d);
            this.rbtMin.Margin = new Padding(3, 4, 3, 4);
            this.rbtMin.Name = "rbtMin";
            this.rbtMin.Size = new Size(0x10d, 0x17);
            this.rbtMin.TabIndex = 0x12;
            this.rbtMin.TabStop = true;
            this.rbtMin.Text = "最小化到任务栏通知区域，不退出程序(&M)";
            this.rbtMin.UseVisualStyleBackColor = true;
            this.panelSelectP.Controls.Add(this.cbShowSelectPlatform);
            this.panelSelectP.Dock = DockStyle.Top;
            this.panelSelectP.Location = new Point(0, 0);
            this.panelSelectP.Name = "panelSelectP";
            this.panelSelectP.Padding = new Padding(30, 20, 0, 0);
            this.panelSelectP.Size = new Size(0x1d8, 0x34);
            this.panelSelectP.TabIndex = 0x16;
            this.panel2.Controls.Add(this.cbAutoLogin);
            this.panel2.Controls.Add(this.rbtMin);
            this.panel2.Controls.Add(this.rbtRemind);
            this.panel2.Controls.Add(this.lblCloseModel);
            this.panel2.Controls.Add(this.rbtExit);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0x34);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x1d8, 0xe8);
            this.panel2.TabIndex = 0x17;
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            base.Controls.Add(this.pnlHostUrl);
            this.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            this.Margin = new Padding(3, 4, 3, 4);
            base.Name = "CtrlCloseActionSetting";
            base.Size = new Size(0x1d8, 360);
            this.pnlHostUrl.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.panelSelectP.ResumeLayout(false);
            this.panelSelectP.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            base.ResumeLayout(false);
        }

        public void LoadOptionOper()
        {
            this.LoadSettings();
        }

        private void LoadSettings()
        {
            // The panel is hidden when the feature is off but is never made visible again here, so
            // a later reload keeps it hidden.
            if (!SettingConfig.SystemConfigManager().GetAppSettingsIsUseSelectPlatformCheckBox())
            {
                this.panelSelectP.Visible = false;
            }
            string str = SettingConfig.SystemConfigManager().GetAppSettingsIsShowSelectPlatformAction();
            this.showSelectPlatformLoaded = !string.IsNullOrEmpty(str) && (str.ToLower() == "true");
            // The box is only ever set to true here; a reload with any other value leaves it as it
            // was.
            if (!string.IsNullOrEmpty(str) && (str.ToLower() == "true"))
            {
                this.cbShowSelectPlatform.Checked = true;
            }
            // Guests cannot change auto-login. The flag is a string compared ignoring case, so
            // "TRUE" counts as on and null counts as off.
            this.cbAutoLogin.Enabled = !Consts.MembershipApp.MembershipAccountInfo.IsGuest;
            if ((Consts.MembershipApp.MembershipAccountInfo.IsAutoLogin != null) && Consts.MembershipApp.MembershipAccountInfo.IsAutoLogin.Equals("true", StringComparison.CurrentCultureIgnoreCase))
            {
                this.cbAutoLogin.Checked = true;
            }
            else
            {
                this.cbAutoLogin.Checked = false;
            }
            string appSettingsCloseAction = SettingConfig.SystemConfigManager().GetAppSettingsCloseAction();
            // IsDefined matches names exactly while Parse ignores case, so "Exit" is accepted but
            // "exit" is not and leaves closeAction unchanged.
            if (Enum.IsDefined(typeof(CloseAction), appSettingsCloseAction))
            {
                this.closeAction = (CloseAction) Enum.Parse(typeof(CloseAction), appSettingsCloseAction, true);
            }
            // A value outside these three cases leaves all radio buttons as they were.
            switch (this.closeAction)
            {
                case CloseAction.None:
                    this.rbtRemind.Checked = true;
                    return;

                case CloseAction.Minimize:
                    this.rbtMin.Checked = true;
                    return;

                case CloseAction.Exit:
                    this.rbtExit.Checked = true;
                    return;
            }
        }

        public void ResetOptionOper()
        {
            this.LoadSettings();
        }

        public void SaveOptionOper()
        {
            this.SaveSettings();
        }

        private void SaveSettings()
        {
            // Updating the snapshot makes a later CancleOption keep the saved choice instead of
            // reverting it.
            this.showSelectPlatformLoaded = this.cbShowSelectPlatform.Checked;
            if (this.cbAutoLogin.Checked)
            {
                Consts.MembershipApp.MembershipAccountInfo.IsAutoLogin = "true";
            }
            else
            {
                Consts.MembershipApp.MembershipAccountInfo.IsAutoLogin = "false";
            }
            // Login history is written only for named accounts. "Anonymous" and any login starting
            // with lowercase "guest" are skipped.
            if ((Consts.MembershipApp.MembershipAccountInfo.LoginAccount != "Anonymous") && !Consts.MembershipApp.MembershipAccountInfo.LoginAccount.StartsWith("guest"))
            {
                bool result = false;
                // The remember flag is false when auto-login is off and true when it is on,
                // whatever IsRememberPassword holds.
                if (this.cbAutoLogin.Checked)
                {
                    result = true;
                }
                WELRITEC.Membership.Membership.MembershipProvider.SaveHistoryLoginUser(Consts.MembershipApp.MembershipAccountInfo, result, this.cbAutoLogin.Checked);
            }
            // If no radio button is checked, no close action is written and config keeps its old
            // value.
            if (this.rbtRemind.Checked)
            {
                SettingConfig.SystemConfigManager().SetAppSettingsCloseAction(CloseAction.None.ToString());
            }
            else if (this.rbtMin.Checked)
            {
                SettingConfig.SystemConfigManager().SetAppSettingsCloseAction(CloseAction.Minimize.ToString());
            }
            else if (this.rbtExit.Checked)
            {
                SettingConfig.SystemConfigManager().SetAppSettingsCloseAction(CloseAction.Exit.ToString());
            }
        }

        public void CancleOption()
        {
            // Writes only when the box differs from the snapshot, and the checkbox itself is not
            // reset here.
            if (this.cbShowSelectPlatform.Checked != this.showSelectPlatformLoaded)
            {
                SettingConfig.SystemConfigManager().SetAppSettingsShowSelectPlatformAction(this.showSelectPlatformLoaded ? "true" : "false");
            }
        }
    }
}
