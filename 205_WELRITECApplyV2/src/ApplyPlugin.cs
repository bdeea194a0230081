using System;
using System.Linq;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.User;
using WELRITEC.BiddingInfoService;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.ApplyV2
{
    /// <summary>
    /// 报名模块（otherPluginsT.xml 的 Apply，招标公告页的“报名”）：传入公告的包件，向平台取该公告，
    /// 按平台类型打开报名窗体（与公告详情相同）；取不到公告时没有窗体。
    /// </summary>
    public class ApplyPlugin : IProjectDetailsT
    {
        private Form mainForm;

        public event ReceviceMessageHandle ReceviceMessage;

        public string PluginName
        {
            get { return "Apply"; }
        }

        public bool IsBusy
        {
            get { return false; }
        }

        public ProjectDetailInfoNavi NaviInfo { get; set; }

        public Form MainForm
        {
            get { return mainForm; }
        }

        public void Init<T>(T t)
        {
            mainForm = null;
            TenderProjectPacks project = t as TenderProjectPacks;
            PackInfo pack = project == null || project.PackInfoList == null ? null : project.PackInfoList.FirstOrDefault(p => !string.IsNullOrEmpty(p.BulletinId));
            if (pack == null)
            {
                LogHelper.WriteLog("报名-包件没有公告");
                return;
            }
            UserInfo user = Membership.Membership.GetIMemberShip().LoginAccount;
            string info = "";
            BulletinInfo bulletin = BiddingInfoServiceFactory.GetBiddingInfoService().GetBulletinInfo(user.LoginAccount, user.AccessToken, user.LoginAccountPassword, pack.BulletinId, "", ref info);
            if (bulletin == null)
            {
                LogHelper.WriteLog("报名-获取公告失败：" + info);
                return;
            }
            switch (SettingConfig.SystemConfigManager().GetAppSettingsPlatformType())
            {
                case "InnerMongoliaService":
                    mainForm = new FrmNMGComboApply(user, bulletin);
                    break;
                case "TORLAVEXService":
                    mainForm = new FrmPRIRILORApply(user, bulletin);
                    break;
                case "VALDABEXService":
                    mainForm = new FrmVALDABEXApply(user, bulletin);
                    break;
                case "RALVOBEXService":
                    FrmRALVOBEXApply form = new FrmRALVOBEXApply();
                    form.bulletinInfo = bulletin;
                    form.userInfo = user;
                    form.InitRALVOBEXApplyInfo();
                    mainForm = form;
                    break;
                case "MELREMEXService":
                    mainForm = new FrmMELREMEXApply(user, bulletin);
                    break;
                default:
                    if (SettingConfig.SystemConfigManager().GetAppSettingsApplyVersion() == "02")
                        mainForm = new FrmNMGComboApply(user, bulletin);
                    else
                        mainForm = new FrmApply(user, bulletin, project);
                    break;
            }
        }

        public void AsyncInit<T, TCallBackParam>(T t, PluginCallback<TCallBackParam>.InitCallback asyncCallback) where TCallBackParam : class
        {
            Init(t);
        }

        public void RefreshData()
        {
        }

        public void SendMessage(BroadcastMsgForPM msg)
        {
            if (ReceviceMessage != null) ReceviceMessage(msg);
        }
    }
}
