/*
 * Lets the user edit and save service, update-address and proxy settings through ServicesConfig
 * and SettingConfig. On load the form reads the saved values into the controls, and picking a
 * platform reloads that platform's host, CA id and PDF id. The OK click checks the required
 * fields, then writes each setting in turn, calling SettingConfig.ReCreateSystemConfigManager
 * after each SystemConfigManager write. Finally it copies Config/Services.config over the
 * province, worldBank and asiaBank copies that already exist.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BaseLibrary;

namespace ConfigurationTool
{
    public partial class FrmConfigureAddress : Form
    {
        /// <summary>
        /// Filled by cbPlatform_SelectedIndexChanged and passed back unchanged to SetServiceByName
        /// on OK; they stay null if no platform was ever selected.
        /// </summary>
        private string _currentCaId;
        private string _currentPdfId;

        public FrmConfigureAddress()
        {
            InitializeComponent();
        }

        private void FrmConfigureAddress_Load(object sender, EventArgs e)
        {
            List<string> serNameList = ServicesConfig.ServicesConfigManager().GetSelectedServiceNameList();
            foreach (string s in serNameList)
            {
                cbPlatform.Items.Add(s);
            }
            // With DropDownList style, a name that matches an item selects it, which runs
            // cbPlatform_SelectedIndexChanged and fills the ids and bank URL panel; the next line
            // then overwrites tbServiceUrl with the selected-service URL.
            cbPlatform.Text = ServicesConfig.ServicesConfigManager().GetSelectedServiceName();
            tbServiceUrl.Text =ServicesConfig.ServicesConfigManager().GetSelectedServiceUrl();
            txtUpdateAddress.Text = SettingConfig.SystemConfigManager().GetAutoUpdateUrl();
            string sysConfig = SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("IsNet35");
            bool isNet35=false;
            // A missing or empty IsNet35 value counts as false and checks rbBelowNet35; text other
            // than "true" or "false" makes Convert.ToBoolean throw.
            if (!string.IsNullOrEmpty(sysConfig))
            {
                isNet35 = Convert.ToBoolean(sysConfig);
            }
            if (isNet35)
            {
                this.rbAboveNet35.Checked = true;
            }
            else
            {
                this.rbBelowNet35.Checked = true;
            }

            #region 加载代理信息
           
            Dictionary<string, string> proxyInfo = SettingConfig.SystemConfigManager().GetProxyInfo();
            if (proxyInfo.Count>0)
            {
                int proType = 0;
                // If the stored type does not parse, proType stays 0 ("no proxy"); setting
                // SelectedIndex raises cbProxyType_SelectedIndexChanged, which enables or disables
                // the proxy fields.
                int.TryParse(proxyInfo[ProxyConst.KEY_PROXYTYPE].ToString(), out proType);
                cbProxyType.SelectedIndex = proType;
                tbProxyAddress.Text = proxyInfo[ProxyConst.KEY_HOST];
                tbProxyPort.Text = proxyInfo[ProxyConst.KEY_PORT];
                tbProxyUserName.Text = proxyInfo[ProxyConst.KEY_USERNAME];
                tbProxyPassword.Text = proxyInfo[ProxyConst.KEY_PASSWORD];
            }
            #endregion
        }

        public string ComposeAddress(string sourceAddress)
        {
            if (String.IsNullOrEmpty(sourceAddress)) return "";
            //添加http头字符串
            string first7keys = sourceAddress.Substring(0, sourceAddress.IndexOf("//") + 2);
            if (first7keys != "http://" && first7keys != "https://")
                sourceAddress = "http://" + sourceAddress;

            //检查最后一个字符是"/",如果不是则补上"/"
            char[] last = sourceAddress.ToCharArray(sourceAddress.Length - 1, 1);
            if (last[0] != '/')
                sourceAddress += "/";
            return sourceAddress;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            bool isWorldbank = IsWorldBank(cbPlatform.Text);
            bool isAsiaBank = IsAsiaBank(cbPlatform.Text);
            string url = string.Empty;
            string upUrl = string.Empty;
            string xlsUrl = "";
            #region 判断输入参数是否为空
            // All checks run before any write, so a failed check leaves every setting untouched;
            // the bank URL field is only required when the selected platform is a world-bank or
            // asia-bank service.
            if (string.IsNullOrEmpty(tbServiceUrl.Text.Trim()))
            {
                MessageBox.Show("服务器地址不能为空！");
                return;
            }
            if (string.IsNullOrEmpty(txtUpdateAddress.Text.Trim()))
            {
                MessageBox.Show("更新地址不能为空！");
                return;
            }
            if (isWorldbank)
            {
                if (string.IsNullOrEmpty(txtWorldBankUrl.Text.Trim()))
                {
                    MessageBox.Show("世行服务地址不能为空！");
                    return;
                }
            }
            else if (isAsiaBank)
            {
                if (string.IsNullOrEmpty(txtWorldBankUrl.Text.Trim()))
                {
                    MessageBox.Show("亚行服务地址不能为空！");
                    return;
                }
            }
            #endregion
            url = ComposeAddress(tbServiceUrl.Text.Trim());
            upUrl = ComposeAddress(txtUpdateAddress.Text.Trim());
            bool isSave = SettingConfig.SystemConfigManager().SaveServiceAddress(url);
            SettingConfig.ReCreateSystemConfigManager();

            #region 世行或亚行
            if (isWorldbank)
            {
                // Both bank kinds share txtWorldBankUrl; only the label text differs, as set in
                // cbPlatform_SelectedIndexChanged.
                bool isSaveWorldBankHost = ServicesConfig.ServicesConfigManager().SetWorldBankHostByServerName(cbPlatform.Text, ComposeAddress(txtWorldBankUrl.Text.Trim()));
            }
            else if (isAsiaBank)
            {
                bool isSaveAsiaBankHost = ServicesConfig.ServicesConfigManager().SetAsiaBankHostByServerName(cbPlatform.Text, ComposeAddress(txtWorldBankUrl.Text.Trim()));
            }
            #endregion
            bool isSaveService = ServicesConfig.ServicesConfigManager().SetServiceByName(cbPlatform.Text, url, _currentCaId, _currentPdfId);

            bool isSaveUpAds = true;
            SettingConfig.SystemConfigManager().UpdateAutomaticUpdateAddress(upUrl);
            SettingConfig.ReCreateSystemConfigManager();
            if (rbAboveNet35.Checked)
            {
                SettingConfig.SystemConfigManager().SetAppSettingsKeyValue("IsNet35", "true");
            }
            else
            {
                SettingConfig.SystemConfigManager().SetAppSettingsKeyValue("IsNet35", "false");
            }
            SettingConfig.ReCreateSystemConfigManager();
            #region 保存代理信息
            string proAddress = "";
            // A blank proxy address stays "" through ComposeAddress, so "no proxy" or "browser
            // proxy" saves an empty host.
            proAddress = ComposeAddress(tbProxyAddress.Text.Trim());
            bool isProxySave = SettingConfig.SystemConfigManager().SaveProxyAddress(
                cbProxyType.SelectedIndex.ToString(),
                proAddress,
                tbProxyPort.Text.Trim(),
                tbProxyUserName.Text.Trim(),
                tbProxyPassword.Text.Trim());
            SettingConfig.ReCreateSystemConfigManager();
            #endregion

            SettingConfig.ReCreateSystemConfigManager();
            // On success the saved URL is added to the platform list if it is not there yet, then
            // the form closes; otherwise one message appears for each failed step and the form
            // stays open.
            if (isSave & isSaveService & isProxySave & isSaveUpAds)
            {
                if (!IsExitComBoxItem(cbPlatform, url))
                    cbPlatform.Items.Add(url);
                MessageBox.Show("配置成功！");
                Close();
            }
            else
            {
                if (!isSave)
                    MessageBox.Show("保存服务器地址失败！");
                if (!isSaveService)
                    MessageBox.Show("配置服务器地址列表失败！");
                if (!isSaveUpAds)
                    MessageBox.Show("配置自动更新服务地址失败！");
                if (!isProxySave)
                    MessageBox.Show("配置代理地址失败！");
            }

            // This copy runs whatever the save result was, even after Close(); a target is
            // overwritten only if it already exists, and any error is logged, not shown.
            string strApplicationStartupRootPath = WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath();
            string configServicesPath = Path.Combine(strApplicationStartupRootPath, "Config/Services.config");
            string stdServicesPath = Path.Combine(strApplicationStartupRootPath, "province/Config/Services.config");
            string bankServicesPath = Path.Combine(strApplicationStartupRootPath, "worldBank/Config/Services.config");
            string asiaBankSC = Path.Combine(strApplicationStartupRootPath, "asiaBank/Config/Services.config");
            try
            {
                if (File.Exists(stdServicesPath))
                {
                    File.Copy(configServicesPath, stdServicesPath, true);
                }
                if (File.Exists(bankServicesPath))
                {
                    File.Copy(configServicesPath, bankServicesPath, true);
                }
                if (File.Exists(asiaBankSC))
                {
                    File.Copy(configServicesPath, asiaBankSC, true);
                }
            }
            catch (Exception ee)
            {
                LogHelper.WriteLog("将配置文件复制到省版和世行版时出错：" +ee.Message, ee);
            }
        }

        /// <summary>
        /// Exact, case-sensitive match on each item's ToString(); returns false for an empty list.
        /// </summary>
        private bool IsExitComBoxItem(ComboBox cb, string strItem)
        {
            foreach (object obj in cb.Items)
            {
                if (obj.ToString() == strItem)
                    return true;
            }
            return false;
        }

        private void cbProxyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            //if combx selected is:不代理，浏览器代理
            if (this.cbProxyType.SelectedIndex == 0 || this.cbProxyType.SelectedIndex == 1)
            {
                this.tbProxyAddress.Enabled = false;
                this.tbProxyPort.Enabled = false;
                this.tbProxyUserName.Enabled = false;
                this.tbProxyPassword.Enabled = false;
            }
            //selected index is 自定义代理
            else
            {
                this.tbProxyAddress.Enabled = true;
                this.tbProxyPort.Enabled = true;
                this.tbProxyUserName.Enabled = true;
                this.tbProxyPassword.Enabled = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cbPlatform_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool isWb = IsWorldBank(cbPlatform.Text);
            bool isAsiaBk = IsAsiaBank(cbPlatform.Text);

            if (isWb)
            {
                txtWorldBankUrl.Text = ServicesConfig.ServicesConfigManager().GetWorldBankHostByServerName(cbPlatform.Text);
                lblWorldBankUrl.Text = "世行服务地址：";
            }
            else if (isAsiaBk)
            {
                txtWorldBankUrl.Text = ServicesConfig.ServicesConfigManager().GetAsiaBankHostByServerName(cbPlatform.Text);
                lblWorldBankUrl.Text = "亚行服务地址：";
            }

            // For a platform that is neither kind the panel is hidden, and txtWorldBankUrl keeps
            // its old text, which btnOk_Click then ignores.
            pnlWorldBankUrl.Visible = isWb | isAsiaBk;

            tbServiceUrl.Text=ServicesConfig.ServicesConfigManager().GetServiceHostByServerName(cbPlatform.Text);
            // These ids are kept only for the SetServiceByName call in btnOk_Click.
            _currentCaId = ServicesConfig.ServicesConfigManager().GetCAIdByServerName(cbPlatform.Text);
            _currentPdfId = ServicesConfig.ServicesConfigManager().GetPDFIdByServerName(cbPlatform.Text);
        }

        /// <summary>
        /// 返回服务是否为世行
        /// </summary>
        /// <returns></returns>
        private bool IsWorldBank(string serName)
        {
            return ServicesConfig.ServicesConfigManager().IsWorldBankService(serName);
        }

        /// <summary>
        /// 返回服务是否为亚行
        /// </summary>
        /// <param name="serName"></param>
        /// <returns></returns>
        private bool IsAsiaBank(string serName)
        {
            return ServicesConfig.ServicesConfigManager().IsAsiaBankService(serName);
        }
    }
}
