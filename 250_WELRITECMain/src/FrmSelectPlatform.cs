/*
 * Lets the user choose one of three business platforms and apply it as the current service. The
 * constructor loads the stored selection, and each card's click handler changes
 * selectedPlatformId, after which SetSelectedUI redraws the gold border and check mark. The Enter
 * button applies the choice to the service config, saves that service's address, rebuilds the
 * system config manager and returns DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using Comm.Controls.VCL;
using WELRITEC.BaseLibrary;
using WELRITEC.Main.Properties;

namespace WELRITEC.Main
{
    /// <summary>
    /// 选择平台、业务
    /// </summary>
    public partial class FrmSelectPlatform : FrmTemplate
    {
        /// <summary>
        /// 当前选中的服务ID
        /// </summary>
        string selectedPlatformId = "gcjs";

        /// <summary>
        /// 构造
        /// </summary>
        public FrmSelectPlatform()
        {
            // Must run before SetSelectedUI, which uses the panels and picture boxes created here.
            InitializeComponent();

            // The stored id replaces the "gcjs" default; if it matches none of the three ids, no
            // card is shown as selected.
            selectedPlatformId = ServicesConfig.ServicesConfigManager().GetSelectedServiceId();
            SetSelectedUI();
        }

        /// <summary>
        /// 工程建设按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void prGCJS_Click(object sender, EventArgs e)
        {
            // The panel and both of its picture boxes share this handler; the label has no handler
            // of its own.
            selectedPlatformId = "gcjs";
            SetSelectedUI();
        }

        /// <summary>
        /// 政府采购按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void prZFCG_Click(object sender, EventArgs e)
        {
            selectedPlatformId = "zfcg";
            SetSelectedUI();
        }

        /// <summary>
        /// 土地矿权按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void prTDKQ_Click(object sender, EventArgs e)
        {
            selectedPlatformId = "tdkq";
            SetSelectedUI();
        }

        /// <summary>
        /// 进入按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEnter_Click(object sender, EventArgs e)
        {
            // An unchecked box leaves the setting unchanged, so it is never switched back to
            // showing here.
            if (cbNotShowAgain.Checked) SettingConfig.SystemConfigManager().SetAppSettingsShowSelectPlatformAction("false");

            // The service must be set before reading its URL, or the saved address would belong to
            // the previous service.
            SetStartPlugin(selectedPlatformId);
            string serviceAddress = ServicesConfig.ServicesConfigManager().GetSelectedServiceUrl();
            SettingConfig.SystemConfigManager().SaveServiceAddress(serviceAddress);
            // The system config manager is rebuilt only after the address has been saved.
            SettingConfig.ReCreateSystemConfigManager();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 按平台设置当前服务
        /// </summary>
        /// <param name="selectedPlatformId"></param>
        private void SetStartPlugin(string selectedPlatformId)
        {
            ServicesConfig.ServicesConfigManager().SetServiceByPlatformId(selectedPlatformId);
        }

        /// <summary>
        /// 设置按钮选中效果
        /// </summary>
        private void SetSelectedUI()
        {
            // Everything is reset first, so at most one card stays highlighted.
            DelectSelectedUI();

            if (selectedPlatformId == "gcjs")
            {
                prGCJS.BorderColor = System.Drawing.Color.Gold;
                picGCJS2.Image = Resources.check;
            }
            else if (selectedPlatformId == "zfcg")
            {
                prZFCG.BorderColor = System.Drawing.Color.Gold;
                picZFCG2.Image = Resources.check;
            }
            else if (selectedPlatformId == "tdkq")
            {
                prTDKQ.BorderColor = System.Drawing.Color.Gold;
                picTDKQ2.Image = Resources.check;
            }
        }

        /// <summary>
        /// 取消所有选中效果
        /// </summary>
        private void DelectSelectedUI()
        {
            picGCJS2.Image = null;
            picZFCG2.Image = null;
            picTDKQ2.Image = null;

            prGCJS.BorderColor = System.Drawing.Color.Gray;
            prZFCG.BorderColor = System.Drawing.Color.Gray;
            prTDKQ.BorderColor = System.Drawing.Color.Gray;
        }
    }
}
