using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.CountryPublicBiddingInfo.Views.Bulletins;
using WELRITEC.CountryPublicBiddingInfo.Views.MainForm;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The public bidding-information publisher (235) as its start joins it: the default platform
    /// chosen (FrmSetPlatform), then the main window after the log-in, whose home page opens the
    /// publishing steps of a notice.
    /// </summary>
    public class CountryPublicBiddingInfoTests
    {
        private const string Users = "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"张三\"},\"orgInfo\":{\"orgName\":\"测试投标单位\"}}]";

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                    yield return grandChild;
            }
        }

        /// <summary>
        /// The start stores the platform chosen as the default; the home page's 招标公告 opens the
        /// bidding notice's first step, laid out with its project, notice and opening rows.
        /// </summary>
        [Fact]
        public void StartSetsTheDefaultPlatformAndTheHomePageOpensTheBiddingNotice()
        {
            using (PlatformWorkspace space = new PlatformWorkspace("users", Users))
            {
                SettingConfig.SystemConfigManager().SetAppSettingsKeyValue("IsSettingDefaultPlatform", "false");
                MainProgramTests.Reload();
                DialogResult chosen = DialogResult.None;
                string title = null, openingRow = null;
                bool firstStepShown = false;
                UiThread.Run(() =>
                {
                    FrmSetPlatform platform = new FrmSetPlatform();
                    MainProgramTests.Answer(() => chosen = platform.ShowDialog(),
                        () => { ((Button)MainProgramTests.Find(platform, "btnOK")).PerformClick(); return true; });

                    Assert.True(new WELRITEC.Membership.Membership().NoFormLogin("bidder1", "p1"));
                    FrmMain main = new FrmMain();
                    main.Show();
                    UiThread.Pump(500);
                    ((Button)MainProgramTests.Find(main, "btnBiddingBulletin")).PerformClick();
                    Assert.True(UiThread.PumpUntil(() => All(main).OfType<FrmCreateBiddingBulletin>().Any(f => f.Visible), 10000));
                    FrmCreateBiddingBulletin first = All(main).OfType<FrmCreateBiddingBulletin>().First();
                    firstStepShown = MainProgramTests.Find(first, "txtTenderName").Visible && MainProgramTests.Find(first, "btnCreateNewProject").Visible;
                    title = MainProgramTests.Find(first, "btnInformationTitle").Text;
                    openingRow = MainProgramTests.Find(first, "lblOpenBiddingTime").Text;
                    main.Close();
                });
                Assert.Equal(DialogResult.OK, chosen);
                MainProgramTests.Reload();
                Assert.True(SettingConfig.SystemConfigManager().GetIsSettingDefaultPlatform(), "default platform not stored");
                Assert.Equal(space.Server.BaseUrl, SettingConfig.SystemConfigManager().GetServiceUrl());
                Assert.True(firstStepShown, "first step not shown");
                Assert.Equal("1、招标公告基本信息", title);
                Assert.Equal("开标时间", openingRow);
            }
        }
    }
}
