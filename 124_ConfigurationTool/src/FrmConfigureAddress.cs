/*
 * A WinForms dialog that reads the service platform, CA type, PDF signing tool, Office dependency,
 * optional scan-to-sign and proxy settings from the configuration managers and Setting.config
 * files, shows them for editing, and writes them back when OK is pressed. FrmConfigureAddress_Load
 * fills the combo boxes and sets the flag that decides whether the scan-to-sign section exists.
 * The selection handlers keep each combo's Tag holding the Id of the chosen item, and btnOk_Click
 * reads those Tags when it saves. Saving validates the input, writes the Office flag, then the
 * service address, service list entry, update address, scan settings and proxy, and reports each
 * failed step separately.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using CA.Helper;
using CA.Helper.Model;
using PDF.Helper;
using PDF.Helper.Model;
using Comm.Library;

namespace ConfigurationTool
{
    public partial class FrmConfigureAddress : Form
    {
        /// <summary>
        /// Set by Load when an isWhoScanWhoSign key exists in appSettings, whatever its value; it
        /// decides whether the scan panel is shown, how PDF tools are split between the two combos,
        /// and whether btnOk_Click saves scan settings.
        /// </summary>
        private bool IsHaveWhoScanWhoSign = false;
        /// <summary>
        /// These four are filled in Load from the system config. The platform values are compared
        /// with the selected CA and PDF ids, and qRCodePDFType chooses the scan tool shown at
        /// start.
        /// </summary>
        private string platformCaType = "";
        private string platformPDFType = "";
        private string qRCodeCaType = "";
        private string qRCodePDFType = "";

        public FrmConfigureAddress()
        {
            // Builds the controls and wires Load and the change handlers, so every later method
            // can assume the controls exist.
            InitializeComponent();
        }

        #region 窗体加载
        //窗体加载
        private void FrmConfigureAddress_Load(object sender, EventArgs e)
        {
            //加载服务配置
            List<string> selectedServiceList = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedServiceNameList();
            // Each selected service name becomes a platform item. btnOk_Click can later add a URL
            // to the same list.
            foreach (string serviceName in selectedServiceList)
            {
                cbPlatform.Items.Add(serviceName);
            }

            // Assigning Text to a DropDownList combo selects the matching item, which can run
            // cbPlatform_SelectedIndexChanged. The next line sets the URL from the selected
            // service either way.
            cbPlatform.Text = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedServiceName();
            tbServiceUrl.Text = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedServiceUrl();

            //加载是否office依赖配置
            if (WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("IsDependOffice").ToLower()=="true")
            {
                // The stored value is lowercased before the compare, so "True" written by
                // SetIsDependOfficeValue reads back as Office. Any value other than true selects
                // the no-Office button.
                rbtnOffice.Checked = true;
            }
            else
            {
                rbtnNoOffice.Checked = true;
            }

            #region 加载手机扫码配置
            // The flag is reset before the scan so that it records only whether the key is
            // present, not its value, which goes into the local below.
            IsHaveWhoScanWhoSign = false;
            bool IsHaveWhoScanWhoSignBool = false;
            XmlNodeList xmlNodes = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsNode();
            if (xmlNodes != null && xmlNodes.Count > 0)
            {
                foreach (XmlNode xml in xmlNodes)
                {
                    // The key is matched without regard to case. The break keeps the first
                    // matching entry when the key appears more than once.
                    if (xml.Attributes["key"].Value != null && xml.Attributes["key"].Value.ToString().ToLower().Equals("iswhoscanwhosign"))
                    {
                        IsHaveWhoScanWhoSign = true;
                        IsHaveWhoScanWhoSignBool = xml.Attributes["value"].Value.ToString().ToLower().Equals("true") ? true : false;
                        break;
                    }
                }
            }

            // With the key present the scan panel is shown. Without it, the hidden panel's height
            // (85 pixels in the designer) is taken off the form so no empty band remains.
            if (IsHaveWhoScanWhoSign)
            {
                lblIsHaveScan.Visible = true;
                gbChkIsScan.Visible = true;
                pnlScan.Visible = true;
                // rbtScanNo starts checked in the designer. Checking rbtScanYes here unchecks it,
                // and that runs rbtScanNo_CheckedChanged, which shows the scan tool row.
                if (IsHaveWhoScanWhoSignBool)
                    rbtScanYes.Checked = true;
                else
                    rbtScanNo.Checked = true;
            }
            else
            {
                lblIsHaveScan.Visible = false;
                gbChkIsScan.Visible = false;
                pnlScan.Visible = false;
                this.Size = new System.Drawing.Size(this.Width, this.Height - pnlScan.Height);
            }

            #region 加载手机扫码配置
            // When any read fails it is logged and loading continues. A field not yet read keeps
            // its previous value, which is an empty string on first load.
            try
            {
                platformCaType = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetPlatformCaType();
                platformPDFType = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetPlatformPDFType();
                qRCodeCaType = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetQRCodeCaType();
                qRCodePDFType = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetQRCodePDFType();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取配置文件中的手机扫码签章配置信息失败：" + ex.Message, ex);
            }
            #endregion
            #endregion

            //加载CA类型配置
            List<CATypeInfo> cATypeInfoList = CAConfig.CAConfigManager().CATypeList;
            // CA names are listed in the order CAConfig returns them. The Id of the chosen CA is
            // tracked separately in the combo's Tag.
            foreach (CATypeInfo cATypeInfo in cATypeInfoList)
            {
                cbCAType.Items.Add(cATypeInfo.Name);
            }

            //平台上选择的Ca
            string selectCaId = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedCAId();
            //平台上选择的是手机扫码签章工具
            if (IsHaveWhoScanWhoSign && !string.IsNullOrEmpty(platformCaType))
            {
                if (platformCaType.Equals(selectCaId))
                {
                    selectCaId = platformCaType;//等于签章工具里，手机扫码签章的id
                }
            }
            // If no CA matches the id, the combo has no selection and a null Tag, so btnOk_Click
            // refuses to save until a CA is chosen.
            CATypeInfo cATypeInfo0 = CAConfig.CAConfigManager().GetCATypeByID(selectCaId);
            if (cATypeInfo0 != null)
            {
                cbCAType.Text = cATypeInfo0.Name;
                // The Tag is set from the lookup here, not only through the selection event, so
                // btnOk_Click's check passes whenever the lookup succeeds.
                cbCAType.Tag = cATypeInfo0.Id;
            }


            //加载PDF类型配置
            cbPDFType.Items.Clear();
            // Both lists are cleared so that repeated loads do not duplicate items.
            cbScanPDFType.Items.Clear();
            List<PDFTypeInfo> pDFTypeInfoList = PDFConfig.PDFConfigManager().PDFTypeList;
            foreach (PDFTypeInfo pDFTypeInfo in pDFTypeInfoList)
            {
                // In scan mode a tool whose Id contains "QRCodePDF" goes only to the scan combo
                // and the rest go to the main combo. An Id such as "xQRCodePDF1" lands in the scan
                // list, and tools with an empty Id are left out. Without scan mode every tool goes
                // to the main combo.
                if (IsHaveWhoScanWhoSign)
                {
                    if (!string.IsNullOrEmpty(pDFTypeInfo.Id))
                    {
                        if (pDFTypeInfo.Id.Contains("QRCodePDF"))//手机扫码签章
                        {
                            cbScanPDFType.Items.Add(pDFTypeInfo.Name);
                        }
                        else { cbPDFType.Items.Add(pDFTypeInfo.Name); }
                    }
                }
                else
                {
                    cbPDFType.Items.Add(pDFTypeInfo.Name);
                }
            }
            string selectPDFId = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedPDFId();
            #region 平台上选择的是手机扫码签章工具，这样要判断平台上的签章工具是否是本地中的签章工具
            if (IsHaveWhoScanWhoSign && !string.IsNullOrEmpty(platformPDFType))
            {
                if (platformPDFType.Equals(selectPDFId))
                {
                    selectPDFId = platformPDFType;//等于签章工具里，手机扫码签章的id
                }
            }
            #endregion
            // As with the CA, a failed lookup leaves cbPDFType.Tag null and blocks saving in
            // btnOk_Click.
            PDFTypeInfo pDFTypeInfo0 = PDFConfig.PDFConfigManager().GetPDFTypeByID(selectPDFId);
            if (pDFTypeInfo0 != null)
            {
                cbPDFType.Text = pDFTypeInfo0.Name;
                cbPDFType.Tag = pDFTypeInfo0.Id;
            }
            // The scan tool is preselected only when a QRCodePDFType was read and resolves to a
            // known tool. Otherwise its Tag stays null until the user picks one.
            if (!string.IsNullOrEmpty(qRCodePDFType))
            {
                PDFTypeInfo pDFTypeInfo1 = PDFConfig.PDFConfigManager().GetPDFTypeByID(qRCodePDFType);
                if (pDFTypeInfo1 != null)
                {
                    cbScanPDFType.Text = pDFTypeInfo1.Name;
                    cbScanPDFType.Tag = pDFTypeInfo1.Id;
                }
            }

            //加载代理服务器配置
            Dictionary<string, string> proxyInfoDic = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetProxyInfo();
            // With an empty dictionary nothing is selected, the proxy type index stays -1, the
            // fields stay enabled, and btnOk_Click saves "-1" as the type.
            if (proxyInfoDic.Count>0)
            {
                int proxyTypeTemp = 0;
                // When the stored type cannot be parsed, TryParse leaves 0, which is the first
                // item. The value must be 0, 1 or 2, the indexes of the three designer items.
                int.TryParse(proxyInfoDic[WELRITEC.BaseLibrary.ProxyConst.KEY_PROXYTYPE].ToString(), out proxyTypeTemp);
                // Setting the index runs cbProxyType_SelectedIndexChanged, which enables or
                // disables the custom proxy fields before they are filled.
                cbProxyType.SelectedIndex = proxyTypeTemp;
                tbProxyAddress.Text = proxyInfoDic[WELRITEC.BaseLibrary.ProxyConst.KEY_HOST];
                tbProxyPort.Text = proxyInfoDic[WELRITEC.BaseLibrary.ProxyConst.KEY_PORT];
                tbProxyUserName.Text = proxyInfoDic[WELRITEC.BaseLibrary.ProxyConst.KEY_USERNAME];
                tbProxyPassword.Text = proxyInfoDic[WELRITEC.BaseLibrary.ProxyConst.KEY_PASSWORD];
            }
        }

        #endregion 窗体加载


        #region 事件处理

        #region 配置服务器地址
        //补全地址的协议头和结尾的/
        public string ComposeAddress(string sourceAddress)
        {
            if (string.IsNullOrEmpty(sourceAddress))
                return "";

            //加上http://模式
            if (sourceAddress.Substring(0, sourceAddress.IndexOf("//") + 2).ToLower() != "http://" 
                && sourceAddress.Substring(0, sourceAddress.IndexOf("//") + 2).ToLower() != "https://")
                sourceAddress = "http://" + sourceAddress;

            //加上/模式
            char[] end = sourceAddress.ToCharArray(sourceAddress.Length - 1, 1);
            if (!(end[0] == '/'))
                sourceAddress = sourceAddress + "/";

            return sourceAddress;

        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            string url = "";
            // Whitespace alone counts as empty.
            if (string.IsNullOrEmpty(tbServiceUrl.Text.Trim()))
            {
                MessageBox.Show("服务器地址不能为空！");
                return;
            }
            // The Tags carry the CA and PDF Ids set by Load or by the selection handlers. A null
            // Tag means no type was resolved, so nothing is saved.
            if (cbCAType.Tag == null || cbPDFType.Tag == null)
            {
                MessageBox.Show("请选择CA类型和PDF类型！");
                return;
            }
            // The Office flag is written before the other saves, so it persists even when a later
            // step fails or returns early.
            this.SetIsDependOfficeValue();

            //修改服务器连接地址
            url = ComposeAddress(tbServiceUrl.Text.Trim());
            bool bServiceUrlResult = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().SaveServiceAddress(url);
            bool bServiceConfigResult = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().SetServiceByName(cbPlatform.Text, url, cbCAType.Tag.ToString(), cbPDFType.Tag.ToString());
            //修改自动更新服务器连接地址
            bool bUpdateUrlResult = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().SaveUpdateAddress(url);

            #region 保存手机扫码配置
            try
            {
                // A false result stops the method after the service settings are saved, so the
                // proxy and the automatic-update XML are not written. An exception is only logged
                // and saving continues.
                if (IsHaveWhoScanWhoSign)
                {
                    bool saveScanSettingResult = saveUpdateScanSetting();
                    if (!saveScanSettingResult)
                    {
                        MessageBox.Show("配置服务器地址列表扫码签章失败！");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
            #endregion


            //保存代理服务器地址
            string proxyAddress = "";
            // The proxy fields are saved even when the proxy type disables them, because disabling
            // a textbox keeps its text.
            proxyAddress = ComposeAddress(tbProxyAddress.Text.Trim());
            bool bProxyResult = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().SaveProxyAddress(cbProxyType.SelectedIndex.ToString(), proxyAddress, tbProxyPort.Text.Trim(), tbProxyUserName.Text.Trim(), tbProxyPassword.Text.Trim());

            //更改自动更新xml文件URL地址
            WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().UpdateAutomaticUpdateAddress(url);

            // Success requires all four results. The result of UpdateAutomaticUpdateAddress is not
            // part of this check.
            if (bServiceUrlResult && bServiceConfigResult && bProxyResult && bUpdateUrlResult)
            {
                // Adds the saved URL to the platform list unless an item with exactly that text is
                // already there.
                if (!IsExitComBoxItem(cbPlatform, url))
                    cbPlatform.Items.Add(url);

                MessageBox.Show("配置成功！");
                this.Close();
            }
            else
            {
                // Each failed step shows its own message box, so several can appear in a row. The
                // dialog stays open for another try.
                if (!bServiceUrlResult)
                    MessageBox.Show("保存服务器地址失败！");
                if(!bServiceConfigResult)
                    MessageBox.Show("配置服务器地址列表失败！");
                if (!bUpdateUrlResult)
                    MessageBox.Show("配置自动更新服务地址失败！");
                if (!bProxyResult)
                    MessageBox.Show("配置代理地址失败！");
                
            }
        }

        #endregion

        #region 保存手机扫码设置
        /// <summary>
        /// 保存手机扫码设置---包括在配置工具中修改过的签章工具
        /// </summary>
        /// <returns></returns>
        public bool saveUpdateScanSetting()
        {
            bool isSucess = false;
            try
            {
                // Only existing files under the root Config folder and the welritec_zbwjzz Config
                // folder are returned, so the existence check below seldom skips one.
                List<string> filelistConfig = GetConfigXmlFullFile("Setting.config", true); ;
                string path = "";
                foreach (string item in filelistConfig)
                {                
                    path = item;
                    if (!File.Exists(path))
                    {
                        LogHelper.WriteLog("该配置文件不存在：" + path);
                        continue;
                    }
                    else if (rbtScanYes.Checked)
                    {
                        // When scan-to-sign is on, the flag and the three Ids come from the combo
                        // Tags. If a Tag is null, ToString throws, and the catch turns that into a
                        // false result that btnOk_Click reports.
                        SetAppSettingsKeyValue("isWhoScanWhoSign", "true", path);
                        SetAppSettingsKeyValue("platformCaType", cbCAType.Tag.ToString(), path);
                        SetAppSettingsKeyValue("platformPDFType", cbPDFType.Tag.ToString(), path);
                        SetAppSettingsKeyValue("QRCodePDFType", cbScanPDFType.Tag.ToString(), path);
                    }
                    else
                    {
                        // When it is off, only the flag is set to false and the stored Ids stay as
                        // they were.
                        SetAppSettingsKeyValue("isWhoScanWhoSign", "false", path);
                    }
                }

                // True is returned even when a file was skipped or there were no files, because
                // only an exception clears the result.
                isSucess = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
            return isSucess;
        }

        public bool SetAppSettingsKeyValue(string key, string val, string path = "")
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            XmlDeclaration xmldecl;//声明XML文件第一行的版本信息<?xml version="1.0" encoding="UTF-8"?>
            xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", "yes");
            doc.AppendChild(xmldecl);
            doc.Load(path);

            // The XPath compares the key exactly, unlike Load's case-insensitive search, so the
            // file must use the same spelling and case. A missing key is not added, and the file
            // is saved unchanged.
            XmlNode root = doc.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']");
            if (root != null)
            {
                root.Attributes["value"].Value = val;
            }
            doc.Save(path);
            // Always true. Failures from Load or Save are thrown to the caller, and
            // saveUpdateScanSetting catches them.
            return true;
        }

        #endregion
        #region 是否office依赖配置
        //是否office依赖配置，true：依赖Office，false:不依赖Office
        private List<String> GetConfigXmlFullFile(string configFileName, bool isConfig)
        {
            List<String> fileFullNameList = new List<string>();
            //获取程序根目录
            string strPath = WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath();
            string strPathForService = strPath;
            string strPathForPlant = strPath + @"\utils\welritec_zbwjzz";
            if (isConfig)
            {
                strPathForService = strPathForService + @"\Config";
                strPathForPlant = strPathForPlant + @"\Config";
            }

            //根据工具配置文件目录，获取文件名
            if (File.Exists(System.IO.Path.Combine(strPathForService, configFileName)))
            {
                fileFullNameList.Add(System.IO.Path.Combine(strPathForService, configFileName));
            }
            if (File.Exists(System.IO.Path.Combine(strPathForPlant, configFileName)))
            {
                fileFullNameList.Add(System.IO.Path.Combine(strPathForPlant, configFileName));
            }

            return fileFullNameList;
        }
        private void SetIsDependOfficeValue()
        {
            LogHelper.WriteLog("开始配置是否office依赖配置项");
            // One XmlDocument serves every file, and each Load replaces its contents with the next
            // file.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            XmlDeclaration xmldecl;//声明XML文件第一行的版本信息<?xml version="1.0" encoding="UTF-8"?>
            xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", "yes");
            doc.AppendChild(xmldecl);

            //获取是否基于office配置文件完整路径
            List<string> fileList = GetConfigXmlFile();
            foreach (string item in fileList)
            {
                if (!File.Exists(item))
                {
                    LogHelper.WriteLog("该配置文件不存在：" + item);
                    continue;
                }

                doc.Load(item);
                XmlNode root = doc.SelectSingleNode("/configuration/appSettings/add[@key='IsDependOffice']");
                if (root != null)
                {
                    // bool.ToString writes "True" or "False". Load lowercases before comparing, so
                    // both read back correctly.
                    root.Attributes["value"].Value = rbtnOffice.Checked.ToString();
                    doc.Save(item);
                    LogHelper.WriteLog("是否office依赖项配置成功：" + item);
                }
                else
                {
                    // A file without the key is left untouched. This method changes existing
                    // entries only and never adds new ones.
                    LogHelper.WriteLog("配置文件中不存在IsDependOffice项：" + item);
                }
            }
        }
        /// <summary>
        /// Lists the existing Setting.config files under the root's Config folder and the
        /// welritec_tywjzz and welritec_zbwjzz tool folders. The office flag is written to all of
        /// them.
        /// </summary>
        private List<String> GetConfigXmlFile()
        {
            List<String> fileList = new List<string>();

            string strPath = Application.StartupPath;

            string currentPath = "";
            if (Directory.GetParent(strPath).Name.ToLower() != "utils")
            {
                currentPath = strPath;
            }
            else
            {
                currentPath = Directory.GetParent(Directory.GetParent(strPath).FullName).FullName;
            }
            //配置服务地址
            if (File.Exists(currentPath + @"\Config\Setting.config"))
            {
                fileList.Add(currentPath + @"\Config\Setting.config");
            }
            if (File.Exists(currentPath + @"\utils\welritec_tywjzz\Config\Setting.config"))
            {
                fileList.Add(currentPath + @"\utils\welritec_tywjzz\Config\Setting.config");
            }
            if (File.Exists(currentPath + @"\utils\welritec_zbwjzz\Config\Setting.config"))
            {
                fileList.Add(currentPath + @"\utils\welritec_zbwjzz\Config\Setting.config");
            }
            return fileList;
        }

        #endregion

        #region 判断comBox中是否已经存在相应的条目
        /// <summary>
        /// 判断comBox中是否已经存在相应的条目
        /// </summary>
        /// <param name="cb">待验证的ComboBox</param>
        /// <param name="strItem">匹配项</param>
        /// <returns>匹配返回true,不匹配返回false</returns>
        private bool IsExitComBoxItem(ComboBox cb, string strItem)
        {
            // Items are compared by their ToString text with a case-sensitive match, and the first
            // match ends the search.
            foreach (object Item in cb.Items)
            {
                if (Item.ToString() == strItem)
                    return true;
            }

            return false;
        }
        #endregion

        #region cbProxyType_SelectedIndexChanged
        private void cbProxyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 and 1 are the first two items and need no custom host, so the four fields
            // are disabled. Index 2 or no selection (-1) enables them. Disabling does not clear
            // the values.
            if (cbProxyType.SelectedIndex == 0 || cbProxyType.SelectedIndex == 1)
            {
                tbProxyAddress.Enabled = false;
                tbProxyPort.Enabled = false;
                tbProxyUserName.Enabled = false;
                tbProxyPassword.Enabled = false;
            }
            else
            {
                tbProxyAddress.Enabled = true;
                tbProxyPort.Enabled = true;
                tbProxyUserName.Enabled = true;
                tbProxyPassword.Enabled = true;
            }
        }
        #endregion

        #region 取消
        //取消
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 选择平台
        private void cbPlatform_SelectedIndexChanged(object sender, EventArgs e)
        {
            //修改服务器连接地址
            this.tbServiceUrl.Text = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetServiceHostByServerName(this.cbPlatform.Text);
            //获取CA类型配置
            string caId = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetCAIdByServerName(this.cbPlatform.Text);
            CATypeInfo cATypeInfo = CAConfig.CAConfigManager().GetCATypeByID(caId);
            if (cATypeInfo != null)
            {
                this.cbCAType.Text = cATypeInfo.Name;
                this.cbCAType.Tag = cATypeInfo.Id;
            }

            //修改PDF类型配置
            string pDFTypeId = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetPDFIdByServerName(this.cbPlatform.Text);
            PDFTypeInfo pDFTypeInfo = PDFConfig.PDFConfigManager().GetPDFTypeByID(pDFTypeId);
            if (pDFTypeInfo != null)
            {
                this.cbPDFType.Text = pDFTypeInfo.Name;
                this.cbPDFType.Tag = pDFTypeInfo.Id;
            }
        }
        #endregion

        #region cbCAType_SelectedIndexChanged
        private void cbCAType_SelectedIndexChanged(object sender, EventArgs e)
        {
            //获取CA类型配置
            CATypeInfo cATypeInfo = CAConfig.CAConfigManager().GetCATypeByName(cbCAType.Text);
            if (cATypeInfo != null)
            {
                cbCAType.Text = cATypeInfo.Name;
                cbCAType.Tag = cATypeInfo.Id;
            }
        }
        #endregion

        #region 选择pdf操作类型
        private void cbPDFType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This keeps cbPDFType.Tag in step with the visible name, because the Tag is the Id
            // that gets saved.
            PDFTypeInfo pDFTypeInfo = PDFConfig.PDFConfigManager().GetPDFTypeByName(cbPDFType.Text);
            cbPDFType.Text = pDFTypeInfo.Name;
            cbPDFType.Tag = pDFTypeInfo.Id;
        }
        #endregion

        #region 选择pdf操作类型
        private void cbScanPDFType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Tag set here is the value saveUpdateScanSetting writes as QRCodePDFType.
            PDFTypeInfo pDFTypeInfo = PDFConfig.PDFConfigManager().GetPDFTypeByName(cbScanPDFType.Text);
            cbScanPDFType.Text = pDFTypeInfo.Name;
            cbScanPDFType.Tag = pDFTypeInfo.Id;
        }

        private void rbtScanNo_CheckedChanged(object sender, EventArgs e)
        {
            // Only the No button is wired to this handler. Both buttons share the gbChkIsScan
            // panel, so checking Yes unchecks No and this handler runs for both choices.
            if (rbtScanNo.Checked)
            {
                lblScanPDF.Visible = false;
                cbScanPDFType.Visible = false;
            }
            else
            {
                lblScanPDF.Visible = true;
                cbScanPDFType.Visible = true;
            }
        }
        #endregion

        #region 关闭窗体
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created non-control resources. The base call disposes the
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion 事件处理
    }
}
